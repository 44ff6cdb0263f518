/*
 * Spell checker component that adds only the bound-event list from the framework's control
 * interface; its constructor is empty, so no default skin is applied.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinSpellChecker;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexSpellChecker : UltraSpellChecker, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates it on the first Event element.
        /// </summary>
        private List<Event> bindEvents;

        public FlexSpellChecker()
        {
            
        }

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
