using System.Collections.Generic;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Model;
using FlexGUI.Helper;
using FlexGUI.Service;

namespace CommonUI.Helper
{
    /// <summary>
    /// Opens a bill, or a bill search, in the main window. The forms live in the plug-in parts, so
    /// they are found by name and created with the constructor they have (the bill's ID, or the
    /// search's parameters).
    /// </summary>
    public static class BillShowHelper
    {
        /// <summary>主窗体，由主程序设置</summary>
        public static IPlugInContext context;

        private static readonly Dictionary<EnumReceiptType, string> billForms = new Dictionary<EnumReceiptType, string>
        {
            { EnumReceiptType.订单发货, "DeliverBillForm" },
            // A receipt confirmation shares its delivery bill's ID: it opens as that delivery bill.
            { EnumReceiptType.收货确认, "DeliverBillForm" },
            { EnumReceiptType.销售订单, "CancelBillForm" },
            { EnumReceiptType.报损出库, "StockLoseForm" },
            { EnumReceiptType.报溢入库, "StockSpillForm" },
            { EnumReceiptType.盘点单, "CountingBillForm" },
            { EnumReceiptType.销售退货, "SellReturnForm" },
            { EnumReceiptType.查看退货, "CancelBillForm" },
        };

        private static readonly Dictionary<EnumBillSearch, string> searchForms = new Dictionary<EnumBillSearch, string>
        {
            { EnumBillSearch.收货确认单查询, "SellAffirmBillSearchForm" },
            { EnumBillSearch.出入库单查询, "BillSearchForm" },
        };

        public static void ShowBill(EnumReceiptType billType, long billId)
        {
            Show(billForms, billType, billId);
        }

        public static void ShowBillSearch(EnumBillSearch searchType, object param)
        {
            Show(searchForms, searchType, param);
        }

        private static void Show<TKey>(Dictionary<TKey, string> forms, TKey key, object arg)
        {
            string formName;
            Form form = forms.TryGetValue(key, out formName) ? AddinFactory.TryCreateAddin<Form>(formName, arg) : null;
            if (form == null)
            {
                MessageService.ShowWarningOK("无法打开此类单据：" + key);
                return;
            }
            context.ShowMdiWindowEx(form);
        }
    }
}
