/*
 * Dock manager that adds only the bound-event list from the framework's control interface; unlike
 * most wrappers here, it sets no default skin.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinDock;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexDockManager : UltraDockManager, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned by GuiParser or other code.
        /// </summary>
        private List<Event> bindEvents;

        #region IFlexGUIControl 成员

        public List<Event> BindEvents
        {
            get
            {
                return this.bindEvents;
            }
            set
            {
                this.bindEvents = value;
            }
        }

        #endregion
    }
}
