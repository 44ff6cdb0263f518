/*
 * Embeds a BillSearchForm in the select dialog. The constructor configures the search form for a
 * bill type, sizes the dialog to fit it and then hands it to SetForm. setForSelectDlg later
 * reconfigures that same hosted form.
 */
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.Common;

namespace StorageManage.SelectService.SelectDialog
{
    public class WareHouseBillSelectDialog : SelectServiceDialog
    {
        private BillType billType;
        public BillType type
        {
            get { return billType; }
            set { billType = value; }
        }
        private Form frm = null;
        private System.ComponentModel.IContainer components = null;
        public WareHouseBillSelectDialog(BillType type)
        {
            frm = new BillSearchForm();
            (frm as BillSearchForm).SetForSelectDialog(type);
            // Makes the dialog 10 pixels wider than the hosted form, so a form 600 wide gives a
            // dialog 610 wide.
            this.Width = frm.Width + 10;
            SetForm(frm);
        }
        /// <summary>
        /// Acts on the form that the constructor created.
        /// </summary>
        public void setForSelectDlg(CommonUI.Common.BillType type)
        {
            (frm as BillSearchForm).SetForSelectDialog(type);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WareHouseBillSelectDialog));
            this.SuspendLayout();
            // 
            // WareHouseBillSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 370);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WareHouseBillSelectDialog";
            this.Text = "选择出入库单据";
            this.ResumeLayout(false);
        }
    }
}
