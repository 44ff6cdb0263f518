/*
 * Infragistics drop-down calculator editor with the BindEvents list required by IFlexGUIControl;
 * construction applies the shared default skin through SkinHelper.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-自动计算
    /// </summary>
    /// <seealso cref="Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculatorDropDown" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexCalculatorDropDown : UltraCalculatorDropDown, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Starts as null and stays so until BindEvents is assigned; this class never creates a
        /// list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexCalculatorDropDown()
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
