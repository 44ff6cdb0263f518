/*
 * A serializable data holder with two settable strings, BillCode and BillType, on top of
 * DataCurrency; it has no logic.
 */
using System;
using FlexGUI.Common;

namespace StorageManage.Model
{
    /// <summary>
    /// 月结时间内未审核、使月结不能进行的单据
    /// </summary>
    [Serializable]
    public class MonthBillInfo : DataCurrency
    {
        public string BillCode { get; set; }
        /// <summary>单据类型：CommonUI.Model.EnumReceiptType 的成员名（报损出库、盘点单 ...），查看单据时按名打开</summary>
        public string BillType { get; set; }
    }
}
