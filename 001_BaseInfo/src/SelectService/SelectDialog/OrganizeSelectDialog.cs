using CommonUI.BaseForm;
using FlexGUI.Interface;
using CommonUI.DAO;
using CommonUI.Model;
using System.Windows.Forms;
using CommonUI.ObjectCtrl;
using FlexGUI.Controls;
using CommonUI.Common;

namespace BaseInfo.SelectService.SelectDialog
{
    /// <summary>
    /// Hosts a BlurryQueryYYB form. The dialog is sized to the form's width plus 10 pixels.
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
            frm = new BlurryQueryYYB();
            this.Width = frm.Width + 10;
            SetForm(frm);
        }
        #endregion
        /// <summary>
        /// The flag is ignored, and focus always goes to the BlurryQueryYYB form.
        /// </summary>
        public void getFocus(bool param)
        {
            if (frm != null)
            {
                (frm as BlurryQueryYYB).getFocus();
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
