/*
 * Lists port logistics records for an arrival-date range and a status choice. The constructor
 * defaults the range to the ten days up to server time, loads column metadata and binds an empty
 * list. BtnQuery_Click checks the range, fetches records into lst and rebinds, and each rebind
 * recolors rows. Double-click, the Edit override and the context menu's edit item all open
 * mainForm modally on the active row's record. Each of them then re-runs the query through
 * BtnQuery.PerformClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using CommonUI.BaseForm;
using FlexGUI.Common;
using FlexGUI.Helper;
using FlexGUI.Service;
using CommonUI.Model;
using CommonUI.Common;
using CommonUI.DAO;
using Infragistics.Win;
using FlexGUI.Controls;

namespace SystemInfo.Forms
{
    public partial class PortInfoQueryForm : CommonUI.BaseForm.BaseQueryForm
    {
        #region 变量定义

        /// <summary>
        /// The grid's backing list. BtnQuery_Click replaces it, so the grid shows new data only
        /// after DataBinding wraps it again.
        /// </summary>
        List<CommonUI.Model.PortInfo> lst = new List<PortInfo>();
        List<FieldMetaInfo> fields = null;
        /// <summary>
        /// grid_DoubleClickRow does nothing when this is None.
        /// </summary>
        QueryDoubleClickType DoubleClickType = QueryDoubleClickType.OpenReceipt;
        #endregion

        #region 构造方法
        public PortInfoQueryForm()
        {
            InitializeComponent();
            // Default range: with server time on the 20th, end is the 20th and begin is the 10th.
            DtpEndTime.Value = PublicDAO.GetSvcTime();
            DtpBeginTime.Value = PublicDAO.GetSvcTime().AddDays(-10);
            BindingTiHuoStatus(CobTiHuoStatus);
            GridFormater.SetGridDefaultStyle(grid);
            // Must load before DataBinding, since both the data source and the column styling read
            // these fields.
            fields = FieldMetaService.LoadFieldsInfo("GridPortInfoQuery.xml");
            GridFormater.SetFilterUI(grid);
            this.DataBinding();
            btnEditVisible = true;
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// Builds a fresh data source on every call. SetGridItemColor walks grid.Rows, so it must
        /// run after the source is set.
        /// </summary>
        void DataBinding()
        {
            grid.DataSource = new BindingObjects<CommonUI.Model.PortInfo>(new BindingList<CommonUI.Model.PortInfo>(lst), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);
            SetGridItemColor();
        }

        /// <summary>
        /// Each TiHuoType value becomes an item whose text is its name. The first is selected so
        /// CobTiHuoStatus.Value has a value when querying.
        /// </summary>
        protected virtual void BindingTiHuoStatus(FlexComboBox combobox)
        {
            combobox.Items.Clear();
            foreach (object o in Enum.GetValues(typeof(TiHuoType)))
            {
                combobox.Items.Add((TiHuoType)o, o.ToString());
            }
            if (combobox.Items.Count > 0)
                combobox.SelectedIndex = 0;
        }
        #endregion

        private void BtnQuery_Click(object sender, EventArgs e)
        {
            if (SysConvert.TryToDateTime(DtpEndTime.Value) < SysConvert.TryToDateTime(DtpBeginTime.Value))
            {
                MessageService.ShowWarningOK("您输入的结束时间比开始时间早，这是错误的，请重新输入！");
                return;
            }
            // The span may be at most 365 days: from Jan 1 of a non-leap year, Jan 1 next year
            // passes but Jan 2 is rejected.
            if (SysConvert.TryToDateTime(DtpEndTime.Value) > SysConvert.TryToDateTime(DtpBeginTime.Value).AddDays(365))
            {
                MessageService.ShowWarningOK("对不起，只能查询最长间隔365天的到港通知信息！");
                return;
            }
            lst.Clear();
            // Begin is floored to midnight and end raised to 23:59:59, but only the date part is
            // sent below.
            DateTime beginTime = new DateTime(SysConvert.TryToDateTime(DtpBeginTime.Value).Year, SysConvert.TryToDateTime(DtpBeginTime.Value).Month, SysConvert.TryToDateTime(DtpBeginTime.Value).Day, 0, 0, 0);
            DateTime endTime = new DateTime(SysConvert.TryToDateTime(DtpEndTime.Value).Year, SysConvert.TryToDateTime(DtpEndTime.Value).Month, SysConvert.TryToDateTime(DtpEndTime.Value).Day, 23, 59, 59);
            int index = 0;
            // Finds the selected value's position in Enum.GetValues order and sends that position.
            // It stays 0 when nothing matches.
            Array arr = Enum.GetValues(typeof(TiHuoType));
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr.GetValue(i).ToString() == CobTiHuoStatus.Value.ToString ())
                {
                    index = i;
                    break;
                }
                
            }
            lst = SystemDao.GetPortInfos(beginTime.ToString("yyyy-MM-dd"), endTime.ToString("yyyy-MM-dd"), index.ToString (),"-1");
            this.DataBinding();
        }

        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Rows with no bound record are skipped.
            if (e.Row.ListObject == null || DoubleClickType == QueryDoubleClickType.None) return; 

            mainForm form = new mainForm();
            form.SetPortInfo(grid.ActiveRow.ListObject as CommonUI.Model.PortInfo);
            form.ShowDialog();
            // Re-runs the query, with its range checks, so changes made in the dialog appear.
            BtnQuery.PerformClick();
         
           
        }

        protected override void Edit()
        {
            // Exactly one selected row is required, but the record opened is taken from ActiveRow.
            if (grid.Selected.Rows.Count != 1)
            {
                MessageService.ShowWarningOK("请选择一行进行编辑");
                return;
            }
            UltraGridRow row = grid.ActiveRow;
            if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
            {
                
                mainForm form = new mainForm();
                form.SetPortInfo(grid.ActiveRow.ListObject as CommonUI.Model.PortInfo);
                form.ShowDialog();
                BtnQuery.PerformClick();
            }
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks are handled. The click point is hit-tested to find the row beneath
            // it.
            if (e.Button != MouseButtons.Right) return;         
            Point mc = new Point(e.X, e.Y);
            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(mc);
            UltraGridRow row = element == null ? null : (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row != null && row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
            {
                // With several rows selected, no menu is shown and the selection is kept.
                if (grid.Selected.Rows.Count>1)
                {
                    return;
                }
                else
                {
                    grid.Selected.Rows.Clear();

                    // The clicked row becomes the only selected and active row, so
                    // ShowDetail_Click opens that row.
                    grid.ActiveRow = row;
                    grid.Rows[row.Index].Selected = true;
                    contextMenuStrip1.Show(grid, mc);
                }
            }
        }

        /// <summary>
        /// Relies on grid_MouseDown having set ActiveRow to the clicked row.
        /// </summary>
        private void ShowDetail_Click(object sender, EventArgs e)
        {
            mainForm form = new mainForm();
            form.SetPortInfo(grid.ActiveRow.ListObject as CommonUI.Model.PortInfo);
            form.ShowDialog();
            BtnQuery.PerformClick();
        }

        private void SetGridItemColor()
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                PortInfo item = row.ListObject as PortInfo;

                // && binds before ||. A row turns red when all three dates are null, or when
                // ActuallSendDate is set but ActualDeliveryDate is null.
                if (item.WillDeliveryDate == null && item.ActuallSendDate == null && item.ActualDeliveryDate == null || item.ActuallSendDate != null && item.ActualDeliveryDate == null)
                {
                    row.Appearance.BackColor = Color.Red;
                }
                else
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Hides save and print, and hooks the grid's double-click and mouse-down handlers here at
        /// load.
        /// </summary>
        private void PortInfoQueryForm_Load(object sender, EventArgs e)
        {
            this.btnSaveVisible = false;
            this.btnPrintVisible = false;
            this.grid.DoubleClickRow += new DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDown += new MouseEventHandler(this.grid_MouseDown);
        }

        /// <summary>
        /// Shows a saving status and a wait cursor; Load hides the save button.
        /// </summary>
        protected override void SaveHandler()
        {
            StatusBarService.ShowStatusProcessBar("正在保存...");
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        
        }

    }
}
