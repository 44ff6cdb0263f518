namespace SystemInfo.Forms
{
    partial class MineNoSendOrderLink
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.LkOrderCode = new FlexGUI.Controls.FlexLinkLabel();
            this.SuspendLayout();
            // 
            // flexLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance1;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(3, 6);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 0;
            this.flexLabel1.Text = "订单号码：";
            // 
            // LkOrderCode
            // 
            this.LkOrderCode.AutoSize = true;
            this.LkOrderCode.BindEvents = null;
            this.LkOrderCode.Location = new System.Drawing.Point(75, 6);
            this.LkOrderCode.Name = "LkOrderCode";
            this.LkOrderCode.Size = new System.Drawing.Size(89, 12);
            this.LkOrderCode.TabIndex = 1;
            this.LkOrderCode.TabStop = true;
            this.LkOrderCode.Text = "flexLinkLabel1";
            this.LkOrderCode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LkOrderCode_MouseClick);
            // 
            // MineNoSendOrderLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LkOrderCode);
            this.Controls.Add(this.flexLabel1);
            this.Name = "MineNoSendOrderLink";
            this.Size = new System.Drawing.Size(227, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLinkLabel LkOrderCode;
    }
}
