/*
 * Infragistics ribbon customization control (QATCustomizationControl) extended with the BindEvents
 * list that IFlexGUIControl requires; its constructor applies SkinHelper's default skin like the
 * other visual wrappers.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.SupportDialogs.RibbonCustomizationProvider;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 插件-自定义控件
    /// </summary>
    /// <seealso cref="Infragistics.Win.SupportDialogs.RibbonCustomizationProvider.QATCustomizationControl" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexQATCustomizationControl : QATCustomizationControl, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until a caller assigns BindEvents; nothing here creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexQATCustomizationControl()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
        }

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}
