/*
 * Infragistics expandable group box that holds the BindEvents list required by IFlexGUIControl and
 * takes the shared default skin from SkinHelper on construction.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.Misc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-组包容
    /// </summary>
    /// <seealso cref="Infragistics.Win.Misc.UltraExpandableGroupBox" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexExpandableGroupBox : UltraExpandableGroupBox, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; no member here creates or fills the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexExpandableGroupBox()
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
