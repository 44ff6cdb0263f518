/*
 * Picture box control that applies the shared default skin in its constructor and stores the
 * bound-event list that lets GuiParser attach commands to it from XML.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    /// <summary>
    /// PictureBox控件
    /// </summary>
    public class FlexPictureBox : UltraPictureBox, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates the list on the first Event element for this
        /// control.
        /// </summary>
        private List<Event> bindEvents;

        /// <summary>
        /// PictureBox构造函数
        /// </summary>  
        public FlexPictureBox()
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
