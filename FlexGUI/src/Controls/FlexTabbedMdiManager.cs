/*
 * Infragistics tabbed MDI manager exposing the IFlexGUIControl BindEvents list, which starts null;
 * its empty constructor applies no skin style.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabbedMdi;
using FlexGUI.Common;
using System.Windows.Forms;

namespace FlexGUI.Controls
{
    public class FlexTabbedMdiManager : UltraTabbedMdiManager, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        public FlexTabbedMdiManager()
        {
        }
    }
}
