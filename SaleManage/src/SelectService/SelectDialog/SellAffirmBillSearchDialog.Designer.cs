using System.ComponentModel;
using System.Windows.Forms;
using CommonUI.BaseForm;

using System.Windows.Forms.VisualStyles;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CommonUI.Model;
using CommonUI.Common;
using FlexGUI.Helper;
using Infragistics.Win;
using SaleManage.Forms;

namespace SaleManage.SelectService.SelectDialog
{
    public class SellAffirmBillSearchDialog : SelectServiceDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Form frm = null;

        public SellAffirmBillSearchDialog(string keyword)
        {
            InitializeComponent();
            frm = new SaleManage.Forms.SellAffirmBillSearchForm();
            (frm as SaleManage.Forms.SellAffirmBillSearchForm).SetForSelectDialog(keyword);
            this.Width = frm.Width + 10;
            this.SetForm(frm);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SellAffirmBillSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "SellAffirmBillSearchDialog";
            this.Text = "查询收货确认";
            this.ResumeLayout(false);

        }

        #endregion

		
    }
}
