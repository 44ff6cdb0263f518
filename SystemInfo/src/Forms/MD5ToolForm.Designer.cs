using FlexGUI.Controls;
using Infragistics.Win;
namespace SystemInfo.Forms
{
    public partial class MD5ToolForm : SimpleBindingForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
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
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            this.BtnBeginScan = new FlexButton();
            this.LblScanState = new FlexLabel();
            this.SuspendLayout();
            // 
            // BtnBeginScan
            // 
            this.BtnBeginScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.BtnBeginScan.Appearance = appearance1;
            this.BtnBeginScan.BindEvents = null;
            this.BtnBeginScan.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.BtnBeginScan.Location = new System.Drawing.Point(492, 12);
            this.BtnBeginScan.Name = "BtnBeginScan";
            this.BtnBeginScan.ShowFocusRect = false;
            this.BtnBeginScan.Size = new System.Drawing.Size(75, 77);
            this.BtnBeginScan.TabIndex = 0;
            this.BtnBeginScan.Text = "开始扫描";
            this.BtnBeginScan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnBeginScan.Click += new System.EventHandler(this.BtnBeginScan_Click);
            // 
            // LblScanState
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblScanState.Appearance = appearance2;
            this.LblScanState.AutoSize = true;
            this.LblScanState.BindEvents = null;
            this.LblScanState.Location = new System.Drawing.Point(37, 46);
            this.LblScanState.Name = "LblScanState";
            this.LblScanState.Size = new System.Drawing.Size(0, 0);
            this.LblScanState.TabIndex = 1;
            // 
            // MD5ToolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 101);
            this.Controls.Add(this.LblScanState);
            this.Controls.Add(this.BtnBeginScan);
            this.Name = "MD5ToolForm";
            this.Text = "MD5值扫描工具";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
