/*
 * Builds the start page and reacts to its controls. On load it shows a last-login greeting, fills
 * the explorer bar with the user's authorized menu items, lists up to ten notices and the shipping
 * links, then warns about undelivered orders and unchecked containers. Clicking a menu item runs
 * its action from MenuHelper.AllAuthMenuFuc, after a permission check for users who are not super
 * admins. Notices are added through one NewsEditForm kept in a static field on StartPageLinkLable,
 * deleted through each label's RequiredDel event, and made editable or read-only by the ckEdit
 * checkbox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using FlexGUI.Helper;
using CommonUI.Helper;
using CommonUI.Controls;
using FlexGUI.Controls;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Model;
using CommonUI.DAO;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using System.Media;
using FlexGUI.Common;
using SystemInfo.Forms;
using FlexGUI.Service;

namespace SystemInfo
{
    [AuthAttribute(FunctionSummary = "导航页", FunctionDesc = "导航页")]
    public partial class StartPage : FlexForm
    {
        /// <summary>
        /// 导航页编辑权限
        /// </summary>
        [AuthAttribute(FunctionKey = "E11A18DC-05C6-4C06-AD24-1C980D1151D9"
            , FunctionSummary = "系统公告编辑",
        FunctionDesc = "系统公告编辑")]
        public bool EditRight
        {
            // The right is looked up again on every read: the function key attached to this
            // property is found by its name and checked against the current user.
            get { return AuthHelper.JudgeAuth(AuthHelper.currentUser, AuthHelper.GetPropertyFuctionKey<StartPage>("EditRight")); }
        }
        /// <summary>
        /// 上次登入日期
        /// </summary>
        public DateTime LastLoginDate
        {
            get { return this.lastLoginDate; }
            // The value can be set only once. A set is accepted only while the field still holds
            // Consts.NullDate, and every later set is ignored.
            set { if (this.lastLoginDate == Consts.NullDate) this.lastLoginDate = value; }
        }

        /// <summary>
        /// Consts.NullDate means no earlier login is known; StartPage_Load shows the first-login
        /// greeting in that case.
        /// </summary>
        private DateTime lastLoginDate = Consts.NullDate;
        public StartPage()
        {
            InitializeComponent();

            // The designer also hooks StartPage_Load_1 to Load. That handler is empty, so all load
            // work happens here.
            this.Load += new EventHandler(StartPage_Load);

            this.flexExplorerBar1.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(flexExplorerBar1_ItemClick);

            // The add-notice bar holds both the add link and the edit checkbox. It is shown or
            // hidden once, here, so a change in rights later does not update it.
            pnlAddNew.Visible = this.EditRight;
        }

        void flexExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Super admins skip the enterprise check and go straight to the menu action.
            if (AuthHelper.currentUser.IsSuperAdmin == 0)
            {
                // The returned status string allows the click only when it is "1"; any other value
                // is shown to the user and the action is not run.
                var error = SystemDao.GetFormEnterpriseAuth(e.Item.Key);

                var listes = CommonUI.DAO.SystemDao.GetAllEnterpriseSetting();

                // Status "2" is replaced with the stock-count message, using ControlParam1 of the
                // first setting. This happens only when the clicked key matches neither of the
                // first two settings' ControlObjectID.
                if (error == "2" && e.Item.Key != listes[0].ControlObjectID && e.Item.Key != listes[1].ControlObjectID)
                {

                    error = "根据银鹭规定，每月" + listes[0].ControlParam1 + "必须先进行库房盘点操作，若有疑问请咨询银鹭总部。";
                }

                if (error != "1")
                {
                    MessageService.ShowInformation(error);
                    return;
                }
            }

            // The item's Key was copied from the ToolBase key in StartPage_Load, so it indexes the
            // same menu dictionary.
            MenuHelper.AllAuthMenuFuc[e.Item.Key](null, null);
        }

        public void ReBindPortLink()
        {
            // Clearing first keeps repeated calls from stacking up duplicate links. Each label
            // receives this method as a callback, so it can ask for the list to be rebuilt.
            PortLinkPanel.ClientArea.Controls.Clear();
            //链接重绑 
            try
            {
                foreach (PortInfo info in SystemDao.GetPortInfos())
                {
                    // An actual arrival date is shown when it is known; otherwise the text shows
                    // WillArrivalDate as the expected date.
                    if (info.ArrivalDate.HasValue)
                    {
                        PortInfoLinkLable lblnew = new PortInfoLinkLable(
                            PortInfoLinkLableType.News,
                            string.Format("{0} (到港日期:{1},承运商:{2})", info.Info, info.ArrivalDate.Value.ToString("yyyy-MM-dd"), info.CreateManName),
                            ReBindPortLink)
                        {
                            Tag = info,
                        };
                        PortLinkPanel.ClientArea.Controls.Add(lblnew);
                    }
                    else
                    {
                        PortInfoLinkLable lblnew = new PortInfoLinkLable(
                           PortInfoLinkLableType.News,
                           string.Format("{0} (预计到港日期:{1},承运商:{2})", info.Info, info.WillArrivalDate.ToString("yyyy-MM-dd"), info.CreateManName),
                           ReBindPortLink)
                        {
                            Tag = info,
                        };
                        PortLinkPanel.ClientArea.Controls.Add(lblnew);
                    }
                }
            }
            catch { }
        }
        void StartPage_Load(object sender, EventArgs e)
        {
            if (LastLoginDate == Consts.NullDate)
                labLastLoginDate.Text = "您好，这是您第一次登录系统，欢迎！";
            else
                labLastLoginDate.Text = string.Format("您上一次登录时间：{0} {1}", LastLoginDate.ToLongDateString(), LastLoginDate.ToLongTimeString());

            // Items are ordered by their Tag read as an integer, largest first. For example, tags
            // "12" and "5" put the "12" item on top.
            foreach (ToolBase b in MenuHelper.AllAuthMenu.Values.OrderByDescending(i => SysConvert.TryToInt32(i.Tag)))
            {
                UltraExplorerBarItem item = new UltraExplorerBarItem();
                item.Key = b.Key;
                item.Text = b.CaptionResolved;
                item.Tag = b;
                item.Settings.AppearancesSmall.Appearance.Image = b.SharedProps.AppearancesSmall.Appearance.Image;
                this.flexExplorerBar1.Groups[0].Items.Add(item);
            }

            // The ten fetched notices are shown oldest first. They start read-only;
            // ckEdit_CheckedChanged is what unlocks them.
            foreach (SystemAdviseInfo info in SystemDao.GetAdviseInfos(10).OrderBy(i => i.AdviseTime))
            {
                StartPageLinkLable lblnew = new StartPageLinkLable(
                    StartPageLinkLableType.News,
                    string.Format("{0} ({1})", info.Title, info.AdviseTime.ToString("yyyy-MM-dd")))
                {
                    ReadOnly = true,
                    Tag = info,
                };
                lblnew.RequiredDel += new EventHandler(lblnew_RequiredDel);
                pnlNews.ClientArea.Controls.Add(lblnew);
            }
            ReBindPortLink();

            #region 检查待发货及未返回的装卸单

            bool hasShow = false;
            // hasShow, not the list length, decides whether the order warning and the red message
            // text appear.
            List<NoSendOrderInfo> nos = SystemDao.GetNoSendOrderInfo(AuthHelper.currentUser.ObjectID, out hasShow);

            int containerCount = SystemDao.GetNoCheckPortInfoCount();

            // The dialog is modal, so the rest of loading waits until the user closes it.
            if (hasShow || containerCount > 0)
            {
                WarnNoSendFrm warFrm = new WarnNoSendFrm(nos.Count.ToString(), containerCount.ToString());
                warFrm.ShowDialog();
            }
            if (hasShow)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("近期，您有以下成交订单未配送，订单编号为：\n");
                foreach (NoSendOrderInfo info in nos)
                {
                    sb.Append(info.OrderCode.ToString());
                    sb.Append("，");
                }
                MessageTxt.Dock = DockStyle.Fill;
                MessageTxt.ForeColor = Color.Red;
                MessageTxt.BackColor = Color.White;
                MessageTxt.ReadOnly = true;
                MessageTxt.ScrollBars = RichTextBoxScrollBars.Vertical;
                // Dropping the last character removes the trailing separator. For orders A and B,
                // the text ends "A，B" rather than "A，B，".
                MessageTxt.Text = sb.ToString().Substring(0, sb.Length - 1);

            }


            #endregion

        }
        void lblnew_RequiredDel(object sender, EventArgs e)
        {
            //删除公告，并从列表中移除
            CommonUI.DAO.SystemDao.DelAdviseInfo((sender as StartPageLinkLable).Tag as SystemAdviseInfo);
            // The label is removed only after the notice has been deleted through the DAO.
            pnlNews.ClientArea.Controls.Remove(sender as StartPageLinkLable);
        }
        private void txtQuery_TextChanged(object sender, EventArgs e)
        {

            foreach (UltraExplorerBarItem i in this.flexExplorerBar1.Groups[0].Items)
            {
                // An empty query matches every item, so clearing the box shows the whole list
                // again.
                if (i.Text.Contains(this.txtQuery.Text))
                {
                    i.Visible = true;
                }
                else
                {
                    i.Visible = false;
                }
            }
        }

        private void llbAddNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemAdviseInfo info = new SystemAdviseInfo();
            // One edit form is created on first use and reused for every later add.
            if (StartPageLinkLable.newsEditForm == null)
            {
                StartPageLinkLable.newsEditForm = new NewsEditForm();
            }

            // The form fills this info object; the new label takes its Title and AdviseTime only
            // when the dialog returns OK.
            StartPageLinkLable.newsEditForm.SetSystemAdviseInfo(info);

            if (StartPageLinkLable.newsEditForm.ShowDialog() == DialogResult.OK)
            {
                StartPageLinkLable lblnew = new StartPageLinkLable(StartPageLinkLableType.News
                    , string.Format("{0} ({1})", info.Title, info.AdviseTime.ToString("yyyy-MM-dd")))
                {
                    // A new notice follows the current checkbox state, so it is editable at once
                    // if edit mode is on.
                    ReadOnly = !this.ckEdit.Checked,
                    Tag = info,
                };
                lblnew.RequiredDel += new EventHandler(lblnew_RequiredDel);
                pnlNews.ClientArea.Controls.Add(lblnew);
            }
        }

        private void ckEdit_CheckedChanged(object sender, EventArgs e)
        {
            foreach (object ctr in this.pnlNews.ClientArea.Controls)
            {
                if (ctr is StartPageLinkLable)
                {
                    // Super admins toggle every notice. Other users toggle only notices whose
                    // SystemAdviseInfo.Tag is set and is not "-1"; all other notices keep their
                    // current ReadOnly state.
                    if (AuthHelper.currentUser.IsSuperAdmin == 1)
                    {
                        (ctr as StartPageLinkLable).ReadOnly = !this.ckEdit.Checked;
                    }
                    else if (((ctr as StartPageLinkLable).Tag as SystemAdviseInfo).Tag != null && ((ctr as StartPageLinkLable).Tag as SystemAdviseInfo).Tag.ToString() != "-1")
                    {
                        (ctr as StartPageLinkLable).ReadOnly = !this.ckEdit.Checked;
                    }
                }
            }
        }
        /// <summary>
        /// 在图标指定位置点击20下，打开调试窗体
        /// </summary>
        private int clickdebug = 0;
        private void flexPictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks inside the 6×4 pixel area (x 70–75, y 15–18) count. Clicks
            // elsewhere do not reset the count, so the twentieth counted click opens the debug
            // form and sets the count back to zero.
            if (e.X >= 70 && e.X <= 75 &&
                e.Y >= 15 && e.Y <= 18 &&
                e.Button == MouseButtons.Left)
                clickdebug++;
            if (clickdebug >= 20)
            {
                clickdebug = 0;
                DebugHelper.ShowDebugForm();
            }
        }

        /// <summary>
        /// Hooked to Load by the designer; the real load work is in StartPage_Load.
        /// </summary>
        private void StartPage_Load_1(object sender, EventArgs e)
        {
        }

        private void flexLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The query form opens modally, and PortLinkPanel is not rebuilt after it closes.
            PortInfoQueryForm form = new PortInfoQueryForm();
            form.ShowDialog();
        }
    }
}
