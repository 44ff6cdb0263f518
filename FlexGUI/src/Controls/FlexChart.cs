/*
 * Chart control that takes the shared default skin in its constructor and stores the bound-event
 * list required by the framework's control interface, leaving all other chart behaviour to the
 * base class.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinChart;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 图表控件
    /// </summary>
    public class FlexChart : UltraChart, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates it on the first Event element for this control.
        /// </summary>
        private List<Event> bindEvents;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FlexChart()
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
