/*
 * Standard WinForms CheckedListBox given the BindEvents list IFlexGUIControl requires; its
 * constructor runs SkinHelper's default styling like the Infragistics-based wrappers.
 */
using System.Collections.Generic;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-复选列表
    /// </summary>
    /// <seealso cref="System.Windows.Forms.CheckedListBox" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexCheckedListBox : System.Windows.Forms.CheckedListBox, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Remains null until BindEvents is assigned; the class never creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexCheckedListBox()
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
