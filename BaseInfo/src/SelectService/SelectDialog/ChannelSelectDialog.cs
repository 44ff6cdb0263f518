/*
 * Hosts a FrmChannel inside a SelectServiceDialog. The constructor builds the form, puts it in
 * select mode, widens the dialog to fit and embeds it. Tree refresh and focus are forwarded to the
 * form, and Query performs no search.
 */
using System;
using System.ComponentModel;
using CommonUI.BaseForm;
using BaseInfo.Forms;

namespace BaseInfo.SelectService.SelectDialog
{
    public class ChannelSelectDialog : SelectServiceDialog
    {
        private System.Windows.Forms.Form frm = null;
        public ChannelSelectDialog(bool blurry)
        {
            frm = new FrmChannel();
            (frm as FrmChannel).SetForSelectDialog();

            // The dialog is made 10 pixels wider than the hosted form so that it fits.
            this.Width = frm.Width + 10;
            this.SetForm(frm);
        }
       
        public void GetComByNode()
        {
            if ((frm as FrmChannel) != null)
            {
                (frm as FrmChannel).GetComByNode();
            }
        }
        public int Query(string keyword)//含查询的搜索
        {
            // No keyword search is done, and the result is always 0.
            return 0;
        }
        /// <summary>
        /// 对话框功能：选中第一行
        /// </summary>
        public void getFocus(bool param)
        {
            if ((frm as FrmChannel) != null)
            {
                (frm as FrmChannel).getFocus();         
            }
        }

        #region 影响到设计器界面
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChannelSelectDialog));
            this.SuspendLayout();
            // 
            // ChannelSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(410, 370);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChannelSelectDialog";
            this.Text = "选择渠道";
            this.Load += new System.EventHandler(this.ChannelSelectDialog_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// On load, the first grid row is selected and the grid gets focus.
        /// </summary>
        private void ChannelSelectDialog_Load(object sender, EventArgs e)
        {
            (frm as FrmChannel).getFocus();
        }
        #endregion
    }
}
