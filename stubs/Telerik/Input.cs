// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the input manager, whose settings are parsed from markup; a required setting marks its target controls for the browser's own required check.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>Holds input settings declared as its children; it renders nothing itself and, while enabled, gives the target
    /// controls of a required setting the browser's required attribute.</summary>
    [ParseChildren(true, "InputSettings"), PersistChildren(false)]
    public class RadInputManager : Control
    {
        readonly InputSettingCollection _inputSettings = new InputSettingCollection();

        public bool Enabled
        {
            get { return (ViewState["Enabled"] as bool?) ?? true; }
            set { ViewState["Enabled"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public InputSettingCollection InputSettings
        {
            get { return _inputSettings; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled)
                return;
            foreach (InputSetting setting in InputSettings.Where(s => s.Validation.IsRequired))
                foreach (TargetInput target in setting.TargetControls)
                {
                    WebControl control = NamingContainer.FindControl(target.ControlID) as WebControl;
                    if (control != null)
                        control.Attributes["required"] = "required";
                }
        }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    public class InputSettingCollection : Collection<InputSetting>
    {
    }

    [ParseChildren(true), PersistChildren(false)]
    public abstract class InputSetting
    {
        readonly TargetInputCollection _targetControls = new TargetInputCollection();
        readonly InputSettingValidation _validation = new InputSettingValidation();

        public string BehaviorID { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TargetInputCollection TargetControls
        {
            get { return _targetControls; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InputSettingValidation Validation
        {
            get { return _validation; }
        }
    }

    public class TextBoxSetting : InputSetting
    {
    }

    public class InputSettingValidation
    {
        public bool IsRequired { get; set; }
    }

    public class TargetInputCollection : Collection<TargetInput>
    {
    }

    public class TargetInput
    {
        public string ControlID { get; set; }
    }
}
