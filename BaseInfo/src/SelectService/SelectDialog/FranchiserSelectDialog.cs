/*
 * Wraps a BlurryQueryFranchiser form inside a SelectServiceDialog and sizes the dialog to the
 * form's width plus 10 pixels. Query passes the two IDs to the form and then returns the number of
 * rows the form reports through UserCount. getFocus moves focus to the form and ignores its flag.
 */
using System;
using CommonUI.BaseForm;
using FlexGUI.Interface;
using CommonUI.DAO;
using CommonUI.Model;
using System.Windows.Forms;
using FlexGUI.Controls;
using CommonUI.Common;

namespace BaseInfo.SelectService.SelectDialog
{
    public class FranchiserSelectDialog : SelectServiceDialog
    {
        #region Varibales
        private System.ComponentModel.IContainer components = null;
        Form frm = null;
        #endregion

        #region Constructor
        public FranchiserSelectDialog()
        {
            frm = new BlurryQueryFranchiser();
            this.Width = frm.Width + 10;
            SetForm(frm);
        }
        #endregion

        #region Methods

        public Int32 Query( String yybID, String fwcID )
        {
            // The constructor always creates a BlurryQueryFranchiser, and the check returns 0 for
            // any other form type.
            if ( frm as BlurryQueryFranchiser != null )
            {
                (frm as BlurryQueryFranchiser).Query( yybID, fwcID );
                int resultCount = (frm as BlurryQueryFranchiser).UserCount();
                return resultCount;
            }
            return 0;
        }
        public Int32 UserCount()
        {
            // Unlike Query, this method casts directly instead of checking the form type first.
            Int32 icount = ((BlurryQueryFranchiser)frm).UserCount();
            return icount;
        }
        public void getFocus(bool param)
        {
            // The flag has no effect, and focus always goes to the BlurryQueryFranchiser form.
            if (frm != null)
            {
                (frm as BlurryQueryFranchiser).getFocus();
            }
        }
        #endregion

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
            this.Text = "UserSelectDialog";
        }
    }
}
