<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRAZO.EasyBox.SPCommon.ControlTemplates.DeliveryReportGridView" %>
<asp:Label ID="RefusalLabel" runat="server" Visible="false" />
<telerik:RadGrid ID="ReportGrid" runat="server" AllowPaging="true" PageSize="10" OnNeedDataSource="ReportGrid_NeedDataSource">
    <MasterTableView>
        <Columns>
            <telerik:GridBoundColumn DataField="Recipient" HeaderText="Recipient" />
            <telerik:GridBoundColumn DataField="Item" HeaderText="Item" />
            <telerik:GridBoundColumn DataField="Opened" HeaderText="Opened" />
        </Columns>
    </MasterTableView>
</telerik:RadGrid>
