/*
 * A standard color dialog that also carries a list of bound events through IFlexGUIControl.
 */
using System.Collections.Generic;
using FlexGUI.Interface;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    public class FlexColorDialog : System.Windows.Forms.ColorDialog, IFlexGUIControl
    {
        /// <summary>
        /// Stays null until assigned; the getter does not create a list.
        /// </summary>
        private List<Event> bindEvents;

        #region IFlexGUIControl 成员

        public List<Event> BindEvents
        {
            set { bindEvents = value; }
            get
            {
                return bindEvents;
            }
        }

        #endregion
    }
}
