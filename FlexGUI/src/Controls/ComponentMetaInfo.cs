using FlexGUI.Common;

namespace FlexGUI.Controls
{
    /// <summary>
    /// Binds property BindControlPath of the control ControlName to the path BindPath of the
    /// form's BindItem.
    /// </summary>
    public class ComponentMetaInfo
    {
        public string ControlName { get; set; }

        public string BindPath { get; set; }

        public string BindControlPath { get; set; }

        public BindingLayoutType LayoutType { get; set; }
    }
}
