namespace FlexGUI.Controls
{
    partial class GridCustomForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            this.BtnRegainDefault = new FlexGUI.Controls.FlexButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.BindEvents = null;
            this.grid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(336, 280);
            this.grid.TabIndex = 4;
            this.grid.Text = "flexDataGridView1";
            this.grid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_InitializeLayout);
            this.grid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_CellChange);
            this.grid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_ClickCellButton);
            // 
            // BtnRegainDefault
            // 
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.BtnRegainDefault.Appearance = appearance1;
            this.BtnRegainDefault.BindEvents = null;
            this.BtnRegainDefault.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.BtnRegainDefault.Location = new System.Drawing.Point(258, 282);
            this.BtnRegainDefault.Name = "BtnRegainDefault";
            this.BtnRegainDefault.ShowFocusRect = false;
            this.BtnRegainDefault.Size = new System.Drawing.Size(75, 32);
            this.BtnRegainDefault.TabIndex = 7;
            this.BtnRegainDefault.Text = "恢复默认";
            this.BtnRegainDefault.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnRegainDefault.Click += new System.EventHandler(this.BtnRegainDefault_Click);
            // 
            // GridCustomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 317);
            this.Controls.Add(this.BtnRegainDefault);
            this.Controls.Add(this.grid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridCustomForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义列显示";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FlexButton BtnRegainDefault;
    }
}
