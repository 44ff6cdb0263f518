/*
 * Infragistics calculator control that adds the BindEvents list required by IFlexGUIControl and
 * applies the default skin through SkinHelper when constructed.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-计算器
    /// </summary>
    /// <seealso cref="Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexCalculator : UltraCalculator, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until a caller assigns it; the class never creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexCalculator()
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
