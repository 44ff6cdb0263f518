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
            // A frozen order (分销解冻查询, 订单解冻查询) opens as the sell order it holds back.
            { EnumReceiptType.经销商冻结单, "CancelBillForm" },
            { EnumReceiptType.报损出库, "StockLoseForm" },
            { EnumReceiptType.报溢入库, "StockSpillForm" },
            { EnumReceiptType.盘点单, "CountingBillForm" },
            { EnumReceiptType.销售退货, "SellReturnForm" },
            { EnumReceiptType.查看退货, "CancelBillForm" },
            { EnumReceiptType.销售出库, "SellBillForm" },
        };

        /// <summary>The in/out bills one form shows for both sides; it takes the side too (1 in, 2 out).</summary>
        private static readonly Dictionary<EnumReceiptType, string> sideForms = new Dictionary<EnumReceiptType, string>
        {
            { EnumReceiptType.盘点入库, "CountingForm" },
            { EnumReceiptType.盘点出库, "CountingForm" },
            { EnumReceiptType.调拨入库, "StorageSendURLForm" },
            { EnumReceiptType.调拨出库, "StorageSendURLForm" },
        };

        private static readonly Dictionary<EnumBillSearch, string> searchForms = new Dictionary<EnumBillSearch, string>
        {
            { EnumBillSearch.收货确认单查询, "SellAffirmBillSearchForm" },
            { EnumBillSearch.出入库单查询, "BillSearchForm" },
            { EnumBillSearch.调拨单查询, "AllotBillSearchForm" },
        };

        public static void ShowBill(EnumReceiptType billType, long billId)
        {
            if (sideForms.ContainsKey(billType))
                Show(sideForms, billType, billId, billType.ToString().EndsWith("出库") ? 2 : 1);
            else
                Show(billForms, billType, billId);
        }

        public static void ShowBillSearch(EnumBillSearch searchType, object param)
        {
            Show(searchForms, searchType, param);
        }

        private static void Show<TKey>(Dictionary<TKey, string> forms, TKey key, params object[] args)
        {
            string formName;
            Form form = forms.TryGetValue(key, out formName) ? AddinFactory.TryCreateAddin<Form>(formName, args) : null;
            if (form == null)
            {
                MessageService.ShowWarningOK("无法打开此类单据：" + key);
                return;
            }
            context.ShowMdiWindowEx(form);
        }
    }
}
