namespace SystemInfo.Forms
{
    partial class WarnNoSendFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel lblOrder;
        private FlexGUI.Controls.FlexLabel flexLabel4;
        private FlexGUI.Controls.FlexLabel flexLabel5;
        private FlexGUI.Controls.FlexLabel lblPort;

        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance lblContainer = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance flexLabel5Appa = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance doneAppa = new Infragistics.Win.Appearance();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.lblOrder = new FlexGUI.Controls.FlexLabel();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.lblPort = new FlexGUI.Controls.FlexLabel();
            this.SuspendLayout();
            // 
            // flexLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance1;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flexLabel1.Location = new System.Drawing.Point(192, 185);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(85, 25);
            this.flexLabel1.TabIndex = 0;
            this.flexLabel1.Text = "您近期有";
            // 
            // lblOrder
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblOrder.Appearance = appearance2;
            this.lblOrder.AutoSize = true;
            this.lblOrder.BindEvents = null;
            this.lblOrder.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrder.Location = new System.Drawing.Point(283, 185);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(125, 25);
            this.lblOrder.TabIndex = 1;
            this.lblOrder.Text = "笔订单未配送";
            // 
            // flexLabel4
            // 
            lblContainer.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = lblContainer;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flexLabel4.Location = new System.Drawing.Point(405, 268);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(66, 40);
            this.flexLabel4.TabIndex = 3;
            this.flexLabel4.Text = "  .";
            this.flexLabel4.Click += new System.EventHandler(this.flexLabel4_Click);
            // 
            // flexLabel5
            // 
            flexLabel5Appa.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = flexLabel5Appa;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flexLabel5.Location = new System.Drawing.Point(283, 247);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(144, 25);
            this.flexLabel5.TabIndex = 4;
            this.flexLabel5.Text = "是不是忘了呢？";
            // 
            // lblPort
            // 
            doneAppa.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.Appearance = doneAppa;
            this.lblPort.AutoSize = true;
            this.lblPort.BindEvents = null;
            this.lblPort.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort.Location = new System.Drawing.Point(283, 216);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(183, 25);
            this.lblPort.TabIndex = 5;
            this.lblPort.Text = "笔海运送货单未提货";
            // 
            // WarnNoSendFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SystemInfo.Properties.Resources.warnMes;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(559, 339);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.flexLabel5);
            this.Controls.Add(this.flexLabel4);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.flexLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(565, 367);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(565, 367);
            this.Name = "WarnNoSendFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.WarnNoSendFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
