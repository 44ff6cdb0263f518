/*
 * Embeds an AllotBillSearchForm, set to select mode with the keyword, inside a selection dialog.
 */
using System.Windows.Forms;
using CommonUI.BaseForm;
using StorageManage.Forms;
namespace StorageManage.SelectService.SelectDialog
{
   public partial class AllotBillSearchDialog : CommonUI.BaseForm.SelectServiceDialog
    {
       Form frm = null;
       public AllotBillSearchDialog(string keyword)
       {
           frm = new AllotBillSearchForm();
           (frm as AllotBillSearchForm).SetForSelectDialog(keyword);
           // The dialog is made 10 pixels wider than the hosted form.
           this.Width = (frm.Width +10);
           SetForm(frm);
       }
    }
}
