/*
 * Infragistics navigation bar exposing the IFlexGUIControl BindEvents list; its constructor
 * applies the skin entry keyed by the type name FlexNavigationBar, when one is loaded.
 */
using System.Collections.Generic;
using Infragistics.Win.Misc;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    public class FlexNavigationBar : UltraNavigationBar, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        public FlexNavigationBar()
        {
            FlexGUI.Helper.SkinHelper.SetDefaultStyle(this);
        }
    }
}
