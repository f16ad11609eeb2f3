namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public partial class Administration
    {
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.GeneralAdministrationFormView ucGeneral;
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.UsersAdministrationGridView ucUsers;
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.DistributionListsGridView ucDistributions;
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.NotificationAdministration ucOfflineNotifications;
        protected global::SOLRAZO.EasyBox.SPCommon.ControlTemplates.UserReportGridView ucReports;
        protected global::Telerik.Web.UI.RadStyleSheetManager StyleSheetManager;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::Telerik.Web.UI.RadPane NavigationPane;
        protected global::System.Web.UI.WebControls.Panel NavigationPanel;
        protected global::Telerik.Web.UI.RadSplitBar MainVerticalSplitBar;
        protected global::Telerik.Web.UI.RadPane ContentPane;
        protected global::Telerik.Web.UI.RadSplitter TabPageViewSplitter;
        protected global::Telerik.Web.UI.RadPane TabPane;
        protected global::Telerik.Web.UI.RadTabStrip AdministrationTabStrip;
        protected global::Telerik.Web.UI.RadPane PageViewPane;
        protected global::Telerik.Web.UI.RadMultiPage AdminMultiPage;
        protected global::Telerik.Web.UI.RadPageView mpvGeneral;
        protected global::Telerik.Web.UI.RadPageView mpvUsers;
        protected global::Telerik.Web.UI.RadPageView mpvDistributions;
        protected global::Telerik.Web.UI.RadPageView mpvOfflineNotifications;
        protected global::Telerik.Web.UI.RadPageView mpvReports;
        protected global::Telerik.Web.UI.RadCodeBlock RadCodeBlock1;
    }
}
