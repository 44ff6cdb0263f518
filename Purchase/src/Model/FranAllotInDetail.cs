using System;

namespace Purchase.Model
{
    /// <summary>
    /// 经销商调拨入库单的明细：a line of a transfer (StorageManage's AllotBillDetailInfo).
    /// </summary>
    [Serializable]
    public class FranAllotInDetail : StorageManage.Model.AllotBillDetailInfo
    {
    }
}
