/*
 * Wraps the Infragistics UltraComboEditor so each instance gets the default skin at construction.
 * It implements IFlexGUIControl and exposes a BindEvents list of events and commands, which stays
 * null until assigned.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinEditors;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-下拉框 (not FlexCombo, which is a grid combo)
    /// </summary>
    public class FlexComboBox : UltraComboEditor, Interface.IFlexGUIControl
    {
        private List<Event> _BindEvents;

        public FlexComboBox()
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
