using System;
using System.Collections.Generic;
using CommonUI.Common;
using FlexGUI.Common;

namespace StorageManage.Model
{
    /// <summary>
    /// 库存盘点单。The editors of CountingBillForm bind by name (TxtBillCode → BillCode,
    /// TxtDescription → Description, CboCountType → CountType, CboCountCom → CountCom ...).
    /// </summary>
    [Serializable]
    public class CountingBillInfo : DataCurrency
    {
        public string BillCode { get; set; }
        /// <summary>录单日期</summary>
        public DateTime BillDate { get; set; } = Consts.NullDate;
        /// <summary>盘点仓库</summary>
        public long WareHouseID { get; set; }
        /// <summary>盘点类型：数据字典 CountType 的名称（静态盘点、动态盘点）</summary>
        public string CountType { get; set; }
        /// <summary>盘点商品：数据字典 SelectType 的名称（所有商品、账面数量不为零、选择商品）</summary>
        public string CountCom { get; set; }
        public string Description { get; set; }
        /// <summary>制单人</summary>
        public long PrincipalID { get; set; }
        public string Principal { get; set; }
        public BillStatusType BillStatus { get; set; } = BillStatusType.编辑;
        public string Auditby { get; set; }
        public string AuditDate { get; set; }
        /// <summary>提报人</summary>
        public string ReportMan { get; set; }
        public string ReportDate { get; set; }
        public List<CountingBillDetailInfo> Detail { get; set; } = new List<CountingBillDetailInfo>();
    }
}
