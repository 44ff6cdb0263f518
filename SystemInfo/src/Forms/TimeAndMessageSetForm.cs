/*
 * Lets a user view and edit three control rules, for stock counting, for purchase intake and for
 * admin-only login, which are loaded and saved through TimeAndMessageSetParm. On Load,
 * GetTimeAndMessageSetParm fills syslist. It maps each access rule's Flag and ControlParam1 onto a
 * radio choice and a day list, and its ControlParam2 onto the notice box. The radio handlers
 * enable or lock each day box and put display text in it. BtnConfirm_Click runs both day boxes
 * through IsRight before writing anything. It then sends the two access rules as new objects with
 * fixed ObjectIDs 1 and 2, sends the loaded ObjectID 4 entry back with its changed ControlParam1,
 * logs the change and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Controls;
using FlexGUI.Common;
using FlexGUI.Controls;
using System.Data.SqlClient;
using DBLibrary;
using CommonUI.Authorization;
using SystemInfo.Dao;
using SystemInfo.Model;
using CommonUI.DAO;
using CommonUI.Model;
using CommonUI.Common;
using FlexGUI.Service;

namespace SystemInfo.Forms
{
    [AuthAttribute(FunctionKey = "20FD1B98-2776-4C36-BF2F-D690A1A22506", FunctionSummary = "控制规则定义", FunctionDesc = "控制规则定义")]
    public partial class TimeAndMessageSetForm : Form
    {
        #region 域

        /// <summary>
        /// Filled on Load; BtnConfirm_Click reuses its ObjectID 4 entry, so the saved login rule
        /// keeps every other field as it was loaded.
        /// </summary>
        List<TimeAndMessageSetInfo> syslist = new List<TimeAndMessageSetInfo>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public TimeAndMessageSetForm()
        {
            //窗体界面初始化
            InitializeComponent();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 显示控件参数
        /// </summary>
        public void GetTimeAndMessageSetParm()
        {
            // Indexes 0 and 1 are read below as the stock-count and purchase rules, so the
            // returned list must hold at least two entries or the indexing throws.
            syslist = TimeAndMessageSetParm.GetTimeAndMessageSetParm();

            // Flag 0 means permanently open, whatever ControlParam1 holds. Flag 1 means closed
            // when ControlParam1 is "*", and otherwise periodic with the days in ControlParam1.
            // Any other Flag leaves this group with no option checked and its boxes unchanged.
            if (syslist[0].Flag == 0)
            {
                // Checking the button fires its CheckedChanged handler, which already disables the
                // box and sets this same text.
                RBWareHouseForeverOpen.Checked = true;
                TxtWareHouseTime.Enabled = false;
                TxtWareHouseTime.Text = "永久开启";
                TxtWareHouseMessage.Enabled = true;
                TxtWareHouseMessage.Text = syslist[0].ControlParam2;
            }
            else if (syslist[0].Flag == 1)
            {
                if (syslist[0].ControlParam1 == "*")
                {
                    RBWareHouseClose.Checked = true;
                    TxtWareHouseTime.Enabled = false;
                    TxtWareHouseTime.Text = "永久关闭";
                    TxtWareHouseMessage.Enabled = true;
                    TxtWareHouseMessage.Text = syslist[0].ControlParam2;
                }
                else
                {
                    // Checked must be set before the days are written, because
                    // RBWareHouseOpen_CheckedChanged clears the box when it fires. With
                    // ControlParam1 "5,20", this order shows "5,20"; the reverse order would leave
                    // the box empty.
                    RBWareHouseOpen.Checked = true;
                    TxtWareHouseTime.Enabled = true;
                    TxtWareHouseTime.Text = syslist[0].ControlParam1;
                    TxtWareHouseMessage.Enabled = true;
                    TxtWareHouseMessage.Text = syslist[0].ControlParam2;
                }
            }

            // Same three-way mapping for the second entry, and the same Checked-then-Text order is
            // needed in its periodic branch.
            if (syslist[1].Flag == 0)
            {
                RBPurseForeverOpen.Checked = true;
                TxtPurseTime.Enabled = false;
                TxtPurseTime.Text = "永久开启";
                TxtPurseMessage.Enabled = true;
                TxtPurseMessage.Text = syslist[1].ControlParam2;
            }
            else if (syslist[1].Flag == 1)
            {
                if (syslist[1].ControlParam1 == "*")
                {
                    RBPurseClose.Checked = true;
                    TxtPurseTime.Enabled = false;
                    TxtPurseTime.Text = "永久关闭";
                    TxtPurseMessage.Enabled = true;
                    TxtPurseMessage.Text = syslist[1].ControlParam2;
                }
                else
                {
                    RBPurseOpen.Checked = true;
                    TxtPurseTime.Enabled = true;
                    TxtPurseTime.Text = syslist[1].ControlParam1;
                    TxtPurseMessage.Enabled = true;
                    TxtPurseMessage.Text = syslist[1].ControlParam2;
                }
            }

            // Looked up by ObjectID rather than by position; Find returns null when nothing
            // matches, so an ObjectID 4 entry must exist for the next line.
            TimeAndMessageSetInfo loadinfo1 = syslist.Find(x => x.ObjectID == 4);

            // Only the exact string "1" ticks the box; "0", an empty string or any other value
            // leaves it clear.
            if (loadinfo1.ControlParam1 == "1")
            {
                Chbload.Checked = true;
            }
            else
            {
                Chbload.Checked = false;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            // Both boxes are checked before anything is saved, so a bad value in either one leaves
            // all three rules unchanged.
            if (IsRight(TxtWareHouseTime.Text)==false||IsRight(TxtPurseTime.Text)==false)
            {
                MessageService.ShowInformation("请输入正确的日期格式!");
                return;
            }
            // Uses the encoding GetTimeAndMessageSetParm reads back: Flag 0 for permanent opening,
            // Flag 1 with "*" for closing, and Flag 1 with the day list for periodic opening.
            TimeAndMessageSetInfo wareHouseInfo = new TimeAndMessageSetInfo();
            if (RBWareHouseForeverOpen.Checked)
            {
                wareHouseInfo.Flag = 0;
                wareHouseInfo.ControlParam1 = "All";
            }
            if (RBWareHouseClose.Checked)
            {
                wareHouseInfo.Flag = 1;
                wareHouseInfo.ControlParam1 = "*";
            }
            if (RBWareHouseOpen.Checked)
            {
                wareHouseInfo.Flag = 1;
                // Trimmed here, although IsRight checked the untrimmed text.
                wareHouseInfo.ControlParam1 = TxtWareHouseTime.Text.Trim();
            }
            // The rules are identified by fixed ObjectIDs: 1 here, 2 for purchase, 4 for login.
            wareHouseInfo.ObjectID = 1;
            wareHouseInfo.ControlParam2 = TxtWareHouseMessage.Text;
            TimeAndMessageSetParm.TimeAndMessageSetParmEdit(wareHouseInfo);

            TimeAndMessageSetInfo purseInfo = new TimeAndMessageSetInfo();
            if (RBPurseForeverOpen.Checked)
            {
                purseInfo.Flag = 0;
                purseInfo.ControlParam1 = "All";
            }
            if (RBPurseClose.Checked)
            {
                purseInfo.Flag = 1;
                purseInfo.ControlParam1 = "*";
            }
            if (RBPurseOpen.Checked)
            {
                purseInfo.Flag = 1;
                purseInfo.ControlParam1 = TxtPurseTime.Text.Trim();
            }
            purseInfo.ObjectID = 2;
            purseInfo.ControlParam2 = TxtPurseMessage.Text;
            TimeAndMessageSetParm.TimeAndMessageSetParmEdit(purseInfo);

            // This is the object already held in syslist, changed in place and sent back, so only
            // ControlParam1 differs from the loaded values.
            TimeAndMessageSetInfo loadinfo1 = syslist.Find(x => x.ObjectID == 4);
            if (Chbload.Checked)
            {
                loadinfo1.ControlParam1 = "1";
            }
            else
            {
                loadinfo1.ControlParam1 = "0";
            }
            TimeAndMessageSetParm.TimeAndMessageSetParmEdit(loadinfo1);


            //添加操作日志信息
            OperateLogInfo logInfo = new OperateLogInfo();
            // The log entry names no single record, so TargetID is -1 and TargetCode is empty.
            logInfo.UserID = ((DataCurrency)AuthHelper.currentUser).ObjectID;
            logInfo.TargetType = OperateTargetType.控制规则定义;
            logInfo.TargetID = -1;
            logInfo.TargetCode = string.Empty;
            logInfo.OperateType = OperateType.修改;
            SystemDao.SaveOperateLog(logInfo);
            
            // Reached only after the three saves and the log write have returned.
            this.Close();
        }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            // Closes without saving, so edits in the boxes are discarded.
            this.Close();
        }
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeAndMessageSetForm_Load(object sender, EventArgs e)
        {
            GetTimeAndMessageSetParm();
        }
        /// <summary>
        /// 检查文本框格式，防止出错
        /// </summary>
        /// <param name="txt">字符串</param>
        /// <returns></returns>
        private bool IsRight(string txt)
        {
            // Returns false when the text fails any check below. It is also called on the display
            // text "永久开启" and "永久关闭", which contain no commas and so pass; the day range
            // check only applies to a box whose periodic option is selected.
            bool isRight = true;
            bool isOkRight = true;
            // Each comma-separated piece must convert to a day from 1 to 31. For example,
            // "1,15,31" passes, while "0,5" or "32" clears isOkRight at the first bad piece.
            string[] strlist = txt.Split(',');
            #region 判断逗号隔开数值是否为1到31之间的值
            foreach (string str in strlist)
            {
                if (SysConvert.TryToInt32(str) <= 0 || SysConvert.TryToInt32(str) >= 32)
                {
                    isOkRight = false;
                    break;
                }
            }
            #endregion
            // Fails when either periodic option is selected with an empty box, whichever text is
            // being tested. It also fails when txt contains a full-width comma, begins with a
            // comma or ends with one. Empty txt fails too: LastIndexOf returns -1 and Length - 1
            // is also -1.
            if ((RBWareHouseOpen.Checked && TxtWareHouseTime.Text == "") ||( RBPurseOpen.Checked && TxtPurseTime.Text == "")|| txt.IndexOf("，") > -1 || (txt.IndexOf(",")==0)||(txt.LastIndexOf(",")==txt.Length-1)
                || (isOkRight == false && ((RBWareHouseOpen.Checked && txt == TxtWareHouseTime.Text) || (RBPurseOpen.Checked && txt == TxtPurseTime.Text))))
            {
                isRight = false;
            }
            return isRight;
        }
        /// <summary>
        /// 库房盘点  定期开放按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RBWareHouseOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to periodic clears the box, so any earlier days are lost, and the empty
            // box fails IsRight until days are typed.
            if (RBWareHouseOpen.Checked)
            {
                TxtWareHouseTime.Enabled = true;
                TxtWareHouseTime.Text = "";
            }
        }
        /// <summary>
        /// 库房盘点  永久开启按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RBWareHouseForeverOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Locks the box with display text; that text is never saved, because "All" is written
            // instead.
            if (RBWareHouseForeverOpen.Checked)
            {
                TxtWareHouseTime.Enabled = false;
                TxtWareHouseTime.Text = "永久开启";

            }
        }
        /// <summary>
        /// 库房盘点  永久关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RBWareHouseClose_CheckedChanged(object sender, EventArgs e)
        {
            // Same for closing, where "*" is saved instead of the displayed text.
            if (RBWareHouseClose.Checked)
            {
                TxtWareHouseTime.Enabled = false;
                TxtWareHouseTime.Text = "永久关闭";

            }
        }
        /// <summary>
        /// 进货入库  定期开放按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RBPurseOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the stock-count periodic handler for the purchase box, clearing its days.
            if (RBPurseOpen.Checked)
            {
                TxtPurseTime.Enabled = true;
                TxtPurseTime.Text = "";
            }
        }
        /// <summary>
        /// 进货入库  永久开启按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RBPurseForeverOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (RBPurseForeverOpen.Checked)
            {
                TxtPurseTime.Enabled = false;
                TxtPurseTime.Text = "永久开启";

            }
        }
        /// <summary>
        /// 进货入库  永久关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RBPurseClose_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the stock-count closing handler; BtnConfirm_Click saves "*" for this choice.
            if (RBPurseClose.Checked)
            {
                TxtPurseTime.Enabled = false;
                TxtPurseTime.Text = "永久关闭";

            }
        }
        #endregion
    }
}
