/*
 * Infragistics gauge that applies the shared default skin when constructed and exposes a settable
 * list of bound events.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinGauge;
using FlexGUI.Interface;
using FlexGUI.Helper;

namespace FlexGUI.Controls
{
    public class FlexGauge : UltraGauge,IFlexGUIControl
    {
        public FlexGauge()
        {
            SkinHelper.SetDefaultStyle(this);
        }

        /// <summary>
        /// Null until a caller assigns it.
        /// </summary>
        private List<FlexGUI.Common.Event> bindEvents;

        public List<FlexGUI.Common.Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }
    }
}
