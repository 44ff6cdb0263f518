/*
 * A query screen for frozen dealer bills: the user picks sales departments, then service offices
 * within them, plus a bill code and a date range, and the results are shown in the grid. Both
 * picks go through ServiceSelectForm dialogs, and the chosen IDs are read back from the static
 * ServiceSelectForm.ContactIDs after the dialog returns Yes. btnQuery_Click checks the inputs,
 * reloads lst from FranchiserBlockSDAO and rebinds the grid. A right-click menu on the grid opens
 * one bill, or unfreezes the selected bills and then runs the query again to refresh the list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using CommonUI;
using CommonUI.BaseForm;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Service;
using FlexGUI.Helper;
using FlexGUI.Controls;

using DBLibrary;
using SaleManage.Model;
using SaleManage.DAO;
using CommonUI.DAO;
using CommonUI.Common;
using CommonUI.Model;
using CommonUI.Helper;

namespace SaleManage.Forms
{
    public partial class FrmFranchiserBlockSQuery : BaseQueryForm
    {
        /// <summary>
        /// Comma-separated ID keyword from the last confirmed department dialog; it starts as null
        /// until a choice is made.
        /// </summary>
        private string BigAreaIDs;
        /// <summary>
        /// Service office IDs used as the query filter; they are reset to "" whenever the
        /// department selection changes.
        /// </summary>
        private string ServiceAreaIDs;

        /// <summary>
        /// Current query result; DataBind wraps this list for the grid, so replacing it takes
        /// effect only after DataBind runs.
        /// </summary>
        List<FranchiserBlockSInfo> lst = new List<FranchiserBlockSInfo>();

        /// <summary>
        /// The dialogs are created once and reused, so earlier choices are kept between openings.
        /// </summary>
        private ServiceSelectForm Bfrm = null;        //营业部
        private ServiceSelectForm Sfrm = null;         //服务处

        QueryDoubleClickType DoubleClickType = QueryDoubleClickType.OpenReceipt;

        public FrmFranchiserBlockSQuery()
        {
            InitializeComponent();
            ControlDataBind();                    //控件数据绑定    
            GridFormater.SetGridDefaultStyle(grid); //设置Grid样式

            // Field metadata must be loaded before DataBind, because the grid columns are built
            // from these fields.
            fields = FieldMetaService.LoadFieldsInfo("FranchiserBlockSQuery.xml");
            GridFormater.SetFilterUI((UltraGrid)grid);      
            DataBind();         //Grid数据绑定
        }

        /// <summary>
        /// Grid数据绑定
        /// </summary>
        private void DataBind()
        {
            // Guards against a null result from the DAO, so the grid gets an empty list instead.
            if (lst == null)
            {
                lst = new List<FranchiserBlockSInfo>();
            }
            BindingObjects<FranchiserBlockSInfo> bindObject = new BindingObjects<FranchiserBlockSInfo>(new System.ComponentModel.BindingList<FranchiserBlockSInfo>(lst), fields);
            grid.DataSource = bindObject;
            // Makes each column filter default to a "contains" match.
            GridFormater.SetColDefaultOperation((UltraGrid)grid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
            GridFormater.ChangeColumnStyle(grid, fields);
        }
        /// <summary>
        /// 控件数据绑定
        /// </summary>
        private void ControlDataBind()
        {
            // Both pickers start on the same day from PublicDAO.GetSvcTime, so the first query
            // covers a single day.
            this.dtpBeginTime.DateTime = PublicDAO.GetSvcTime();
            this.dtpEndTime.DateTime = PublicDAO.GetSvcTime();
        }

        /// <summary>
        /// 营业部弹出选择框
        /// </summary>
        private void rqtBigArea_ButtonClick(object sender, EventArgs e)// 营业部选择--点击
        {
            // The keyword argument is empty here; Bfrm is kept for reuse, so later openings show
            // the previous state.
            if (Bfrm == null) Bfrm = new ServiceSelectForm("营业部", "", "");
            if (Bfrm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                // ObjectID is shown as the number of selected departments; zero clears the box
                // text.
                if (ServiceSelectForm.ContactIDs.ObjectID != 0)
                {
                    rqtBigArea.Text = "已选" + ServiceSelectForm.ContactIDs.ObjectID + "个营业部";
                }
                else
                {
                    rqtBigArea.Text = "";
                }

                // A changed department set invalidates the office choice, so the office selection
                // is cleared and Sfrm is dropped; the office dialog captures BigAreaIDs when it is
                // built, and only a new one sees the new departments.
                if (ServiceSelectForm.ContactIDs.KeyWord != BigAreaIDs)
                {
                    rqtServiceArea.Text = "";
                    ServiceAreaIDs = "";
                    if (Sfrm != null)
                    {
                        Sfrm = null;
                    }
                }
                BigAreaIDs = ServiceSelectForm.ContactIDs.KeyWord;           
            }
        }
        private void rqtBigArea_TextBoxKeyDown(object sender, KeyEventArgs e)// 营业部选择--回车
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (Bfrm == null)
                {
                    // The typed text is passed only when the dialog is first created; on later
                    // Enter presses the existing dialog is reused and the text is ignored.
                    Bfrm = new ServiceSelectForm("营业部", "", this.rqtBigArea.Text);
                }
                if (Bfrm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    if (ServiceSelectForm.ContactIDs.ObjectID != 0)
                    {
                        rqtBigArea.Text = "已选" + ServiceSelectForm.ContactIDs.ObjectID + "个营业部";
                    }
                    else
                    {
                        rqtBigArea.Text = "";
                    }

                    if (ServiceSelectForm.ContactIDs.KeyWord != BigAreaIDs)
                    {
                        rqtServiceArea.Text = "";
                        ServiceAreaIDs = "";
                        if (Sfrm != null)
                        {
                            Sfrm = null;
                        }
                    }
                    BigAreaIDs = ServiceSelectForm.ContactIDs.KeyWord;
                    string[] aaa = BigAreaIDs.Split(',');
                }
            }
        }

        private void rqtServiceArea_ButtonClick(object sender, EventArgs e) // 服务处选择
        {
            // Offices are only offered after a department selection; an emptied department
            // selection opens nothing.
            if (BigAreaIDs == "")
                return;
            // The office list is scoped to the departments in BigAreaIDs at construction time.
            if (Sfrm == null) Sfrm = new ServiceSelectForm("服务处", BigAreaIDs, "");
            if (Sfrm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                if (ServiceSelectForm.ContactIDs.ObjectID != 0)
                {
                    rqtServiceArea.Text = "已选" + ServiceSelectForm.ContactIDs.ObjectID + "个服务处";
                }
                else
                {
                    rqtServiceArea.Text = "";
                }

                ServiceAreaIDs = ServiceSelectForm.ContactIDs.KeyWord;
            }
        }
        private void rqtServiceArea_TextBoxKeyDown(object sender, KeyEventArgs e)// 服务处选择--回车
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (BigAreaIDs == "")
                    return;
                if (Sfrm == null)
                {
                    // As with departments, the typed text counts only when Sfrm is first built.
                    Sfrm = new ServiceSelectForm("服务处", BigAreaIDs, this.rqtServiceArea.Text);
                }
                if (Sfrm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    if (ServiceSelectForm.ContactIDs.ObjectID != 0)
                    {
                        rqtServiceArea.Text = "已选" + ServiceSelectForm.ContactIDs.ObjectID + "个服务处";
                    }
                    else
                    {
                        rqtServiceArea.Text = "";
                    } ServiceAreaIDs = ServiceSelectForm.ContactIDs.KeyWord;
                    string[] ccc = ServiceAreaIDs.Split(',');
                }
            }
        }

        #region 检查数据的有效性
        /// <summary>
        /// 检查数据的有效性，并在无效的数据控件处分别提出错误信息.
        /// </summary>
        private bool CheckData()
        {
            // Returns true when the input is invalid, so callers abort on true; the checks run in
            // order and only the first failure is reported.
            bool returnValue = false;
            if (dtpBeginTime.Value == null || dtpEndTime.Value == null)
            {
                MessageService.ShowWarningOK("日期不能为空！");
                return true;
            }
            else if (dtpBeginTime.DateTime > dtpEndTime.DateTime)
            {
                MessageService.ShowWarningOK("结束时间不能大于开始时间！");
                return true ;
            }
            else if (BigAreaIDs == "" ||  ServiceAreaIDs == "" || BigAreaIDs == null || ServiceAreaIDs == null)
            {
                MessageService.ShowWarningOK("营业部或者服务处不能为空！");
                return true;
            }
            return returnValue;
        }
        #endregion

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                return;
            }
            // 开启状态提示ProgressBar
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string OrderCode = this.txtOrderCode.Text.Trim();
                DateTime begintime = dtpBeginTime.DateTime.Date;
                // Dates are cut to whole days. An end date equal to 1753-01-01 (the SQL Server
                // datetime minimum) is treated as no end and widened to 2100-01-01.
                DateTime endtime = dtpEndTime.DateTime.Date == new DateTime(1753, 1, 1) ? new DateTime(2100, 01, 01) : dtpEndTime.DateTime.Date;

                // Only ServiceAreaIDs is sent; the department choice takes part only by limiting
                // which offices can be picked.
                lst = FranchiserBlockSDAO.QueryFranchiserBlockSInfo(ServiceAreaIDs, OrderCode, begintime, endtime);
                DataBind();
            }
            catch
            {
                // The exception is passed on unchanged, and the finally block still restores the
                // cursor and the status bar.
                throw;
            }
            finally
            {
                //关闭缓冲指针
                Cursor.Current = Cursors.Default;
                // 关闭状态进度ProgressBar
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }
        private void 查看单据_Click(object sender, EventArgs e)
        {
            // Relies on ActiveRow, which grid_MouseDown sets to the right-clicked row when a
            // single row is selected.
            BillShowHelper.ShowBill(EnumReceiptType.经销商冻结单, (grid.ActiveRow.ListObject as FranchiserBlockSInfo).BillID);
        }

        private void 解冻_Click(object sender, EventArgs e)
        {
            // The batch is capped at 500 selected rows per unfreeze call.
            if (grid.Selected.Rows.Count > 500)
            {
                MessageService.ShowInformation("单次解冻操作，请少于五百条！");
                return;
            }
            StatusBarService.ShowStatusProcessBar("正在解冻，请稍候...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                StringBuilder content = new StringBuilder(); //输出                        

                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    long BillID = (row.ListObject as FranchiserBlockSInfo).BillID;

                    content.Append(BillID);
                    content.Append(",");
                }

                // Drops the trailing comma; for example, bills 12 and 34 build "12,34," and send
                // "12,34".
                string BillIDs = content.ToString().Substring(0, content.Length - 1);

                // Any positive count from CancelBlock is reported as success.
                long count = FranchiserBlockSDAO.CancelBlock(BillIDs);
                if (count > 0)
                {
                    MessageService.ShowInformation("解冻成功！");
                    // Runs the query again with the current filters, so it re-validates and
                    // refreshes the grid without the unfrozen bills.
                    btnQuery_Click(sender, e);
                }
                else
                {
                    MessageService.ShowInformation("解冻失败！");
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                //关闭缓冲指针
                Cursor.Current = Cursors.Default;
                // 关闭状态进度ProgressBar
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }

        #region Grid 右键功能
        private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // 非右键，返回
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }

            // 获得点击位置的Row
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            // Hit-tests the click point to find the row under the cursor, if any.
            UIElement element = this.grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (element == null)
            {
                return;
            }
            UltraGridRow gridRow = (UltraGridRow)element.GetContext(typeof(UltraGridRow));

            // Ignores the add-row, rows with no bound object and negative indexes, so menu actions
            // always have a FranchiserBlockSInfo.
            if (gridRow != null && gridRow.ListObject != null && gridRow.Index >= 0 && !gridRow.IsAddRow)
            {
                // With several rows selected, viewing is hidden because it acts on a single active
                // row, while unfreezing acts on the whole selection.
                if (this.grid.Selected.Rows.Count>1)
                {
                    查看单据.Visible = false;
                    解冻.Visible = true;
                    // The menu is not shown while the toolbar manager is hidden.
                    if (!this.ultraToolbarsManager1.Visible)
                        return;
                    this.contextMenuStrip1.Show(this.grid, p);
                }
                else
                {
                    // A single right-click selects and activates just that row, so both menu
                    // actions target it.
                    grid.Selected.Rows.Clear();
                    grid.ActiveRow = gridRow;
                    grid.Rows[gridRow.Index].Selected = true;
                    查看单据.Visible = true;
                    解冻.Visible = true;
                    if (!this.ultraToolbarsManager1.Visible)
                        return;
                    this.contextMenuStrip1.Show(this.grid, p);
                }
            }
        }
        #endregion

        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // DoubleClickType is only ever set to OpenReceipt in this class, so the None check
            // never stops the action here.
            if (e.Row.ListObject == null || DoubleClickType == QueryDoubleClickType.None)
                return;

            // Opens the bill of the active row, which the grid sets to the double-clicked row.
            BillShowHelper.ShowBill(EnumReceiptType.经销商冻结单, (grid.ActiveRow.ListObject as FranchiserBlockSInfo).BillID);
        }

    }
}
