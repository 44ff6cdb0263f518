/*
 * Cancels the latest month settlement of a warehouse the user picks. Choosing a warehouse looks up
 * its last settled month, stores it in Year and Month, and shows it in the label. OK checks for a
 * picked warehouse and a found month, asks the user to confirm, then calls DelMonthSettle with the
 * current user. On a zero result it sets WareHouseID, writes an operation log and closes with
 * DialogResult.OK. Callers read WareHouseID, Year and Month only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Service;
using StorageManage.DAO;

namespace StorageManage.Forms
{
    /// <summary>
    /// 月结取消：取消一个仓库最近的一次月结。On OK, WareHouseID, Year and Month ("MM") name the
    /// month that was cancelled.
    /// </summary>
    public class MonthSettleDelForm : FlexForm
    {
        /// <summary>
        /// Stays 0 unless a cancellation succeeds.
        /// </summary>
        public long WareHouseID = 0;
        /// <summary>
        /// Empty when the picked warehouse has no settlement. BtnOK_Click tests this to refuse.
        /// </summary>
        public string Year = "";
        public string Month = "";

        /// <summary>AllHouse: the warehouses, index 0 being the "请选择..." entry.</summary>
        public MonthSettleDelForm(List<WareHouseInfo> AllHouse)
        {
            InitializeComponent();
            CboStorage.DataSource = AllHouse;
            CboStorage.DisplayMember = "CName";
            CboStorage.ValueMember = "ObjectID";
            CboStorage.SelectedIndex = 0;
        }

        /// <summary>最近一次月结的月份</summary>
        private void CboStorage_ValueChanged(object sender, EventArgs e)
        {
            // Clears the previous warehouse's month first, so neither an early return nor the
            // placeholder leaves a stale month behind.
            Year = Month = "";
            LblLastTimeS.Text = "";
            if (CboStorage.SelectedIndex <= 0)
                return;
            DataSet ds = MonthSettleDao.GetLastMonthSettleByWareID(SysConvert.TryToInt64(CboStorage.Value));
            // A null DataSet or no rows both give an empty string, which the length check below
            // treats as no settlement.
            string last = ds == null || ds.Tables[0].Rows.Count == 0 ? "" : SysConvert.TryToString(ds.Tables[0].Rows[0][0]);
            // At least 7 characters are needed for a "yyyy-MM" prefix. Substring(0,4) takes the
            // year and Substring(5,2) the two-digit month, skipping the separator at index 4.
            if (last.Length < 7)
            {
                LblLastTimeS.Text = "没有月结";
                return;
            }
            Year = last.Substring(0, 4);
            Month = last.Substring(5, 2);
            LblLastTimeS.Text = Year + "年" + Month + "月";
        }

        /// <summary>
        /// Each refusal returns before any database call. Cancelling the confirmation also leaves
        /// WareHouseID at 0.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (CboStorage.SelectedIndex <= 0)
            {
                MessageService.ShowWarningOK("请选择月结仓库！");
                return;
            }
            if (Year == "")
            {
                MessageService.ShowWarningOK("该仓库没有月结！");
                return;
            }
            if (MessageService.ShowWarning("确定要取消" + CboStorage.Text + " " + Year + "年" + Month + "月的月结？") != DialogResult.Yes)
                return;
            // 0 means success. -3 means the settlement came from warehouse initialization, and -2
            // means it is not the latest. Any other non-zero value gets the generic failure
            // message.
            long result = MonthSettleDao.DelMonthSettle(SysConvert.TryToInt64(CboStorage.Value), Year, Month, AuthHelper.currentUser.ObjectID);
            if (result != 0)
            {
                MessageService.ShowWarningOK(result == -3 ? "仓库初始化的月结不能取消！" : result == -2 ? "只能取消最近一次的月结！" : "月结取消失败！");
                return;
            }
            WareHouseID = SysConvert.TryToInt64(CboStorage.Value);
            // The log records the warehouse and the cancelled period as "Year-Month", with the
            // two-digit month.
            SystemDao.SaveOperateLog(new OperateLogInfo
            {
                UserID = AuthHelper.currentUser.ObjectID,
                TargetType = OperateTargetType.月结,
                TargetID = WareHouseID,
                TargetCode = Year + "-" + Month,
                OperateType = OperateType.Cancel
            });
            MessageService.ShowWarningOK("月结取消成功！");
            // Setting DialogResult closes a modal dialog and tells the caller the cancellation
            // succeeded.
            DialogResult = DialogResult.OK;
        }

        #region 设计器生成的代码
        private FlexComboBox CboStorage;
        private FlexLabel LblLastTimeS;

        /// <summary>
        /// ValueChanged is wired here, before the constructor sets DataSource and SelectedIndex.
        /// Those later assignments can therefore already run CboStorage_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.CboStorage = new FlexComboBox { Location = new System.Drawing.Point(184, 20), Size = new System.Drawing.Size(139, 21), DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList };
            this.LblLastTimeS = new FlexLabel { AutoSize = true, Location = new System.Drawing.Point(184, 58) };
            FlexButton BtnOK = new FlexButton { Text = "确  定", Location = new System.Drawing.Point(127, 110), Size = new System.Drawing.Size(75, 23) };
            FlexButton BtnCancel = new FlexButton { Text = "取  消", Location = new System.Drawing.Point(223, 110), Size = new System.Drawing.Size(75, 23) };
            this.Controls.Add(new FlexLabel { Text = "月结仓库：", AutoSize = true, Location = new System.Drawing.Point(112, 24) });
            this.Controls.Add(new FlexLabel { Text = "取消月份：", AutoSize = true, Location = new System.Drawing.Point(112, 58) });
            this.Controls.AddRange(new Control[] { this.CboStorage, this.LblLastTimeS, BtnOK, BtnCancel });
            this.CboStorage.ValueChanged += new EventHandler(this.CboStorage_ValueChanged);
            BtnOK.Click += new EventHandler(this.BtnOK_Click);
            BtnCancel.Click += (sender, e) => Close();
            this.ClientSize = new System.Drawing.Size(411, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "MonthSettleDelForm";
            this.Text = "月结取消";
        }
        #endregion
    }
}
