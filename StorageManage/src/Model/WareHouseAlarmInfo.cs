/*
 * A serializable data row for one stock alarm. Unlike the settlement rows, ProductTime and
 * GoBadDate have no initializer, so they start at DateTime.MinValue rather than Consts.NullDate.
 * CloseFlag and CloseStatus are separate settable properties; nothing here keeps them in step.
 */
using System;
using FlexGUI.Common;

namespace StorageManage.Model
{
    /// <summary>
    /// 库存报警：一条库存记录超出上下限的一次报警，及引起和关闭它的单据
    /// </summary>
    [Serializable]
    public class WareHouseAlarmInfo : DataCurrency
    {
        /// <summary>报警的库存记录</summary>
        public long WareHouseInventoryID { get; set; }
        /// <summary>引起报警的单据，0：由商品库存上下限的修改引起</summary>
        public long AlarmBillID { get; set; }
        /// <summary>关闭报警的单据，0：未关闭，或由库存上下限的修改关闭</summary>
        public long ReAlarmBillID { get; set; }
        /// <summary>仓库是否批次管理（1是）</summary>
        public int BatchFlag { get; set; }
        /// <summary>仓库是否效期管理（1是）</summary>
        public int QualityFlag { get; set; }
        /// <summary>已关闭</summary>
        public bool CloseFlag { get; set; }
        /// <summary>状态：报警 / 已关闭</summary>
        public string CloseStatus { get; set; }
        /// <summary>
        /// The batch of the alarmed stock record, read alongside BatchFlag.
        /// </summary>
        public string BatchNumber { get; set; }
        /// <summary>生产日期</summary>
        public DateTime ProductTime { get; set; }
        /// <summary>保质期</summary>
        public int QualityAss { get; set; }
        /// <summary>保质期单位</summary>
        public string Unit { get; set; }
        /// <summary>失效日期</summary>
        public DateTime GoBadDate { get; set; }
    }
}
