/*
 * A component rather than a control, so no skin is applied; it only carries a list of bound
 * events.
 */
using System.Collections.Generic;
using FlexGUI.Common;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 插件-功能区定制; holds only its bound events
    /// </summary>
    public class FlexRibbonCustomizationProvider : System.ComponentModel.Component, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; the property returns the list it was given.
        /// </summary>
        private List<Event> _BindEvents;

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}
