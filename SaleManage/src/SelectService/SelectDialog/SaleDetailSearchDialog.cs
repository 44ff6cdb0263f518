using CommonUI.BaseForm;

namespace SaleManage.SelectService.SelectDialog
{
    /// <summary>
    /// Hosts a SaleDetailSearch set up to pick the sell-order lines to deliver.
    /// </summary>
    public class SaleDetailSearchDialog : SelectServiceDialog
    {
        public SaleDetailSearchDialog(string keyword)
        {
            SaleDetailSearch frm = new SaleDetailSearch();
            frm.SetForSelectDialog(keyword);
            this.Text = "选择订单明细";
            this.Width = frm.Width + 10;
            this.SetForm(frm);
        }
    }
}
