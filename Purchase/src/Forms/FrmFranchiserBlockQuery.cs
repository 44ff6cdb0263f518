/*
 * Lists frozen franchiser bills for the chosen service offices, an optional bill code and an entry
 * date range, and unfreezes the rows the user selects. Department and service office lookups open
 * ServiceSelectForm dialogs, and their results are read from the static
 * ServiceSelectForm.ContactIDs into BigAreaIDs and ServiceAreaIDs. A change of departments clears
 * the service office choice. The query sends ServiceAreaIDs, the bill code and whole-day dates to
 * FranchiserBlockDAO, replaces lst, and rebinds the grid through DataBind, using field metadata
 * loaded once in the constructor. Right-click and double-click open a bill or unfreeze rows, and a
 * successful unfreeze runs the query again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CommonUI.BaseForm;
using CommonUI.Common;
using FlexGUI.Helper;
using FlexGUI.Common;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using System.Drawing.Printing;
using Purchase.DAO;
using Purchase.Model;
using CommonUI.Model;
using System.Data.SqlClient;
using CommonUI.DAO;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace Purchase.Forms
{
    /// <summary>
    /// This form queries frozen franchiser bills by service office, bill code and entry date, and
    /// unfreezes the selected ones.
    /// </summary>
    public class FrmFranchiserBlockQuery : BaseQueryForm
    {
        /// <summary>
        /// Department ID list from the dialog's KeyWord. It starts null, and each dialog result is
        /// compared with it to detect a change of departments.
        /// </summary>
        string BigAreaIDs;
        /// <summary>
        /// Service office ID list. It is the only area filter sent to the query, and it is reset to
        /// "" whenever the department selection changes.
        /// </summary>
        string ServiceAreaIDs;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexDateTimePicker dtpBeginTime;
        private FlexGUI.Controls.FlexLabel flexLabel7;
        private FlexGUI.Controls.FlexDateTimePicker dtpEndTime;
        private FlexGUI.Controls.FlexButton btnQuery;
        private FlexGUI.Controls.ReferenceQueryTextBox rqtBigArea;
        private FlexGUI.Controls.FlexLabel flexLabel12;
        private FlexGUI.Controls.FlexTextBox txtOrderCode;
        private FlexGUI.Controls.FlexLabel flexLabel9;
        private FlexGUI.Controls.ReferenceQueryTextBox rqtServiceArea;
        private FlexGUI.Controls.FlexLabel flexLabel1;

        /// <summary>
        /// Column metadata, loaded once in the constructor and reused by every DataBind call to
        /// build and style the grid columns.
        /// </summary>
        List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Rows behind the grid. Each query replaces this list rather than appending to it.
        /// </summary>
        List<FranchiserBlockInfo> lst = new List<FranchiserBlockInfo>();
        /// <summary>
        /// Both lookup dialogs are created on first use and then reused. Bfrm is kept for the
        /// form's lifetime, while Sfrm is set back to null when the departments change.
        /// </summary>
        private ServiceSelectForm Bfrm = null;
        private ServiceSelectForm Sfrm = null;

        /// <summary>
        /// The order matters: controls must exist before ControlDataBind sets the pickers, and the
        /// grid must be styled before the first bind.
        /// </summary>
        public FrmFranchiserBlockQuery()
        {
            InitializeComponent();
            ControlDataBind();
            GridFormater.SetGridDefaultStyle(grid);
            // Field metadata must be loaded before DataBind, which uses it to build and style the
            // columns.
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("FranchiserBlockQuery.xml");
            GridFormater.SetFilterUI(grid);
            // The empty initial list gives the grid its columns before the first query.
            DataBind();
        }

        #region 界面控制

        /// <summary>
        /// Rebinds the grid to the current lst. It is called once from the constructor and again
        /// after every query.
        /// </summary>
        private void DataBind()
        {
            // lst may be null after a query, so an empty list keeps the grid bindable.
            if (lst == null)
            {
                lst = new List<FranchiserBlockInfo>();
            }
            // The grid is bound to a fresh BindingList wrapper over lst, with columns described by
            // the field metadata.
            FlexGUI.Controls.BindingObjects<FranchiserBlockInfo> sour = new FlexGUI.Controls.BindingObjects<FranchiserBlockInfo>(new BindingList<FranchiserBlockInfo>(lst), fields);

            grid.DataSource = sour;
            // Sets the default filter operator of every column to "contains", so typing in a
            // filter cell matches substrings.
            GridFormater.SetColDefaultOperation(grid, FilterOperatorDefaultValue.Contains);
            GridFormater.ChangeColumnStyle(grid, fields);
        }

        /// <summary>
        /// Sets both date pickers at construction. This is the only place the form sets them.
        /// </summary>
        private void ControlDataBind()
        {
            // Both dates default to the server's time, not the local clock, so the first query
            // covers the current day.
            dtpBeginTime.DateTime = PublicDAO.GetSvcTime();
            dtpEndTime.DateTime = PublicDAO.GetSvcTime();
        }

        /// <summary>
        /// 营业部参照
        /// <summary>
        private void rqtBigArea_ButtonClick(object sender, EventArgs e)
        {
            // A dialog created once keeps its own state across openings, because the same instance
            // is shown again on later clicks.
            if (Bfrm == null)
                Bfrm = new ServiceSelectForm("营业部", "", "");
            if (Bfrm.ShowDialog() == DialogResult.Yes)
            {
                // The dialog returns its result in the static ServiceSelectForm.ContactIDs.
                // ObjectID is shown as the number selected, and KeyWord holds the ID list.
                if (ServiceSelectForm.ContactIDs.ObjectID != 0)
                {
                    rqtBigArea.Text = "已选" + ServiceSelectForm.ContactIDs.ObjectID + "个营业部";
                }
                else
                {
                    rqtBigArea.Text = "";
                }

                // A changed department selection makes the chosen service offices stale. Clear
                // them and drop Sfrm so the next service office dialog is rebuilt with the new
                // department IDs.
                if (ServiceSelectForm.ContactIDs.KeyWord != BigAreaIDs)
                {
                    rqtServiceArea .Text = "";
                    ServiceAreaIDs = "";
                    if (Sfrm != null)
                    {
                        Sfrm = null;
                    }
                }

                // The new KeyWord is stored only after the comparison above, so the next dialog
                // result is checked against this selection.
                BigAreaIDs = ServiceSelectForm.ContactIDs.KeyWord;
            }
        }
        /// <summary>
        /// Enter in the department box opens the same lookup as the button, with the typed text as
        /// the third dialog argument.
        /// </summary>
        private void rqtBigArea_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (Bfrm == null)
                {
                    // The typed text reaches the dialog only when Bfrm is first created. Later
                    // Enter presses reuse that instance, and any new text is not passed to it.
                    Bfrm = new ServiceSelectForm("营业部", "",
                                                               rqtBigArea.Text);
                }
                if (Bfrm.ShowDialog() == DialogResult.Yes)
                {

                    if (ServiceSelectForm.ContactIDs.ObjectID != 0)
                    {
                        rqtBigArea.Text = "已选" + ServiceSelectForm.ContactIDs.ObjectID + "个营业部";
                    }
                    else
                    {
                        rqtBigArea.Text = "";
                    }
                   
                    // This must stay the same as the button-click path: clear the service offices
                    // and Sfrm whenever the department set changes.
                    if (ServiceSelectForm.ContactIDs.KeyWord != BigAreaIDs)
                    {
                        rqtServiceArea .Text = "";
                        ServiceAreaIDs = "";
                        if (Sfrm != null)
                        {
                            Sfrm = null;
                        }
                    }
                    // This stores the departments only after the change check, in the same order
                    // as the button-click path.
                    BigAreaIDs = ServiceSelectForm.ContactIDs.KeyWord;
                }
            }
        }

       
        /// <summary>
        /// 服务处参照
        /// <summary>
        private void rqtServiceArea_ButtonClick(object sender, EventArgs e)
        {
         
            // Service offices are picked within the chosen departments, so the lookup does nothing
            // until departments are set.
            if (BigAreaIDs == "")
            {
                return;
            }

          // Sfrm keeps the BigAreaIDs it was built with. It is only reset when the department
          // selection changes.
          if (Sfrm == null)
                Sfrm = new ServiceSelectForm("服务处", BigAreaIDs, "");

            // On a Yes result, ObjectID only drives the "N selected" text, while KeyWord becomes
            // the ID list used by the query.
            if (Sfrm.ShowDialog() == DialogResult.Yes)
            {
                if (ServiceSelectForm.ContactIDs.ObjectID != 0)
                {
                    rqtServiceArea .Text = "已选" + ServiceSelectForm.ContactIDs .ObjectID+ "个服务处";
                }
                else
                {
                    rqtServiceArea .Text = "";
                }

                ServiceAreaIDs = ServiceSelectForm.ContactIDs.KeyWord;
            }
        }

        /// <summary>
        /// Enter in the service office box runs the same lookup as its button. The typed text
        /// reaches the dialog only when Sfrm is newly built.
        /// </summary>
        private void rqtServiceArea_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (BigAreaIDs == "")
                {
                    return;
                }
                else
                {
                    if ( Sfrm == null)
                    {
                        // BigAreaIDs is fixed into this instance, which is why Sfrm is set to null
                        // when the departments change.
                        Sfrm = new ServiceSelectForm("服务处", BigAreaIDs, rqtServiceArea.Text);

                    }
                    if (Sfrm.ShowDialog() == DialogResult.Yes)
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

            }
        }

        /// <summary>
        /// 数据合法性检查
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Returns true when the input is invalid. The first failing check shows its warning
            // and ends the checks, so only one message appears per attempt.
            bool flag = false;
            if (dtpBeginTime.Value == null || dtpEndTime.Value == null)
            {
                MessageService.ShowWarningOK("日期不能为空！");
                flag = true;
            }
            else if (dtpBeginTime.DateTime > dtpEndTime.DateTime)
            {
                MessageService.ShowWarningOK("开始时间不能大于结束时间！");
                flag = true;
            }
            else if (BigAreaIDs == "" || ServiceAreaIDs == "" || BigAreaIDs==null  || ServiceAreaIDs==null )
            {
                MessageService.ShowWarningOK("营业部或者服务处不能为空！");
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// This runs from the Query button and again from 解冻_Click after a successful unfreeze.
        /// Both paths go through the same validation.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (CheckData())
                return;
            StatusBarService.ShowStatusProcessBar("正在查询数据...");
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string BillCode = txtOrderCode.Text.Trim();
                // Only the date part is kept. For example, 14:30 on the chosen start day becomes
                // 00:00 of that day.
                DateTime fromDate =  dtpBeginTime.DateTime.Date;
                // When the end picker yields 1753-01-01, the lower limit of SQL Server datetime,
                // the upper bound is widened to 2100-01-01 so the range has no effective end.
                // Otherwise only the date part is used, so both ends are whole days.
                DateTime toDate =  dtpEndTime.DateTime.Date == new DateTime(1753, 1, 1) ? new DateTime(2100, 1, 1) :  dtpEndTime.DateTime.Date;

                // The result replaces lst entirely, and DataBind rebinds the grid to the new list.
                lst = FranchiserBlockDAO.QueryFranchiserBlockInfo(ServiceAreaIDs, BillCode, fromDate, toDate);

                // Runs only when the DAO call returns, so on an exception the grid keeps its
                // previous rows.
                DataBind();
            }
            catch
            {
                // Exceptions go to the caller unchanged, and the finally block still restores the
                // cursor and the status bar.
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }

        private void 查看单据_Click(object sender, EventArgs e)
        {
            // This opens the bill of the active row. The right-click handler sets that row before
            // the menu is shown.
            CommonUI.Helper.BillShowHelper.ShowBill(CommonUI.Model.EnumReceiptType.经销商冻结单, (grid.ActiveRow.ListObject as FranchiserBlockInfo).BillID);
        }

        private void 解冻_Click(object sender, EventArgs e)
        {
            // Unfreezing is limited to 500 bills per call. Larger selections are refused before
            // anything is sent.
            if (grid.Selected.Rows.Count > 500)
            {
                MessageService.ShowInformation("单次解冻操作，请少于五百条！");
                return;
            }
            StatusBarService.ShowStatusProcessBar("正在解冻，请稍候...");
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                StringBuilder strRids = new StringBuilder();
                // Each selected row adds its BillID followed by a comma. For example, selected
                // bills 12 and 15 give "12,15,".
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    long block = (row.ListObject as FranchiserBlockInfo).BillID;
                    strRids.Append(block);
                    strRids.Append(",");
                }
                // This drops the trailing comma left by the loop, e.g. "12,15," becomes "12,15".
                string ids = strRids.ToString().Substring(0, strRids.Length - 1);
                // Success is judged only by a positive count from CancelBlock. Zero is reported as
                // a failure.
                long jieDong = FranchiserBlockDAO.CancelBlock(ids);
                if (jieDong > 0)
                {
                    MessageService.ShowInformation("解冻成功！");
                    // Re-run the query with the current filters so unfrozen bills drop out of the
                    // grid.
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
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }
        #endregion

        #region 右键管理
        /// <summary>
        /// Only right-clicks are handled here. Left-clicks leave selection to the grid's default
        /// behavior.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
            }
            else
            {
                Point point = new Point(e.X, e.Y);
                // The pointer position is hit-tested to a UI element, and the UltraGridRow context
                // is taken from it. GetContext gives null when no row is under the pointer.
                Infragistics.Win.UIElement uIElementFromPoint = base.grid.DisplayLayout.UIElement.ElementFromPoint(point);
                UltraGridRow rowClicked = (UltraGridRow)uIElementFromPoint.GetContext(typeof(UltraGridRow));
                // Only right-clicks on real data rows open the menu. Headers, empty space and the
                // add-row are ignored.
                if (rowClicked != null && rowClicked.ListObject != null)
                {
                    // This rejects rows with a negative index before the row is used to select by
                    // position below.
                    if (rowClicked.Index >= 0)
                    {
                        if (!rowClicked.IsAddRow)
                        {
                            // With several rows selected, the selection is kept so unfreeze
                            // applies to all of them. Viewing is hidden because it opens a single
                            // bill.
                            if (grid.Selected.Rows.Count > 1)
                            {
                                this.查看单据.Visible = false;
                                this.解冻.Visible = true;
                                // The context menu is only shown while the toolbar manager is
                                // visible.
                                if (!this.ultraToolbarsManager1.Visible)
                                    return;
                                this.contextMenuStrip1.Show(grid, point);
                            }
                            else
                            {
                                // With one or no rows selected, the right-clicked row replaces the
                                // selection and becomes active. Both menu actions then target it.
                                grid.Selected.Rows.Clear();
                                grid.ActiveRow = rowClicked;
                                // Selecting by position in grid.Rows makes the clicked row the
                                // single selected row that unfreeze will read.
                                grid.Rows[rowClicked.Index].Selected = true;
                                this.查看单据.Visible = true;
                                this.解冻.Visible = true;
                                if (!this.ultraToolbarsManager1.Visible)
                                    return;
                                this.contextMenuStrip1.Show(grid, point);
                            }
                        }
                    }
                }
            }
        }

        //双击单据行查看单据
        private QueryDoubleClickType DoubleClickType = QueryDoubleClickType.OpenReceipt;
        /// <summary>
        /// Double-clicking opens the bill of the active row, the same action as the 查看单据 menu item.
        /// DoubleClickType is set to OpenReceipt at declaration.
        /// </summary>
        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Rows without a bound object, such as group rows, are ignored. DoubleClickType None
            // turns the double-click action off.
            if (e.Row.ListObject == null || DoubleClickType == QueryDoubleClickType.None)
                return;
            CommonUI.Helper.BillShowHelper.ShowBill(CommonUI.Model.EnumReceiptType.经销商冻结单, (grid.ActiveRow.ListObject as FranchiserBlockInfo).BillID);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the context menu strip, which was created inside
            // that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动生成的代码
        /// <summary>
        /// Container for components created with it, such as contextMenuStrip1, so that they are
        /// disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds and places the filter controls and connects the handlers: the Query button, the
        /// ButtonClick and TextBoxKeyDown events of both lookups, the grid's MouseDown and
        /// DoubleClickRow, and the Click of both menu items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.dtpBeginTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.dtpEndTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.btnQuery = new FlexGUI.Controls.FlexButton();
            this.rqtBigArea = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel12 = new FlexGUI.Controls.FlexLabel();
            this.txtOrderCode = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.rqtServiceArea = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看单据 = new System.Windows.Forms.ToolStripMenuItem();
            this.解冻 = new System.Windows.Forms.ToolStripMenuItem();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtBigArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtServiceArea)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.dtpEndTime);
            this.flexPanel1.ClientArea.Controls.Add(this.dtpBeginTime);
            this.flexPanel1.ClientArea.Controls.Add(this.rqtServiceArea);
            this.flexPanel1.ClientArea.Controls.Add(this.rqtBigArea);
            this.flexPanel1.ClientArea.Controls.Add(this.txtOrderCode);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel1);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel9);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel12);
            this.flexPanel1.ClientArea.Controls.Add(this.btnQuery);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexLabel7);
            this.flexPanel1.Size = new System.Drawing.Size(932, 78);
            // 
            // grid
            // 
            this.grid.DisplayLayout.ForceSerialization = true;
            this.grid.Size = new System.Drawing.Size(932, 454);
            this.grid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_DoubleClickRow);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 29);
            this.splitContainer1.Size = new System.Drawing.Size(932, 536);
            this.splitContainer1.SplitterDistance = 78;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            // 
            // flexLabel2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance1;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(263, 47);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 56;
            this.flexLabel2.Text = "录单日期：";
            // 
            // dtpBeginTime
            // 
            this.dtpBeginTime.BindEvents = null;
            this.dtpBeginTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.dtpBeginTime.Location = new System.Drawing.Point(324, 43);
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpBeginTime.Size = new System.Drawing.Size(165, 21);
            this.dtpBeginTime.TabIndex = 4;
            this.dtpBeginTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel7
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance2;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(495, 47);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(17, 14);
            this.flexLabel7.TabIndex = 53;
            this.flexLabel7.Text = "--";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.BindEvents = null;
            this.dtpEndTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.dtpEndTime.Location = new System.Drawing.Point(518, 43);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(165, 21);
            this.dtpEndTime.TabIndex = 5;
            this.dtpEndTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnQuery
            // 
            appearance3.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.Appearance = appearance3;
            this.btnQuery.BindEvents = null;
            this.btnQuery.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSeamless;
            this.btnQuery.Location = new System.Drawing.Point(789, 44);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.ShowFocusRect = false;
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "查  询";
            this.btnQuery.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // rqtBigArea
            // 
            this.rqtBigArea.BindEvents = null;
            this.rqtBigArea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.rqtBigArea.Location = new System.Drawing.Point(70, 10);
            this.rqtBigArea.Name = "rqtBigArea";
            this.rqtBigArea.ReadOnly = false;
            this.rqtBigArea.Required = false;
            this.rqtBigArea.Size = new System.Drawing.Size(164, 22);
            this.rqtBigArea.TabIndex = 1;
            this.rqtBigArea.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.rqtBigArea.Value = null;
            this.rqtBigArea.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.rqtBigArea_TextBoxKeyDown);
            this.rqtBigArea.ButtonClick += new System.EventHandler(this.rqtBigArea_ButtonClick);
            // 
            // flexLabel12
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel12.Appearance = appearance4;
            this.flexLabel12.AutoSize = true;
            this.flexLabel12.BindEvents = null;
            this.flexLabel12.Location = new System.Drawing.Point(12, 13);
            this.flexLabel12.Name = "flexLabel12";
            this.flexLabel12.Size = new System.Drawing.Size(66, 16);
            this.flexLabel12.TabIndex = 58;
            this.flexLabel12.Text = "营 业 部：";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.BindEvents = null;
            this.txtOrderCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txtOrderCode.Location = new System.Drawing.Point(70, 45);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.Required = false;
            this.txtOrderCode.Size = new System.Drawing.Size(163, 21);
            this.txtOrderCode.TabIndex = 3;
            this.txtOrderCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel9
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance5;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(12, 47);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(66, 16);
            this.flexLabel9.TabIndex = 60;
            this.flexLabel9.Text = "单据编号：";
            // 
            // rqtServiceArea
            // 
            this.rqtServiceArea.BindEvents = null;
            this.rqtServiceArea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.rqtServiceArea.Location = new System.Drawing.Point(324, 10);
            this.rqtServiceArea.Name = "rqtServiceArea";
            this.rqtServiceArea.ReadOnly = false;
            this.rqtServiceArea.Required = false;
            this.rqtServiceArea.Size = new System.Drawing.Size(164, 22);
            this.rqtServiceArea.TabIndex = 2;
            this.rqtServiceArea.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.rqtServiceArea.Value = null;
            this.rqtServiceArea.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.rqtServiceArea_TextBoxKeyDown);
            this.rqtServiceArea.ButtonClick += new System.EventHandler(this.rqtServiceArea_ButtonClick);
            // 
            // flexLabel1
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance6;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(263, 13);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 62;
            this.flexLabel1.Text = "服 务 处：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看单据,
            this.解冻});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // 查看单据
            // 
            this.查看单据.Name = "查看单据";
            this.查看单据.Size = new System.Drawing.Size(124, 22);
            this.查看单据.Text = "查看单据";
            this.查看单据.Click += new System.EventHandler(this.查看单据_Click);
            // 
            // 解冻
            // 
            this.解冻.Name = "解冻";
            this.解冻.Size = new System.Drawing.Size(124, 22);
            this.解冻.Text = "解冻";
            this.解冻.Click += new System.EventHandler(this.解冻_Click);
            // 
            // FrmFranchiserBlockQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 565);
            this.Name = "FrmFranchiserBlockQuery";
            this.Text = "订单解冻查询";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtBigArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rqtServiceArea)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Right-click menu over the grid. It is shown only from grid_MouseDown, and only while
        /// ultraToolbarsManager1 is visible.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Opens the single active bill. grid_MouseDown hides this item when more than one row is
        /// selected.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 查看单据;
        /// <summary>
        /// Unfreezes every selected row through 解冻_Click. It is visible for both single and
        /// multiple selections.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 解冻;
        #endregion
    }
}
