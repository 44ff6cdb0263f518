using CommonUI.BaseForm;
using FlexGUI.Interface;
using CommonUI.DAO;
using CommonUI.Model;
using System.Windows.Forms;
using FlexGUI.Controls;
using CommonUI.Common;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// Hosts a BlurryQueryFranchiser form, which opens with the 营业部 list. The dialog is sized to
    /// the form's width plus 10 pixels.
    /// </summary>
    public class OrganizeSelectDialog : SelectServiceDialog
    {
        #region Varibales
        private System.ComponentModel.IContainer components = null;
        Form frm = null;
        #endregion

        #region Constructor
        public OrganizeSelectDialog()
        {
            frm = new BlurryQueryFranchiser();
            this.Width = frm.Width + 10;
            SetForm(frm);
        }
        #endregion
        /// <summary>
        /// The flag is ignored, and focus always goes to the BlurryQueryFranchiser form.
        /// </summary>
        public void getFocus(bool param)
        {
            if (frm != null)
            {
                (frm as BlurryQueryFranchiser).getFocus();
            }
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "OrganizeSelectDialog";
        }
    }
}
