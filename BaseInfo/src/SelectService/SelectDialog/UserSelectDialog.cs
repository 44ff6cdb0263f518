/*
 * Hosts either a BlurryQueryUsers search form or a full FrmUsers list inside a
 * SelectServiceDialog, depending on the blurry flag given at construction. The FrmUsers list is
 * switched to single-row selection with its first row preselected. Query and UserCount work only
 * with the search form, and the flag passed to getFocus chooses which form type receives focus, so
 * it has to match how the dialog was built.
 */
using System;
using System.Windows.Forms;
using CommonUI.BaseForm;
using BaseInfo.Forms;

namespace BaseInfo.SelectService.SelectDialog
{
    public class UserSelectDialog : SelectServiceDialog
    {
        #region Varibales
        private System.ComponentModel.IContainer components = null;
        public Form frm = null;
        #endregion

        #region Constructor
        public UserSelectDialog(Boolean blurry)
        {
            if (blurry)
            {
                frm = new BlurryQueryUsers();
            }
            else
            {
                frm = new FrmUsers();
                (frm as FrmUsers).SetForSelectDialog();
            }
            // The dialog is made 10 pixels wider than the hosted form before the form is attached.
            this.Width = frm.Width + 10;
            SetForm(frm);
        }

        public UserSelectDialog(Boolean blurry, string chName)
        {
            if (blurry)
            {
                frm = new BlurryQueryUsers();
            }
            else
            {
                // The only difference from the first constructor is that chName is passed on to
                // the FrmUsers list.
                frm = new FrmUsers(chName);
                (frm as FrmUsers).SetForSelectDialog();
            }
            this.Width = frm.Width + 10;
            SetForm(frm);
        }

        public Int32 Query(String keyword)
        {
            // Returns 0 in list mode; in search mode it runs the query and returns the form's
            // resulting count.
            if (frm as BlurryQueryUsers != null)
            {
                (frm as BlurryQueryUsers).Query(keyword);
                int resultCount = (frm as BlurryQueryUsers).UserCount();
                return resultCount;
            }
            return 0;
        }
        public Int32 UserCount()
        {
            // Casts directly, so this method needs the dialog to have been built in search mode.
            Int32 icount = ((BlurryQueryUsers)frm).UserCount();
            return icount;
        }
        public void getFocus(bool param)
        {
            if (frm != null)
            {
                // true focuses the FrmUsers list and false focuses the search form; a flag that
                // does not match the form type leaves the as-cast null.
                if (param)
                {
                    (frm as FrmUsers).getFocus();
                }
                else
                {
                    (frm as BlurryQueryUsers).getFocus();
                }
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
            this.Text = "UserSelectDialog";
        }

        #endregion
    }
}
