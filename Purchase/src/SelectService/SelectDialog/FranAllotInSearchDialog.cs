namespace Purchase.SelectService.SelectDialog
{
    /// <summary>
    /// 选择经销商调拨入库单：StorageManage's transfer picker (调拨单查询 as a dialog), the keyword preset.
    /// </summary>
    public class FranAllotInSearchDialog : StorageManage.SelectService.SelectDialog.AllotBillSearchDialog
    {
        public FranAllotInSearchDialog(string keyword)
            : base(keyword)
        {
        }
    }
}
