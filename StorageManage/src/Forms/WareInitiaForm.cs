/*
 * Dialog that initialises one warehouse for a chosen closing month. The constructor stores the
 * warehouse ID and fills the year and month labels with the month before the server's current
 * time. The confirm handler turns those label texts into a settlement period and refuses
 * warehouses that already have related documents. It then runs the initialisation through
 * WareHouseInitiaDao; on a zero result it writes two operation-log entries and closes with OK. The
 * cancel button just closes the form.
 */
using System;
using System.Windows.Forms;

using FlexGUI.Controls;
using FlexGUI.Common;
using FlexGUI.Service;
using CommonUI.DAO;
using CommonUI.Authorization;
using CommonUI.Model;
using CommonUI.Common;

using StorageManage.DAO;

namespace StorageManage.Forms
{
    //*****************************************************
    //代码由框架生成器生成
    //生成时间:2012-12-05 16:32:29
    //功能摘要:仓库初始化
    //*****************************************************
    public partial class WareInitiaForm : FlexForm
    {
        /// <summary>
        /// Warehouse to initialise; it is 0 until the constructor sets it, and the confirm handler
        /// rejects any value of 0 or less.
        /// </summary>
        private long WareID = 0;
        public WareInitiaForm(long WareHouseID)
        {
            InitializeComponent();
            WareID = WareHouseID;
            NudYear.Text = PublicDAO.GetSvcTime().Year.ToString();
            // The label shows the month before the server time, so a server time in January yields
            // 12, which the next check uses to step the year back as well.
            NudMonth.Text = PublicDAO.GetSvcTime().AddMonths(-1).Month.ToString();
            if (NudMonth.Text == "12")
            {
                NudYear.Text = PublicDAO.GetSvcTime().AddYears(-1).Year.ToString();
            }
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (WareID <= 0)
            {
                MessageService.ShowWarningOK("请选择初始化仓库！");
                return;
            }
            // Both buttons are disabled while the confirmation and database work run, and are
            // re-enabled before returning on the decline, refusal, success and failure branches.
            BtnSearch.Enabled = false;
            BtnCeacal.Enabled = false;

            if (MessageService.ShowWarning("初始化仓库会删除所有历史相关单据，您确定要初始化选中仓库？") == DialogResult.Yes)
            {
                string year = NudYear.Text.ToString();       //年
                string mon = NudMonth.Text.ToString();      //月
                // Pads a single-digit month such as 3 to 03 so the built date string has a
                // two-digit month.
                if (mon.Length == 1) { mon = "0" + mon; }

                DateTime beginTime = SysConvert.TryToDateTime(year + "-" + mon + "-01 0:0:00");
                DateTime endTime = new DateTime();
                int settleTimeFlag = BillDao.GetMonthSettleType();
                // A non-zero flag ends the period on that day of the following month, clamped to
                // its length: for month 03 and flag 25, nextMonth is April 1 23:59:59, Min(25, 30)
                // is 25, and adding 24 days gives April 25 23:59:59; a flag of 31 would stop at
                // April 30.
                if (settleTimeFlag != 0)
                {
                    DateTime nextMonth = SysConvert.TryToDateTime(year + "-" + mon + "-01 23:59:59").AddMonths(1);
                    endTime = nextMonth.AddDays(Math.Min(settleTimeFlag, DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month)) - 1);
                }
                else
                {
                    // With a flag of 0 the period ends at 23:59:59 on the last day of the chosen
                    // month: first day plus one month minus one day.
                    endTime = SysConvert.TryToDateTime(year + "-" + mon + "-01 23:59:59").AddMonths(1).AddDays(-1);
                }

                long userID = AuthHelper.currentUser.ObjectID;

                // Checked only after the user confirms, so the warning about deleting history is
                // shown before this refusal can occur.
                bool HasWCloMonth = WareHouseDAO.HasCommodity(WareID);
                if (HasWCloMonth)
                {
                    MessageService.ShowWarningOK("当前仓库已经存在相关单据，不允许初始化！");
                    BtnSearch.Enabled = true;
                    BtnCeacal.Enabled = true;
                    return;
                }

                // Zero is treated as success and a negative value as failure.
                long initiaResonl = WareHouseInitiaDao.WareHouseInitiaByWareID(year, mon, WareID, beginTime, endTime, userID);
                if (initiaResonl == 0)
                {
                    // On success two log entries are saved: a Cancel entry under the
                    // month-settlement target and an approval entry under the
                    // warehouse-initialisation target, both with target ID 0 and an empty code.
                    OperateLogInfo operateLogInfo = new OperateLogInfo();
                    operateLogInfo.UserID = AuthHelper.currentUser.ObjectID;
                    operateLogInfo.TargetType = OperateTargetType.月结;
                    operateLogInfo.TargetID = 0;
                    operateLogInfo.TargetCode = "";
                    operateLogInfo.OperateType = OperateType.Cancel;
                    long intROL0 = SystemDao.SaveOperateLog(operateLogInfo);

                    OperateLogInfo operateLogInfoo = new OperateLogInfo();
                    operateLogInfoo.UserID = AuthHelper.currentUser.ObjectID;
                    operateLogInfoo.TargetType = OperateTargetType.仓库初始化;
                    operateLogInfoo.TargetID = 0;
                    operateLogInfoo.TargetCode = "";
                    operateLogInfoo.OperateType = OperateType.审核;
                    long intROL1 = SystemDao.SaveOperateLog(operateLogInfoo);


                    BtnSearch.Enabled = true;
                    BtnCeacal.Enabled = true;
                    // Setting DialogResult closes a form shown with ShowDialog and reports OK to
                    // the caller.
                    this.DialogResult = DialogResult.OK;
                }
                if (initiaResonl < 0)
                {
                    MessageService.ShowWarningOK("仓库初始化失败！");
                    BtnSearch.Enabled = true;
                    BtnCeacal.Enabled = true;
                    this.Close();
                }
            }
            else
            {
                BtnSearch.Enabled = true;
                BtnCeacal.Enabled = true;
            }
        }

        private void BtnCeacal_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
