/*
 * Wraps a BlurryQueryDisplay built from the given query type inside a SelectServiceDialog. The
 * constructor creates it, sizes this dialog to match and hands it to SetForm, and getFocus later
 * forwards focus to it. InitializeComponent lays out an upper panel and a lower strip holding the
 * confirm and cancel buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Interface;
using FlexGUI.Controls;
using FlexGUI.Service;
using FlexGUI.Helper;
using FlexGUI.Common;
using BaseInfo.SelectService.SelectDialog;
using CommonUI.BaseForm;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// Hosts a BlurryQueryDisplay inside the base dialog and passes QueryType to it unchanged.
    /// </summary>
    public class DisplaySelectDialog : SelectServiceDialog
    {
        private FlexPanel flexPanel1;
        private FlexPanel flexPanel2;
        private FlexButton flexButton1;
        private FlexButton flexButton2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer,
            // and only if a container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.flexPanel1 = new FlexPanel();
            this.flexPanel2 = new FlexPanel();
            this.flexButton1 = new FlexButton();
            this.flexButton2 = new FlexButton();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            this.flexPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            this.flexPanel1.BindEvents = null;
            this.flexPanel1.ClientArea.Controls.Add(this.flexButton2);
            this.flexPanel1.ClientArea.Controls.Add(this.flexButton1);
            this.flexPanel1.Location = new System.Drawing.Point(1, 339);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel1.ScrollBarLook = scrollBarLook1;
            this.flexPanel1.Size = new System.Drawing.Size(452, 46);
            this.flexPanel1.TabIndex = 0;
            // 
            // flexPanel2
            // 
            this.flexPanel2.BindEvents = null;
            this.flexPanel2.Location = new System.Drawing.Point(1, 1);
            this.flexPanel2.Name = "flexPanel2";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2010;
            this.flexPanel2.ScrollBarLook = scrollBarLook2;
            this.flexPanel2.Size = new System.Drawing.Size(452, 342);
            this.flexPanel2.TabIndex = 1;
            // 
            // flexButton1
            // 
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.flexButton1.Appearance = appearance1;
            this.flexButton1.BindEvents = null;
            this.flexButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.flexButton1.Location = new System.Drawing.Point(260, 10);
            this.flexButton1.Name = "flexButton1";
            this.flexButton1.ShowFocusRect = false;
            this.flexButton1.Size = new System.Drawing.Size(85, 23);
            this.flexButton1.TabIndex = 0;
            this.flexButton1.Text = "确定";
            this.flexButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexButton2
            // 
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.flexButton2.Appearance = appearance2;
            this.flexButton2.BindEvents = null;
            this.flexButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.flexButton2.Location = new System.Drawing.Point(353, 10);
            this.flexButton2.Name = "flexButton2";
            this.flexButton2.ShowFocusRect = false;
            this.flexButton2.Size = new System.Drawing.Size(85, 23);
            this.flexButton2.TabIndex = 1;
            this.flexButton2.Text = "取消";
            this.flexButton2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DisplaySelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 382);
            this.Controls.Add(this.flexPanel2);
            this.Controls.Add(this.flexPanel1);
            this.Name = "DisplaySelectDialog";
            this.Text = "DisplaySelectDialog";
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ResumeLayout(false);
            this.flexPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private Form frm = null;
        public DisplaySelectDialog(int QueryType)
        {
            // Kept in frm so that getFocus can still reach the hosted form after construction.
            this.frm = (new BlurryQueryDisplay(QueryType));
            // The width is taken from the hosted form, plus 10 pixels, before SetForm places it.
            this.Width = frm.Width + 10;
            this.SetForm(frm);
        }

        /// <summary>
        /// The argument is ignored, and focus is handed to the hosted picker.
        /// </summary>
        public void getFocus(Boolean param)
        {
            if (frm != null)
            {
                (frm as BlurryQueryDisplay).getFocus();
            }
        }
	}
}
