/*
 * Infragistics panel with a BindEvents list, styled from the skin on construction and then given a
 * flat scroll bar look.
 */
using System.Collections.Generic;
using Infragistics.Win.Misc;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    public class FlexPanel : UltraPanel, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        public FlexPanel()
        {
            FlexGUI.Helper.SkinHelper.SetDefaultStyle(this);
            // Assigned after the skin style, so any ScrollBarLook value from the skin is replaced
            // by this flat look.
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scr = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            scr.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Flat;
            base.ScrollBarLook = scr;
        }
    }
}
