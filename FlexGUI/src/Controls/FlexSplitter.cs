/*
 * Infragistics splitter exposing the IFlexGUIControl BindEvents list; on construction it takes the
 * skin's FlexSplitter entry, if LoadSkin ran earlier.
 */
using System.Collections.Generic;
using Infragistics.Win.Misc;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    public class FlexSplitter : UltraSplitter, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        public FlexSplitter()
        {
            FlexGUI.Helper.SkinHelper.SetDefaultStyle(this);
        }
    }
}
