/*
 * Print preview thumbnail control that applies the shared default skin when constructed and keeps
 * the bound-event list used by the framework's control interface.
 */
using System.Collections.Generic;
using Infragistics.Win.Printing;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexPrintPreviewThumbnail : UltraPrintPreviewThumbnail, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates it when it parses an Event element.
        /// </summary>
        private List<Event> bindEvents;

        public FlexPrintPreviewThumbnail()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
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
