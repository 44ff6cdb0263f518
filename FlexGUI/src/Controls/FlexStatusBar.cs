/*
 * Status bar control that applies the shared default skin when constructed and keeps the
 * bound-event list through which GuiParser attaches XML-defined commands.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinStatusBar;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexStatusBar : UltraStatusBar, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates the list on the first Event element for this bar.
        /// </summary>
        private List<Event> bindEvents;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FlexStatusBar()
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
