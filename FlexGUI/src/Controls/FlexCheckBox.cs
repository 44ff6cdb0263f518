/*
 * Infragistics check editor that carries the BindEvents list IFlexGUIControl requires and gets the
 * default skin from SkinHelper as soon as it is constructed.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinEditors;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-复选框
    /// </summary>
    /// <seealso cref="Infragistics.Win.UltraWinEditors.UltraCheckEditor" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexCheckBox : UltraCheckEditor, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned from outside.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexCheckBox()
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
