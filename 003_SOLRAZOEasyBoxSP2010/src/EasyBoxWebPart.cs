/*
 * Hosts the EasyBox message grid as a SharePoint web part. CreateChildControls loads the grid user
 * control into a panel and adds the shared script and stylesheet tags. OnInit adds the page-level
 * script, Telerik AJAX, skin, decorator, loading-panel and window managers, plus the form digest
 * and the dialog script. For a missing or inactive user, OnInit replaces the panel's contents with
 * a message and nulls the grid field, and OnLoad and OnPreRender then return early. Otherwise
 * OnLoad sizes and pages the grid from the web part properties and seeds the session's current
 * folder with the Inbox, and OnPreRender fits the grid height to the rows it will show.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Telerik.Web.UI;
using SOLRAZO.EasyBox.SPCommon;
using SOLRAZO.EasyBox.SPCommon.BaseControls;
using SOLRAZO.EasyBox.SPCommon.ControlTemplates;
using SOLRAZO.EasyBox.SPCommon.EasyBoxServiceReference;

namespace SOLRAZO.EasyBox.SP2010 {
    [ToolboxItemAttribute(false)]
    public class EasyBoxWebPart : WebPart {

        /// <summary>
        /// Path of the user control that CreateChildControls loads; the cast there requires the
        /// control's class to be MessagesGridView.
        /// </summary>
        private const string AscxPath = @"~/_controltemplates/SOLRAZO.EasyBox.SPCommon/MessagesGridView.ascx";
        /// <summary>
        /// OnInit sets this to null for a missing or inactive user, and OnLoad and OnPreRender
        /// check for that null before touching the grid.
        /// </summary>
        private MessagesGridView _messagesGridView;
        private Panel _container;
        private RadFormDecorator _formDecorator;
        private RadAjaxManager _ajaxManager;

        const int DefaultNumberOfMessages = 5;
        int _numberOfMessages;

        public EasyBoxWebPart() {
            _numberOfMessages = DefaultNumberOfMessages;
        }

        /// <summary>
        /// Shared personalization keeps one value for every user of the page, and the value can be
        /// edited in the tool pane under the EasyBox category.
        /// </summary>
        [WebBrowsable(true), Category("EasyBox"), WebDisplayName("Number Of Messages"), WebDescription("The maximum number of messages loaded in this webpart (1 - 10)"), Personalizable(PersonalizationScope.Shared), DefaultValue(DefaultNumberOfMessages)]
        public int NumberOfMessages {
            get { return _numberOfMessages; }
            // Out-of-range values are clamped rather than rejected: 0 or a negative value stores
            // 1, 15 stores 10, and 1 to 10 are kept as given.
            set {
                if (value < 1)
                    _numberOfMessages = 1;
                else if (value > 10)
                    _numberOfMessages = 10;
                else
                    _numberOfMessages = value;
            }
        }

        protected override void CreateChildControls() {
            base.CreateChildControls();
            _container = new Panel();
            _container.ID = "EasyBoxWPContainer";
            // LoadControl builds the ascx at AscxPath; the cast throws InvalidCastException if
            // that control is not a MessagesGridView.
            _messagesGridView = (MessagesGridView)Page.LoadControl(AscxPath);
            _container.Controls.Add(_messagesGridView);
            Controls.Add(_container);

            // The script and stylesheet are emitted as plain tags inside the web part rather than
            // registered with the page, so each instance of the part on a page renders its own
            // copy.
            HtmlGenericControl commonScript = new HtmlGenericControl("script");
            commonScript.Attributes.Add("src", ResolveUrl("~/_layouts/1033/SOLRAZO.EasyBox.SPCommon/Common.js"));
            commonScript.Attributes.Add("type", "text/javascript");
            Controls.Add(commonScript);

            HtmlGenericControl commonStyle = new HtmlGenericControl("link");
            commonStyle.Attributes.Add("rel", "stylesheet");
            commonStyle.Attributes.Add("type", "text/css");
            commonStyle.Attributes.Add("href", ResolveUrl("~/_layouts/Styles/SOLRAZO.EasyBox.SP2010/easyboxgrid.css"));
            Controls.Add(commonStyle);
        }

        protected override void OnInit(EventArgs e) {

            base.OnInit(e);

            // If the current user is inactive, prevent access to the webpart
            User currentUser = ApplicationController.GetCurrentUser();
            // A null user is handled like an inactive one. EnsureChildControls runs first so the
            // panel exists before its contents are replaced; clearing it drops the grid, and
            // nulling the field makes the later stages skip their work.
            if (currentUser == null || !currentUser.IsActive) {
                EnsureChildControls();
                _container.Controls.Clear();
                Literal inactiveMessage = new Literal() { Text = "Your account is inactive. Please contact an administrator for assistance." };
                _container.Controls.Add(inactiveMessage);
                _messagesGridView = null;
            }

            // Register ajax and script managers
            if (ScriptManager.GetCurrent(Page) == null) {
                // A page may hold only one ScriptManager, so one is created at index 0 only when
                // none exists; otherwise a proxy adds the jQuery reference to the existing
                // manager.
                ScriptManager scriptManager = new ScriptManager();
                scriptManager.ID = "ScriptManager";
                scriptManager.Scripts.Add(new ScriptReference(@"/_layouts/1033/SOLRAZO.EasyBox.SPCommon/jquery-1.11.1.min.js"));
                Controls.AddAt(0, scriptManager);
            }
            else {
                ScriptManagerProxy scriptManager = new ScriptManagerProxy();
                scriptManager.ID = "ScriptManagerProxy";
                scriptManager.Scripts.Add(new ScriptReference(@"/_layouts/1033/SOLRAZO.EasyBox.SPCommon/jquery-1.11.1.min.js"));
                Controls.Add(scriptManager);
            }

            _ajaxManager = RadAjaxManager.GetCurrent(Page);
            // An existing RadAjaxManager is reused. A new one goes at index 1 of the form and into
            // Page.Items keyed by its type, so later lookups in this request find it instead of
            // adding another.
            if (_ajaxManager == null) {
                _ajaxManager = new RadAjaxManager();
                _ajaxManager.EnableViewState = false;
                _ajaxManager.ID = "AjaxManager";
                Page.Form.Controls.AddAt(1, _ajaxManager);
                Page.Items.Add(typeof(RadAjaxManager), _ajaxManager);
            }

            // Register skin manager and decorator
            RadSkinManager skinManager = new RadSkinManager();
            skinManager.ID = "SkinManager";
            skinManager.Skin = "Metro";
            skinManager.PersistenceKey = "UserSkin";
            skinManager.PersistenceMode = RadSkinManagerPersistenceMode.Cookie;

            _formDecorator = new RadFormDecorator();
            _formDecorator.ID = "FormDecorator";
            _formDecorator.Skin = "Metro";
            // Only the zone whose ID OnLoad assigns, the container panel, is decorated, not the
            // whole page.
            _formDecorator.DecoratedControls = FormDecoratorDecoratedControls.Zone;

            RadAjaxLoadingPanel loadingPanel = new RadAjaxLoadingPanel();
            loadingPanel.ID = "LoadingPanel";
            loadingPanel.Skin = "Metro";
            loadingPanel.MinDisplayTime = 500;
            loadingPanel.InitialDelayTime = 300;

            RadWindowManager windowManager = new RadWindowManager();
            windowManager.ID = "WindowManager";
            windowManager.Modal = true;
            windowManager.Skin = "Metro";
            windowManager.Behaviors = WindowBehaviors.Move | WindowBehaviors.Close;
            windowManager.VisibleStatusbar = false;
            windowManager.Width = new Unit(800);
            windowManager.Height = new Unit(600);

            // AddAt inserts at the fixed indexes 2, 3 and 4, so the collection must already hold
            // at least two controls before the first insert; the window manager is appended at the
            // end.
            Controls.AddAt(2, skinManager);
            Controls.AddAt(3, _formDecorator);
            Controls.AddAt(4, loadingPanel);
            Controls.Add(windowManager);

            ScriptLink dialogScriptLink = new ScriptLink() { Name = "sp.ui.dialog.js", LoadAfterUI = true, Localizable = false };
            var formDigest = new FormDigest();
            // The form digest goes first in the form, and the dialog script link is added to the
            // page header rather than to the web part.
            Page.Form.Controls.AddAt(0, formDigest);
            Page.Header.Controls.Add(dialogScriptLink);
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            EnsureChildControls();
            if (_messagesGridView == null)
                return;

            // Grid width follows the web part's own Width, and page size follows NumberOfMessages.
            // With the pager hidden, only the first page of up to that many messages shows.
            _messagesGridView.Grid.Width = Width;
            _messagesGridView.PageSize = NumberOfMessages;
            _messagesGridView.Grid.MasterTableView.PagerStyle.Visible = false;
            _messagesGridView.ActionToolbarVisibility = ToolBarVisibility.Form;
            // ClientID is read here, after the panel is in the control tree, so the decorator
            // targets the panel's final client ID.
            _formDecorator.DecorationZoneID = _container.ClientID;

            // The session folder is seeded only when it is empty. If GetInboxFolder fails it
            // returns null, so the next load tries again.
            if (EasyBoxSession.CurrentFolder == null) {
                EasyBoxSession.CurrentFolder = GetInboxFolder();
            }
        }

        /// <summary>
        /// Asks the EasyBox service for the folder named Inbox and returns it. When the call
        /// throws, it shows the exception message through the grid's alert and returns null.
        /// </summary>
        private Folder GetInboxFolder() {
            Folder currentFolder = null;
            GetFolderRequest request = new GetFolderRequest { FolderName = "Inbox" };
            try {
                using (var easyBoxService = new EasyBoxServiceProxy()) {
                    GetFolderResponse response = easyBoxService.Execute(x => x.GetFolder(request));
                    currentFolder = response.Folder;
                }
            }
            catch (Exception exception) {
                _messagesGridView.Alert("Error", exception.Message);
            }
            return currentFolder;
        }

        protected override void OnPreRender(EventArgs e) {
            base.OnPreRender(e);
            if (_messagesGridView == null) {
                return;
            }
            // Height fits the rows actually shown. With 3 items and NumberOfMessages 5, the grid
            // gets 3 × 33 + 25 = 124 pixels; a set Height of 100 caps that at 100, and 0 items
            // give 25.
            int numberOfRowsInGrid = Math.Min(_messagesGridView.VirtualItemCount, NumberOfMessages);
            _messagesGridView.Grid.Height = (Height.IsEmpty) ? new Unit((numberOfRowsInGrid * 33) + 25, UnitType.Pixel) : new Unit(Math.Min(Height.Value, (numberOfRowsInGrid * 33) + 25), UnitType.Pixel);
            // The From column header width is set only when a column with that unique name exists.
            GridColumn column = _messagesGridView.Grid.Columns.FindByUniqueName("From");
            if (column != null)
                column.HeaderStyle.Width = new Unit(75, UnitType.Pixel);
            
        }
    }
}
