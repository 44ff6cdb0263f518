/*
 * Hosts one of two user lists inside a SelectServiceDialog. Passing blurry true hosts
 * RTDQueryUsers for keyword search, and false hosts FrmUsers set up for single selection. Query
 * and UserCount forward to RTDQueryUsers. In getFocus, true calls the FrmUsers form and false
 * calls the RTDQueryUsers form, the reverse of the constructor's flag.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUI.BaseForm;
using BaseInfo.Forms;
using FlexGUI.Helper;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Controls;
using BaseInfo.DAO;
using CommonUI.Model;

namespace BaseInfo.SelectService.SelectDialog
{
    public class RTDUserSelectDialog : SelectServiceDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Form frm = null;

        public RTDUserSelectDialog(bool blurry) //设置两种查询方式
        {
            if (blurry)
                frm = new RTDQueryUsers();
            else
            {
                frm = new FrmUsers();
                (frm as FrmUsers).SetForSelectDialog();
            }
            // Widens the dialog to the hosted form's width plus 10, before SetForm embeds the
            // form.
            this.Width = frm.Width + 10;
            SetForm(frm);
        }
        //模糊查询
        public int Query(string keyword)
        {
            // In non-blurry mode it returns 0 without searching.
            if (frm as RTDQueryUsers != null)
            {
                (frm as RTDQueryUsers).Query(keyword);
                int n = (frm as RTDQueryUsers).UserCount();
                return n;
            }
            return 0;
        }
        /// <summary>
        /// 返回用户数量
        /// </summary>
        /// <returns></returns>
        public int UserCount()
        {
            // Valid only for a dialog built with blurry true, because the direct cast throws for
            // FrmUsers.
            int n = ((RTDQueryUsers)this.frm).UserCount();
            return n;
        }
        public void getFocus(bool param)
        {
            if (frm != null)
            {
                if (param)
                {
                    (frm as FrmUsers).getFocus();
                }
                else
                {
                    (frm as RTDQueryUsers).getFocus();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "RTDUserSelectDialog";
        }
    }
}
