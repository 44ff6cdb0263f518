/*
 * Standard WinForms link label that applies the shared default skin when it is constructed and
 * holds the bound-event list needed by the framework's control interface.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    /// <summary>
    /// LinkLabel控件
    /// </summary>
    public class FlexLinkLabel : LinkLabel, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates it on the first Event element for this label.
        /// </summary>
        private List<Event> bindEvents;

        /// <summary>
        /// LinkLabel构造函数
        /// </summary>  
        public FlexLinkLabel()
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
