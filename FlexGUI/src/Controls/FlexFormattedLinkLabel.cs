/*
 * Infragistics formatted link label extended with the BindEvents list that IFlexGUIControl
 * requires; the constructor applies SkinHelper's default skin to it.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.FormattedLinkLabel;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-格式化标签
    /// </summary>
    /// <seealso cref="Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexFormattedLinkLabel : UltraFormattedLinkLabel, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Stays null until a caller assigns BindEvents; the class never creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexFormattedLinkLabel()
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
