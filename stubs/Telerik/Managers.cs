// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: skin, decorator, window and style sheet managers, which hold their settings and render nothing.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public enum RadSkinManagerPersistenceMode
    {
        Cookie,
        Session,
        ViewState
    }

    /// <summary>
    /// Only stores its settings and renders nothing, unlike Telerik's skin manager, which applies
    /// Skin to the page's Telerik controls and keeps the choice as PersistenceMode says.
    /// </summary>
    public class RadSkinManager : Control
    {
        public string Skin { get; set; }
        public string PersistenceKey { get; set; }
        public RadSkinManagerPersistenceMode PersistenceMode { get; set; }
    }

    [Flags]
    public enum FormDecoratorDecoratedControls
    {
        None = 0,
        Buttons = 1,
        Textbox = 2,
        Zone = 4,
        All = Buttons | Textbox | Zone
    }

    public class RadFormDecorator : Control
    {
        public string Skin { get; set; }
        public FormDecoratorDecoratedControls DecoratedControls { get; set; }
        public string DecorationZoneID { get; set; }
    }

    [Flags]
    public enum WindowBehaviors
    {
        None = 0,
        Resize = 1,
        Minimize = 2,
        Close = 4,
        Pin = 8,
        Maximize = 16,
        Move = 32,
        Reload = 64,
        Default = Resize | Minimize | Close | Pin | Maximize | Move | Reload
    }

    public class RadWindowManager : Control
    {
        public RadWindowManager()
        {
            Behaviors = WindowBehaviors.Default;
        }

        public bool Modal { get; set; }
        public string Skin { get; set; }
        public WindowBehaviors Behaviors { get; set; }
        public bool VisibleStatusbar { get; set; }
        public Unit Width { get; set; }
        public Unit Height { get; set; }
    }

    /// <summary>Renders only its children, if any.</summary>
    public class RadStyleSheetManager : Control
    {
    }
}
