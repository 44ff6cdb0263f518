/*
 * Windows Forms ErrorProvider that exposes a BindEvents list through IFlexGUIControl; the list
 * starts null and the setter stores the list it is given.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    public class FlexErrorProvider: ErrorProvider,Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get
            {
                return bindEvents;
            }
            set
            {
                bindEvents = value;
            }
        }

        public FlexErrorProvider() 
        {
        }
    }
}
