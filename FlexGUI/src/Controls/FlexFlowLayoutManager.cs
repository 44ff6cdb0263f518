/*
 * Infragistics flow layout manager exposing the IFlexGUIControl BindEvents list, which starts
 * null; its constructor applies no skin style.
 */
using System.Collections.Generic;
using Infragistics.Win.Misc;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    public class FlexFlowLayoutManager : UltraFlowLayoutManager, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        public FlexFlowLayoutManager()
        {
        }
    }
}
