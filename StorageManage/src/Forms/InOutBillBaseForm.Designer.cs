namespace StorageManage.Forms
{
    partial class InOutBillBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        private FlexGUI.Controls.FlexLabel Label(string text, int x, int y)
        {
            FlexGUI.Controls.FlexLabel label = new FlexGUI.Controls.FlexLabel();
            label.Appearance.BackColor = System.Drawing.Color.Transparent;
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y + 4);
            label.Size = new System.Drawing.Size(66, 16);
            label.Text = text;
            this.PnlCenter.ClientArea.Controls.Add(label);
            return label;
        }

        private void Place(System.Windows.Forms.Control control, string name, int x, int y, int width)
        {
            control.Name = name;
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, 21);
            this.PnlCenter.ClientArea.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.TxtBillCode = new FlexGUI.Controls.FlexTextBox();
            this.DtpUpdateTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.TxtBillState = new FlexGUI.Controls.FlexTextBox();
            this.CobStorage1 = new FlexGUI.Controls.FlexComboBox();
            this.CobStorage2 = new FlexGUI.Controls.FlexComboBox();
            this.RqTxtCompany = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.TxtReason = new FlexGUI.Controls.FlexTextBox();
            this.TxtMemo = new FlexGUI.Controls.FlexTextBox();
            this.TxtOperator = new FlexGUI.Controls.FlexTextBox();
            this.TxtChecker = new FlexGUI.Controls.FlexTextBox();
            this.TxtCheckTime = new FlexGUI.Controls.FlexTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.PnlCenter.ClientArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlCenter.ClientArea
            // 
            this.Label("单据编号：", 9, 10);
            this.Place(this.TxtBillCode, "TxtBillCode", 84, 10, 150);
            this.Label("录单日期：", 242, 10);
            this.Place(this.DtpUpdateTime, "DtpUpdateTime", 316, 10, 151);
            this.Label("单据状态：", 477, 10);
            this.Place(this.TxtBillState, "TxtBillState", 549, 10, 153);
            this.LblStorage = this.Label("仓    库：", 9, 40);
            this.Place(this.CobStorage1, "CobStorage1", 84, 40, 150);
            this.LblStorageIn = this.Label("调入仓库：", 242, 40);
            this.Place(this.CobStorage2, "CobStorage2", 316, 40, 151);
            this.LblCompany = this.Label("往来单位：", 477, 40);
            this.Place(this.RqTxtCompany, "RqTxtCompany", 549, 40, 153);
            this.LblReason = this.Label("原    因：", 9, 70);
            this.Place(this.TxtReason, "TxtReason", 84, 70, 383);
            this.Label("备    注：", 477, 70);
            this.Place(this.TxtMemo, "TxtMemo", 549, 70, 153);
            this.Label("制 单 人：", 9, 100);
            this.Place(this.TxtOperator, "TxtOperator", 84, 100, 150);
            this.Label("审 核 人：", 242, 100);
            this.Place(this.TxtChecker, "TxtChecker", 316, 100, 151);
            this.Label("审核时间：", 477, 100);
            this.Place(this.TxtCheckTime, "TxtCheckTime", 549, 100, 153);
            this.LblRefBill = this.Label("关联单据：", 9, 130);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(84, 132);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(618, 60);
            this.PnlCenter.ClientArea.Controls.Add(this.flowLayoutPanel1);
            this.CobStorage1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CobStorage2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.DtpUpdateTime.Nullable = false;
            this.TxtBillState.ReadOnly = true;
            this.TxtOperator.ReadOnly = true;
            this.TxtChecker.ReadOnly = true;
            this.TxtCheckTime.ReadOnly = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.SplitterDistance = 168;
            // 
            // InOutBillBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 565);
            this.Name = "InOutBillBaseForm";
            this.PnlCenter.ClientArea.ResumeLayout(false);
            this.PnlCenter.ClientArea.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected FlexGUI.Controls.FlexTextBox TxtBillCode;
        protected FlexGUI.Controls.FlexDateTimePicker DtpUpdateTime;
        protected FlexGUI.Controls.FlexTextBox TxtBillState;
        protected FlexGUI.Controls.FlexComboBox CobStorage1;
        protected FlexGUI.Controls.FlexComboBox CobStorage2;
        protected FlexGUI.Controls.ReferenceQueryTextBox RqTxtCompany;
        protected FlexGUI.Controls.FlexTextBox TxtReason;
        protected FlexGUI.Controls.FlexTextBox TxtMemo;
        protected FlexGUI.Controls.FlexTextBox TxtOperator;
        protected FlexGUI.Controls.FlexTextBox TxtChecker;
        protected FlexGUI.Controls.FlexTextBox TxtCheckTime;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private FlexGUI.Controls.FlexLabel LblStorage;
        private FlexGUI.Controls.FlexLabel LblStorageIn;
        private FlexGUI.Controls.FlexLabel LblCompany;
        private FlexGUI.Controls.FlexLabel LblReason;
        private FlexGUI.Controls.FlexLabel LblRefBill;
    }
}
