/*
 * Runs a month-end stock settlement for one warehouse picked from a list the caller passes in.
 * Picking a warehouse works out the period to settle and shows it in labels. The period comes from
 * the last settlement, or from the bill time for a warehouse never settled before, and its year,
 * month, begin and end times are kept in public fields. The settle button sends those fields to
 * MonthSettleDao.AuditMonthSettle and reads a status code from the first result table. On success
 * or when unaudited bills are reported, the rows land in monthlist or monthbill and DialogResult
 * is set to OK so the caller can read them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using FlexGUI.Controls;
using FlexGUI.Service;
using FlexGUI.Common;
using StorageManage.DAO;
using CommonUI.Model;
using CommonUI.Authorization;
using CommonUI.DAO;
using CommonUI.Common;
/// <summary>
/// 库存月结
/// </summary>
/// 文件名　：StorageMonthly.cs
/// 文件说明：库存月结
namespace StorageManage
{
    public partial class StorageMonthly : FlexForm
    {
        /// <summary>
        /// Year and Month of the period to settle; set by CboStorage_ValueChanged and passed
        /// unchanged to AuditMonthSettle, so a warehouse must be picked before the settle button
        /// can send a period.
        /// </summary>
        public string Year = "";
        public string Month = "";
        /// <summary>
        /// Set to the chosen warehouse just before the settle call, so the caller can read which
        /// warehouse was settled.
        /// </summary>
        public Int64 WareHouseID = 0;
        /// <summary>
        /// Period bounds passed to AuditMonthSettle; they stay DateTime.MinValue until picking a
        /// warehouse computes them.
        /// </summary>
        public DateTime BeginTime = DateTime.MinValue;
        public DateTime EndTime = DateTime.MinValue;
        List<WareHouseInfo> AllHouselist = new List<WareHouseInfo>();
        /// <summary>
        /// 月结单据
        /// </summary>
        public List<Model.MonthSettleInfo> monthlist = new List<Model.MonthSettleInfo>();
        /// <summary>
        /// 月结时间内未审核的单据列表
        /// </summary>
        public List<Model.MonthBillInfo> monthbill = new List<Model.MonthBillInfo>();

        public StorageMonthly(List<WareHouseInfo> AllHouse)
        {
            InitializeComponent();
            AllHouselist = AllHouse;
            this.CboStorage.DataSource = AllHouse;
            this.CboStorage.DisplayMember = "CName";
            this.CboStorage.ValueMember = "ObjectID";
            // Both event handlers treat index 0 as no warehouse chosen, so the list is expected to
            // hold a placeholder entry first.
            this.CboStorage.SelectedIndex = 0;
        }

        /// <summary>
        /// 月结
        /// </summary>
        private void BtnMonthEnd_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled while the call runs; each early exit below turns them
            // back on before returning.
            this.BtnSearch.Enabled = false;
            this.BtnCeacal.Enabled = false;
            DataSet result = new DataSet();
            if (this.CboStorage.SelectedIndex <= 0)
            {
                MessageService.ShowWarningOK("请选择月结仓库！");
                this.CboStorage.SelectedIndex = 0;
                this.BtnSearch.Enabled = true;
                this.BtnCeacal.Enabled = true;
                return;
            }
            // LblMonthEndS is filled only when CboStorage_ValueChanged finished computing a
            // period, so an empty label means no usable period exists yet.
            if (this.LblMonthEndS.Text == "")
            {
                MessageService.ShowWarningOK("请先初始化系统！");
                this.CboStorage.SelectedIndex = 0;
                this.BtnSearch.Enabled = true;
                this.BtnCeacal.Enabled = true;
                return;
            }
            StatusBarService.ShowStatusProcessBar("正在执行月结操作...");
            Cursor.Current = Cursors.WaitCursor;
            // The finally block restores the cursor and status bar even when the DAO throws; the
            // exception itself still propagates to the caller.
            try
            {
                WareHouseID = Int64.Parse(this.CboStorage.Value.ToString());
                result = MonthSettleDao.AuditMonthSettle(this.Year, this.Month, Int64.Parse(this.CboStorage.Value.ToString()), this.BeginTime, this.EndTime,StorageManageModule._context.CurrentUserID);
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
            if (result == null)
            {
                return ;
            }

            // The first cell of the first table is the status code: -1 means failure, -2 means
            // unaudited bills are listed in the second table, 0 means success; any other value
            // exits without a message.
            int return1 =  SysConvert.TryToInt32(result.Tables[0].Rows[0][0].ToString());
            if (return1 == -1)
            {
                MessageService.ShowWarningOK("月结失败！");
                this.BtnSearch.Enabled = true;
                this.BtnCeacal.Enabled = true;
                return;
            }
            else if (return1 == -2)
            {
                if (MessageService.ShowWarning("在月结时间内存在未审核的单据，是否查看未审核单据信息？") == DialogResult.Yes)
                {
                    for (int i = 0; i < result.Tables[1].Rows.Count; i++)
                    {
                        DataRow row = result.Tables[1].Rows[i];
                        Model.MonthBillInfo info = new Model.MonthBillInfo();
                        // Empty cells are skipped so those fields keep their defaults instead of
                        // going through conversion.
                        if (row["ObjectID"].ToString() != "")
                        {
                            info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString());
                        }
                        if (row["BillCode"].ToString() != "")
                        {
                            info.BillCode = row["BillCode"].ToString();
                        }
                        if (row["BillType"].ToString() != "")
                        {
                            info.BillType = row["BillType"].ToString();
                        }
                        monthbill.Add(info);
                    }
                    if (monthbill.Count > 0)
                    {
                        // Setting DialogResult on a modal form closes it; the caller then reads
                        // monthbill to show the unaudited bills.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    this.BtnSearch.Enabled = true;
                    this.BtnCeacal.Enabled = true;
                    return;
                }
            }
            else if (return1 == 0)
            {
                // The status table is dropped so GetDataByTable sees only the settlement result
                // tables that follow it.
                result.Tables.Remove(result.Tables[0]);
                monthlist = MonthSettleDao.GetDataByTable(result);

                MessageService.ShowWarningOK("月结成功！");
                // 记录操作日志
                long logID = SystemDao.SaveOperateLog( new OperateLogInfo()
                                {
                                    UserID = AuthHelper.currentUser.ObjectID,
                                    TargetType = OperateTargetType.月结,
                                    TargetID = 0,
                                    TargetCode = "",
                                    OperateType = OperateType.月结
                                } );
                this.BtnSearch.Enabled = true;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                return;
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        private void BtnCeacal_Click(object sender, EventArgs e)
        {
           // Cleared so a caller reading monthlist after cancel finds no results; Close on a modal
           // form leaves DialogResult as Cancel.
           monthlist = new List<Model.MonthSettleInfo>();
           Close();
        }
        /// <summary>
        /// 获取本次开始时间、结束时间
        /// </summary>
        private void CboStorage_ValueChanged(object sender, EventArgs e)
        {
            // Any entry other than index 0 recomputes the period; index 0 only clears the four
            // result labels.
            if (this.CboStorage.SelectedIndex != 0)
            {
                int MonthSettle = 0;
                // A value of 0 makes the period end on the last day of a month; any other value is
                // used as the day of month on which the period ends.
                MonthSettle = BillDao.GetMonthSettleType();
                string LsatTime = "";
                DateTime LastTime = DateTime.MinValue;
                // The first row holds the last settled period as text, with the year at positions
                // 0-3 and the month at 5-6, plus its settle time; the first column can instead
                // hold the codes "-1" or "-2".
                DataSet ds = MonthSettleDao.GetLastMonthSettleByWareID(SysConvert.TryToInt64(this.CboStorage.Value));
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0].ToString() != "")
                    {
                        LsatTime = ds.Tables[0].Rows[0][0].ToString();
                    }
                    if (LsatTime != "" && LsatTime != "-1" && LsatTime != "-2")
                    {
                        if (ds.Tables[0].Rows[0][1].ToString() != "")
                        {
                            LastTime = SysConvert.TryToDateTime(ds.Tables[0].Rows[0][1].ToString());
                        }
                    }
                }
                // Also reached when the query returned null or no rows, because LsatTime then
                // stays empty.
                if (LsatTime == "-1" || LsatTime == "")
                {
                    MessageService.ShowWarningOK("获取最近月结时间数据库出错！");
                    this.LblLastTimeS.Text = "";
                    this.LblMonthS.Text = "";
                    this.LblMonthEndS.Text = "";
                    this.LblMonthStarS.Text = "";
                    return;
                }
                // "-2" marks a warehouse with no earlier settlement, so the period is built from
                // the bill time returned by GetBillLasterTime.
                if (LsatTime == "-2")
                {
                    DataSet result;
                    result = MonthSettleDao.GetBillLasterTime(SysConvert.TryToInt64(this.CboStorage.Value));
                    if (result == null || SysConvert.TryToString(result.Tables[0].Rows[0][0]) == "")
                    {
                        MessageService.ShowWarningOK("仓库没有历史数据记录，请先初始化！");
                        // Resetting to index 0 sends this handler back through its label-clearing
                        // branch.
                        this.CboStorage.SelectedIndex = 0;
                        return;
                    }
                    if (result != null && SysConvert.TryToString(result.Tables[0].Rows[0][0]) != "")
                    {
                        LastTime = SysConvert.TryToDateTime(result.Tables[0].Rows[0][0]);
                        // These locals shadow the Year and Month fields; the fields themselves are
                        // set further down.
                        string Year = LastTime.Year.ToString();
                        string Month = LastTime.Month.ToString();
                        // Example: a bill in month 3 with settle day 25 gives day 25 of month 4 at
                        // 23:59:59; with settle day 0, day 1 of month 3 plus one month minus one
                        // day gives the last day of month 3.
                        if (MonthSettle != 0)
                        {
                            EndTime = SysConvert.TryToDateTime(Year + "-" + Month + "-" + MonthSettle + " 23:59:59").AddMonths(1);
                        }
                        else
                        {
                            EndTime = SysConvert.TryToDateTime((Year + "-" + Month + "-01 23:59:59")).AddMonths(1).AddDays(-1);
                        }
                        BeginTime = SysConvert.TryToDateTime(Year + "-" + Month + "-01 0:00:00");
                    }



                }
                else
                {
                    string Year = LsatTime.Substring(0, 4);
                    // Moves to the month after the last settled one; month 12 becomes 13 here and
                    // is rolled to 01 of the following year.
                    string Month = (SysConvert.TryToInt32(LsatTime.Substring(5, 2)) + 1).ToString();
                    if (SysConvert.TryToInt32(Month) == 13)
                    {
                        Year = (SysConvert.TryToInt32(LsatTime.Substring(0, 4)) + 1).ToString();
                        Month = "01";
                    }
                    if (MonthSettle != 0)
                    {

                        // The settle day in the computed month is moved on one further month by
                        // AddMonths(1).
                        EndTime = SysConvert.TryToDateTime(Year + " " + Month + " " + MonthSettle + " 23:59:59").AddMonths(1);
                    }
                    else
                    {
                        // Example: last settled month 3 gives Month "4", so day 1 of month 4 plus
                        // one month minus one day is the last day of month 4 at 23:59:59.
                        EndTime = SysConvert.TryToDateTime((Year + " " + Month + " 01 23:59:59")).AddMonths(1).AddDays(-1);
                    }
                }

                if (LsatTime != "-2")
                {
                    this.LblLastTimeS.Text = LsatTime.Substring(0, 4) + "年" + LsatTime.Substring(5, 2) + "月";
                    // ti is day 1 of the month after the last settled one; Month is padded so
                    // single digits are shown and sent as two digits, e.g. 4 becomes 04.
                    DateTime ti = SysConvert.TryToDateTime((LsatTime.Substring(0, 4) + " " + LsatTime.Substring(5, 2) + " 01")).AddMonths(1);
                    this.Year = ti.Year.ToString();
                    this.Month = ti.Month.ToString();
                    if (this.Month.Length == 1)
                    {
                        this.Month = "0" + this.Month;
                    }
                    this.LblMonthS.Text = this.Year + "年" + this.Month + "月";
                    // The label shows one second after the last settle time, while BeginTime keeps
                    // the exact last settle time for the DAO call.
                    this.LblMonthStarS.Text = LastTime.AddSeconds(1).ToLongDateString();
                    BeginTime = LastTime;
                    this.LblMonthEndS.Text = EndTime.ToLongDateString();
                }
                else
                {
                    // Here Year and Month refer to the fields and are taken from BeginTime without
                    // zero padding, unlike the branch above.
                    Year = BeginTime.Year.ToString();
                    Month = BeginTime.Month.ToString();
                    this.LblLastTimeS.Text = "";
                    this.LblMonthS.Text = LastTime.Year + "年" + LastTime.Month + "月";
                    this.LblMonthStarS.Text = BeginTime.ToLongDateString();
                    this.LblMonthEndS.Text = EndTime.ToLongDateString();
                }
            }
            else
            {
                this.LblLastTimeS.Text = "";
                this.LblMonthS.Text = "";
                this.LblMonthEndS.Text = "";
                this.LblMonthStarS.Text = "";
            }
        }
    }
}
