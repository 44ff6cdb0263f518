/*
 * Infragistics track bar that applies the shared default skin when constructed and stores a
 * caller-supplied list of bound events.
 */
using System.Collections.Generic;
using FlexGUI.Interface;
using FlexGUI.Common;
using Infragistics.Win.UltraWinEditors;
using FlexGUI.Helper;

namespace FlexGUI.Controls
{
    public class FlexTrackBar : UltraTrackBar, IFlexGUIControl
    {



        public FlexTrackBar()
        {
            SkinHelper.SetDefaultStyle(this);
        }

        /// <summary>
        /// Starts null; the property returns the same list that was set.
        /// </summary>
        private List<Event> bindEvents;

        public System.Collections.Generic.List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }


    }
}
