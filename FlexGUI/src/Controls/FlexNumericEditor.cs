/*
 * Infragistics numeric editor given the BindEvents list required by IFlexGUIControl, with the
 * shared default skin applied through SkinHelper when it is constructed.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinEditors;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-数值编辑
    /// </summary>
    /// <seealso cref="Infragistics.Win.UltraWinEditors.UltraNumericEditor" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexNumericEditor : UltraNumericEditor, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; this class never creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexNumericEditor()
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
