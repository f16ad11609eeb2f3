// Stands in for Telerik.Web.UI (Telerik ASP.NET AJAX) for the EasyBox example site: the input manager, whose settings are parsed from markup and do nothing.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;

namespace Telerik.Web.UI
{
    /// <summary>Holds input settings declared as its children; it renders nothing and validates nothing.</summary>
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
