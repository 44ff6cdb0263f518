/*
 * Time zone editor that applies the shared default skin when constructed and keeps the bound-event
 * list through which XML-defined commands are attached.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexTimeZoneEditor : UltraTimeZoneEditor, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates the list on the first Event element for this
        /// editor.
        /// </summary>
        private List<Event> bindEvents;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FlexTimeZoneEditor()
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
