using System.Windows.Forms;
using CommonUI.BaseForm;

namespace StorageManage.SelectService.SelectDialog
{
    /// <summary>
    /// Hosts a StorageSearchBatchListForm set up to pick stock records of one warehouse.
    /// </summary>
    public class WareHouseInventorySearchSelectDialog : SelectServiceDialog
    {
        public WareHouseInventorySearchSelectDialog(long WareHouseID)
        {
            StorageSearchBatchListForm frm = new StorageSearchBatchListForm();
            frm.SetForSelectDialog(WareHouseID);
            this.Width = frm.Width + 10;
            this.Text = "选择库存";
            SetForm(frm);
        }
    }
}
