/*
 * Application page that hosts the notes grid and hands it the page's ServiceProxy.
 */
using System;
using SOLRAZO.EasyBox.SPCommon.BaseControls;

namespace SOLRAZO.EasyBox.SP2010.EasyPages
{
    public class Notes : ApplicationPage
    {
        protected SOLRAZO.EasyBox.SPCommon.ControlTemplates.NotesGridView NotesGrid;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Panel ContainerPanel;
        protected Telerik.Web.UI.RadPane NavigationPane;
        protected System.Web.UI.WebControls.Panel NavigationPanel;
        protected Telerik.Web.UI.RadSplitBar MainVerticalSplitBar;
        protected Telerik.Web.UI.RadPane ContentPane;
        protected Telerik.Web.UI.RadCodeBlock RadCodeBlock1;

        protected override void OnLoad(EventArgs e)
        {
            // Assigned before base.OnLoad, so the grid has its proxy before the Load event runs
            // and before the grid's own load.
            NotesGrid.ServiceProxy = ServiceProxy;
            base.OnLoad(e);
        }
    }
}
