/*
 * Grid control that takes the shared default skin and adds framework data: per-band field
 * metadata, a public binding flag and the bound-event list for the control interface. Export to
 * Excel is handed to the grid export helper, which receives the whole grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using FlexGUI.Common;
using FlexGUI.Interface;
using FlexGUI.Helper;

namespace FlexGUI.Controls
{
    /// <summary>
    /// Grid的DataSource的框架管理增强功能
    /// </summary>
    public class FlexDataGridView : UltraGrid, IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; GuiParser creates it on the first Event element for this grid.
        /// </summary>
        private List<Event> bindEvents;

        /// <summary>
        /// Grid的DataSource的框架管理增强功能
        /// </summary>   
        public FlexDataGridView()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
        }

        /// <summary>
        /// Grid的字段信息，根据此信息展示或自动格式化
        /// </summary>
        public List<FieldMetaInfo>[] DefaultFields{ get; set; }


        /// <summary>
        /// Starts false; this class never changes or reads it.
        /// </summary>
        public bool OnBinding = false;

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

        /// <summary>
        /// 导出到Excel
        /// </summary>
        public void ExportToExcel()
        {
            // The helper receives this grid instance, so it exports whatever layout and rows the
            // grid currently holds.
            UltraGridExportExcelHelper.ExportToExcel(this);
        }
    }
}
