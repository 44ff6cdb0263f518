/*
 * Tab strip control that applies the shared default skin in its constructor and stores the
 * bound-event list that the framework's control interface requires for command binding.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    /// <summary>
    /// TabStrip控件
    /// </summary>
    public class FlexTabStripControl : UltraTabStripControl, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates the list on the first Event element for this
        /// control.
        /// </summary>
        private List<Event> bindEvents;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FlexTabStripControl()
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
