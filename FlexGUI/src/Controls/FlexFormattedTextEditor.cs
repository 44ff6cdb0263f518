/*
 * Infragistics formatted text editor with an IFlexGUIControl BindEvents list; the constructor
 * applies the loaded skin's FlexFormattedTextEditor entry, if LoadSkin has already run.
 */
using System.Collections.Generic;
using Infragistics.Win.FormattedLinkLabel;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    public class FlexFormattedTextEditor : UltraFormattedTextEditor, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        public FlexFormattedTextEditor()
        {
            FlexGUI.Helper.SkinHelper.SetDefaultStyle(this);
        }
    }
}
