/*
 * A numeric up-down control that gets the shared default style when it is built and carries a list
 * of bound events through IFlexGUIControl.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using FlexGUI.Interface;
using FlexGUI.Common;
using FlexGUI.Helper;

namespace FlexGUI.Controls
{
    public class FlexNumericUpDown : NumericUpDown, IFlexGUIControl
    {
        /// <summary>
        /// Stays null until assigned; the getter does not create a list.
        /// </summary>
        private List<Event> bindEvents;

        public FlexNumericUpDown()
            : base()
        {
            // Applied in the constructor so each instance starts with the default style.
            SkinHelper.SetDefaultStyle(this);
        }
        public List<Event> BindEvents
        {
            set
            {
                bindEvents = value;
            }
            get
            {
                return bindEvents;
            }
        }
    }
}
