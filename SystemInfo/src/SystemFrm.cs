/*
 * A settings dialog that loads a list of system parameter records into radio buttons and numeric
 * boxes and writes changed values back when the user commits. The constructor shows only the first
 * tab, wires the commit, cancel and list-selection handlers, then calls GetSystemParm.
 * GetSystemParm and BtnSave_Click both treat syslist positions 0, 1, 2, 5, 6 and 7 as fixed slots
 * for particular settings. Saving compares each control against the value loaded into syslist, so
 * it relies on GetSystemParm having run first. Saving stops at the first negative result, and
 * otherwise logs the change and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Service;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using SystemInfo.Dao;

namespace SystemInfo
{
    [AuthAttribute(FunctionKey = "F3CCD878-4A48-4279-B3AD-0EC854C8293C", FunctionSummary = "系统设置", FunctionDesc = "系统设置")]
    public partial class SystemFrm : CommonUI.BaseForm.BaseDialog
    {
        /// <summary>
        /// Snapshot of the parameter records. Load and save index it directly up to position 7, so
        /// the DAO must return at least eight entries in a stable order.
        /// </summary>
        List<SystemParmInfo> syslist = new List<SystemParmInfo>();
        public SystemFrm()
        {
            InitializeComponent();
            // The selection is set before the SelectedIndexChanged handler is attached, so the
            // handler does not run here. Tab visibility is therefore set by hand below.
            LstAllCom.SelectedIndex = 0;
            // Only tab 0, the page holding GrpRead and GrpCode, stays visible. This overrides the
            // designer, which left tabs 1 and 4 visible.
            TabCom.Tabs[0].Visible = true;
            TabCom.Tabs[1].Visible = false;
            TabCom.Tabs[2].Visible = false;
            TabCom.Tabs[3].Visible = false;
            TabCom.Tabs[4].Visible = false;
            // NcdCache is set here only; neither GetSystemParm nor the save handler reads or
            // writes it.
            NcdCache.Value = 7;
            this.BtnCommitClick += new EventHandler(BtnSave_Click);
            this.BtnCancelClick += new EventHandler(BtnOut_Click);
            LstAllCom.SelectedIndexChanged += new EventHandler(LstAllCom_SelectedIndexChanged);
            // Loading runs last, so stored values overwrite the designer defaults and the value of
            // 7 set above.
            GetSystemParm();
        }
        public void GetSystemParm()
        {
            // Replaces the initial empty list. BtnSave_Click later compares against this snapshot.
            syslist = Dao.SystemParm.GetSystemParm();
            // Slot 0 holds the read mode. Null or "-1" selects this month, "0" selects this week,
            // and any other value is parsed as a count. For example, "30" checks RdoSet and puts
            // 30 in NcdRead, whose designer range is 1 to 1000.
            if (syslist[0].InstallValue == null)
            {
                RdoMonth.Checked = true;
            }
            else
            {
                if (syslist[0].InstallValue == "-1")
                {
                    RdoMonth.Checked = true;
                }
                else if (syslist[0].InstallValue == "0")
                {
                    RdoWeek.Checked = true;
                }
                else
                {
                    RdoSet.Checked = true;
                    NcdRead.Value = int.Parse(syslist[0].InstallValue);
                }
            }
            // Slot 6 holds the goods coding mode. Null or "0" means automatic, and any other value
            // means manual; save writes "1" for manual.
            if (syslist[6].InstallValue == null)
            {
                RdoGoodAuto.Checked = true;
            }
            else
            {
                if (syslist[6].InstallValue == "0")
                {
                    RdoGoodAuto.Checked = true;
                }
                else
                {
                    RdoGoodHand.Checked = true;
                }
            }
            // Slot 1 holds the bill coding mode, with the same null/"0" versus other mapping as
            // slot 6.
            if (syslist[1].InstallValue == null)
            {
                RdoAuto.Checked = true;
            }
            else
            {
                if (syslist[1].InstallValue == "0")
                {
                    RdoAuto.Checked = true;
                }
                else
                {
                    RdoHand.Checked = true;
                }
            }
            // Slot 2 holds the month-end day. Null or "-1" means the 1st of next month and "0"
            // means the last day of this month. Any other value is parsed as a day number for
            // NcdDay, whose range is 1 to 28.
            if (syslist[2].InstallValue == null)
            {
                RdoFirst.Checked = true;
            }
            else
            {
                if (syslist[2].InstallValue == "-1")
                {
                    RdoFirst.Checked = true;
                }
                else if (syslist[2].InstallValue == "0")
                {
                    RdoLast.Checked = true;
                }
                else
                {
                    RdoSetDay.Checked = true;
                    NcdDay.Value = int.Parse(syslist[2].InstallValue);
                }
            }
            // Slot 5 is the alert switch. Null or "0" checks RdoWarmYes, and any other value
            // checks RdoWarmNo.
            if (syslist[5].InstallValue == null)
            {
                RdoWarmYes.Checked = true;
            }
            else
            {
                if (syslist[5].InstallValue == "0")
                {
                    RdoWarmYes.Checked = true;
                }
                else
                {
                    RdoWarmNo.Checked = true;
                }
            }
            // Slot 7 supplies the alert interval in minutes. NcdAlertTime accepts 1 to 1440.
            NcdAlertTime.Value = SysConvert.TryToInt32(syslist[7].InstallValue);
        }
        /// <summary>
        /// Maps list positions to tabs by hiding the currently selected tab and showing another:
        /// 0→0, 1→1, 2→2 and 3→4. Tab 3 is never reached from here.
        /// </summary>
        void LstAllCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LstAllCom.SelectedIndex == 0)
            {
                TabCom.SelectedTab.Visible = false;
                TabCom.Tabs[0].Visible = true;
            }
            if (LstAllCom.SelectedIndex == 1)
            {
                TabCom.SelectedTab.Visible = false;
                TabCom.Tabs[1].Visible = true;
            }
            if (LstAllCom.SelectedIndex == 2)
            {
                TabCom.SelectedTab.Visible = false;
                TabCom.Tabs[2].Visible = true;
            }
            if (LstAllCom.SelectedIndex == 3)
            {
                TabCom.SelectedTab.Visible = false;
                TabCom.Tabs[4].Visible = true;
            }
        }
        /// <summary>
        /// A single SystemParmInfo is reused for every edit, and each block overwrites its three
        /// fields. result starts at 0 and changes only when an edit actually runs, so a skipped
        /// edit keeps the previous block's non-negative result.
        /// </summary>
        void BtnSave_Click(object sender, EventArgs e)
        {
            SystemParmInfo m_systemparmInfo = new SystemParmInfo();
            long result = 0;
            // A slot is written only when the checked option differs from the loaded value. For
            // example, if slot 0 was "0" and RdoWeek is still checked, no call is made and result
            // stays 0.
            if (RdoMonth.Checked)
            {
                if (syslist[0].InstallValue != "")
                {
                    m_systemparmInfo.ObjectID = syslist[0].ObjectID;
                    m_systemparmInfo.InstallValue = "";
                    m_systemparmInfo.DefaultValue = syslist[0].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            else if (RdoWeek.Checked)
            {
                if (syslist[0].InstallValue != "0")
                {
                    m_systemparmInfo.ObjectID = syslist[0].ObjectID;
                    m_systemparmInfo.InstallValue = "0";
                    m_systemparmInfo.DefaultValue = syslist[0].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            else if (RdoSet.Checked)
            {
                // decimal.ToString gives "30" for a whole value of 30, so an unchanged count
                // matches the loaded string and is not rewritten.
                if (syslist[0].InstallValue != NcdRead.Value.ToString())
                {
                    m_systemparmInfo.ObjectID = syslist[0].ObjectID;
                    m_systemparmInfo.InstallValue = NcdRead.Value.ToString();
                    m_systemparmInfo.DefaultValue = syslist[0].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            // A negative result shows a warning and aborts. Settings already written in earlier
            // blocks are not undone here, and later blocks are skipped.
            if (result < 0)
            {
                MessageService.ShowWarningOK("单据预读方式设置失败");
                return;
            }
            // These are two separate ifs rather than else-if. RdoGoodAuto and RdoGoodHand share
            // GrpGoodRead, so at most one of them is checked and at most one edit runs.
            if (RdoGoodAuto.Checked)
            {
                if (syslist[6].InstallValue != "0")
                {
                    m_systemparmInfo.ObjectID = syslist[6].ObjectID;
                    m_systemparmInfo.InstallValue = "0";
                    m_systemparmInfo.DefaultValue = syslist[6].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            if (RdoGoodHand.Checked)
            {
                if (syslist[6].InstallValue != "1")
                {
                    m_systemparmInfo.ObjectID = syslist[6].ObjectID;
                    m_systemparmInfo.InstallValue = "1";
                    m_systemparmInfo.DefaultValue = syslist[6].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            // If neither goods edit ran, result still holds the read-mode outcome, which already
            // passed the check above.
            if (result < 0)
            {
                MessageService.ShowWarningOK("商品编码方式设置失败");
                return;
            }

            if (RdoAuto.Checked)
            {
                if (syslist[1].InstallValue != "0")
                {
                    m_systemparmInfo.ObjectID = syslist[1].ObjectID;
                    m_systemparmInfo.InstallValue = "0";
                    m_systemparmInfo.DefaultValue = syslist[1].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            if (RdoHand.Checked)
            {
                if (syslist[1].InstallValue != "1")
                {
                    m_systemparmInfo.ObjectID = syslist[1].ObjectID;
                    m_systemparmInfo.InstallValue = "1";
                    m_systemparmInfo.DefaultValue = syslist[1].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            if (result < 0)
            {
                MessageService.ShowWarningOK("单据编码方式设置失败");
                return;
            }   

            // Month-end day uses the same compare-then-write pattern as the read mode, storing ""
            // for the 1st of next month, "0" for the last day, or the NcdDay value.
            if (RdoFirst.Checked)
            {
                if (syslist[2].InstallValue != "")
                {
                    m_systemparmInfo.ObjectID = syslist[2].ObjectID;
                    m_systemparmInfo.InstallValue = "";
                    m_systemparmInfo.DefaultValue = syslist[2].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            else if (RdoLast.Checked)
            {
                if (syslist[2].InstallValue != "0")
                {
                    m_systemparmInfo.ObjectID = syslist[2].ObjectID;
                    m_systemparmInfo.InstallValue = "0";
                    m_systemparmInfo.DefaultValue = syslist[2].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            else if (RdoSetDay.Checked)
            {
                if (syslist[2].InstallValue != NcdDay.Value.ToString())
                {
                    m_systemparmInfo.ObjectID = syslist[2].ObjectID;
                    m_systemparmInfo.InstallValue = NcdDay.Value.ToString();
                    m_systemparmInfo.DefaultValue = syslist[2].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            if (result < 0)
            {
                MessageService.ShowWarningOK("月结时间设置失败");
                return;
            }

            // Alert switch stores "" for yes and "1" for no. These are again separate ifs within
            // one group box.
            if (RdoWarmYes.Checked)
            {
                if (syslist[5].InstallValue != "")
                {
                    m_systemparmInfo.ObjectID = syslist[5].ObjectID;
                    m_systemparmInfo.InstallValue = "";
                    m_systemparmInfo.DefaultValue = syslist[5].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            if (RdoWarmNo.Checked)
            {
                if (syslist[5].InstallValue != "1")
                {
                    m_systemparmInfo.ObjectID = syslist[5].ObjectID;
                    m_systemparmInfo.InstallValue = "1";
                    m_systemparmInfo.DefaultValue = syslist[5].DefaultValue;
                    result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
                }
            }
            if (result < 0)
            {
                MessageService.ShowWarningOK("是否报警设置失败");
                return;
            }
            // Unlike the other settings, the alert interval is written every time, without
            // comparing it to the loaded value.
            m_systemparmInfo.ObjectID = syslist[7].ObjectID;
            m_systemparmInfo.InstallValue = NcdAlertTime.Value.ToString();
            m_systemparmInfo.DefaultValue = syslist[7].DefaultValue;
            result = Dao.SystemParm.SystemParmEdit(m_systemparmInfo);
            if (result < 0)
            {
                MessageService.ShowWarningOK("报警间隔时间设置失败！");
                return;
            }
            // Records a modify operation on system settings for the current user after all edits
            // return non-negative. The returned rsl is not inspected before the dialog closes.
            long rsl = SystemDao.SaveOperateLog(new OperateLogInfo
            {
                UserID = AuthHelper.currentUser.ObjectID,
                TargetType = CommonUI.Common.OperateTargetType.系统设置,
                TargetID = 0,
                TargetCode = "",
                OperateType = CommonUI.Common.OperateType.修改
            });
            this.Close();
        }
        /// <summary>
        /// Cancel closes the form without writing anything, so control changes are discarded.
        /// </summary>
        void BtnOut_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
