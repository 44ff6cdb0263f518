namespace SystemInfo.Forms
{
    partial class MyWorkLink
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.flexMyWorkLinkLabelNoAudit = new FlexGUI.Controls.FlexLinkLabel();
            this.flexMyWorkLinkLabelAudit = new FlexGUI.Controls.FlexLinkLabel();
            this.flexMyWorkLinkLabelNewCreate = new FlexGUI.Controls.FlexLinkLabel();
            this.flexMyWorkLinkLabelOrderName = new FlexGUI.Controls.FlexLinkLabel();
            this.SuspendLayout();
            // 
            // flexMyWorkLinkLabelNoAudit
            // 
            this.flexMyWorkLinkLabelNoAudit.AutoSize = true;
            this.flexMyWorkLinkLabelNoAudit.BindEvents = null;
            this.flexMyWorkLinkLabelNoAudit.Location = new System.Drawing.Point(231, 6);
            this.flexMyWorkLinkLabelNoAudit.Name = "flexMyWorkLinkLabelNoAudit";
            this.flexMyWorkLinkLabelNoAudit.Size = new System.Drawing.Size(65, 12);
            this.flexMyWorkLinkLabelNoAudit.TabIndex = 3;
            this.flexMyWorkLinkLabelNoAudit.TabStop = true;
            this.flexMyWorkLinkLabelNoAudit.Text = "未审核数量";
            this.flexMyWorkLinkLabelNoAudit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.flexMyWorkLinkLabelNoAudit_LinkClicked);
            // 
            // flexMyWorkLinkLabelAudit
            // 
            this.flexMyWorkLinkLabelAudit.AutoSize = true;
            this.flexMyWorkLinkLabelAudit.BindEvents = null;
            this.flexMyWorkLinkLabelAudit.Location = new System.Drawing.Point(159, 6);
            this.flexMyWorkLinkLabelAudit.Name = "flexMyWorkLinkLabelAudit";
            this.flexMyWorkLinkLabelAudit.Size = new System.Drawing.Size(65, 12);
            this.flexMyWorkLinkLabelAudit.TabIndex = 2;
            this.flexMyWorkLinkLabelAudit.TabStop = true;
            this.flexMyWorkLinkLabelAudit.Text = "已审核数量";
            this.flexMyWorkLinkLabelAudit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flexMyWorkLinkLabelAudit_MouseClick);
            // 
            // flexMyWorkLinkLabelNewCreate
            // 
            this.flexMyWorkLinkLabelNewCreate.AutoSize = true;
            this.flexMyWorkLinkLabelNewCreate.BindEvents = null;
            this.flexMyWorkLinkLabelNewCreate.Location = new System.Drawing.Point(79, 6);
            this.flexMyWorkLinkLabelNewCreate.Name = "flexMyWorkLinkLabelNewCreate";
            this.flexMyWorkLinkLabelNewCreate.Size = new System.Drawing.Size(77, 12);
            this.flexMyWorkLinkLabelNewCreate.TabIndex = 1;
            this.flexMyWorkLinkLabelNewCreate.TabStop = true;
            this.flexMyWorkLinkLabelNewCreate.Text = "新建单据数量";
            this.flexMyWorkLinkLabelNewCreate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flexMyWorkLinkLabelNewCreate_MouseClick);
            // 
            // flexMyWorkLinkLabelOrderName
            // 
            this.flexMyWorkLinkLabelOrderName.AutoSize = true;
            this.flexMyWorkLinkLabelOrderName.BindEvents = null;
            this.flexMyWorkLinkLabelOrderName.Location = new System.Drawing.Point(13, 6);
            this.flexMyWorkLinkLabelOrderName.Name = "flexMyWorkLinkLabelOrderName";
            this.flexMyWorkLinkLabelOrderName.Size = new System.Drawing.Size(59, 12);
            this.flexMyWorkLinkLabelOrderName.TabIndex = 0;
            this.flexMyWorkLinkLabelOrderName.TabStop = true;
            this.flexMyWorkLinkLabelOrderName.Text = "OrderName";
            // 
            // MyWorkLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flexMyWorkLinkLabelNoAudit);
            this.Controls.Add(this.flexMyWorkLinkLabelAudit);
            this.Controls.Add(this.flexMyWorkLinkLabelNewCreate);
            this.Controls.Add(this.flexMyWorkLinkLabelOrderName);
            this.Name = "MyWorkLink";
            this.Size = new System.Drawing.Size(302, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlexGUI.Controls.FlexLinkLabel flexMyWorkLinkLabelOrderName;
        private FlexGUI.Controls.FlexLinkLabel flexMyWorkLinkLabelNewCreate;
        private FlexGUI.Controls.FlexLinkLabel flexMyWorkLinkLabelAudit;
        private FlexGUI.Controls.FlexLinkLabel flexMyWorkLinkLabelNoAudit;
    }
}
