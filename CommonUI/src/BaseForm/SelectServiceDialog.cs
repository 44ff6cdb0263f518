/*
 * A modal picker that hosts another form inside its fill panel and reports that form's selection.
 * A subclass calls SetForm with a form implementing ISelectServiceDialog. Both the OK button and a
 * double-clicked grid row in the embedded form run Submit, and only a non-null selection closes
 * the dialog with OK. SelectItem and SelectItemS read straight through to the embedded form, so
 * SetForm must run before they are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FlexGUI.Controls;
using FlexGUI.Interface;
using FlexGUI.Common;

namespace CommonUI.BaseForm
{
    /// <summary>
    /// 选择项窗口   （多选或者单选）
    /// </summary>
    public partial class SelectServiceDialog : FlexForm
    {
        public SelectServiceDialog()
        {
            InitializeComponent();
        }
        protected Form embedForm { get; set; }

        /// <summary>
        /// 嵌入窗体    
        /// </summary>
        /// <param name="frm">实现了ISelectServiceDialog接口的窗体</param>
        protected void SetForm(Form frm)
        {
            // The check comes before any state changes, since every later cast of embedForm relies
            // on the interface.
            if (!(frm is ISelectServiceDialog))
                throw new Exception("嵌入窗体没有实现ISelectServiceDialog");
            embedForm = frm;
            frm.FormBorderStyle = FormBorderStyle.None;
            // A top-level form cannot be parented to a panel, so this must precede setting Parent.
            frm.TopLevel = false;
            frm.Parent = this.flexPanel2;
            ((ISelectServiceDialog)embedForm).DoubleClickGridRow += new EventHandler(SelectItemsDialog_DoubleClickGridRow);
            frm.Dock = DockStyle.Fill;
            frm.Show();
            // Mono disables every other open form while a dialog is modal, the embedded one too.
            this.Shown += (sender, e) => frm.Enabled = true;
        }

        void SelectItemsDialog_DoubleClickGridRow(object sender, EventArgs e)
        {
            if (!Submit())
                return;
            DialogResult = DialogResult.OK;
        }

        protected virtual bool Submit()
        {
            // If SetForm was never called, embedForm is null and this access throws.
            if (((ISelectServiceDialog)embedForm).SelectItem == null)
                return false;
            return true;
        }

        /// <summary>
        /// 获得选择的数据行
        /// </summary>
        public object SelectItem
        {
            get
            {
                return ((ISelectServiceDialog)embedForm).SelectItem;
            }
        }

        /// <summary>
        /// 获取选择的所有数据行
        /// </summary>
        public List<object> SelectItemS
        {
            get
            {
                return ((ISelectServiceDialog)embedForm).SelectItemS;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Submit())
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
