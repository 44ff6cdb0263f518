namespace CommonUI.Model
{
    /// <summary>
    /// 系统中的各种单据类型
    /// </summary>
    public enum EnumReceiptType
    {
        /// <summary>
        /// This numbering is separate from BillType. For example, 进货入库 is 6 here but 4 in BillType,
        /// so the two enums must not be cast into each other.
        /// Values from 21 on are bill types the first set did not have.
        /// </summary>
        调拨单=0,
        商品调价=1,
        盘点单=2,
        报溢入库=3,
        调拨入库=4,
        盘点入库=5,
        进货入库=6,
        销售退货=7,
        到货确认单 = 8,
        报损出库=9,
        调拨出库=10,
        盘点出库=11,
        销售出库=12,
        采购退货=13,
        销售订单=14,
        进货订单=15,
        订单发货=16,
        商品=17,
        收货确认=18,
        查看退货=19,
        库存调拨申请单 = 20,
        经销商冻结单 = 21,
        EnumReceiptTypeConsignmentPickBill = 22,
        EnumReceiptTypeReqPick = 23,
        EnumReceiptTypeInnerPickBill = 24,
        EnumReceiptTypeWasteReceipt = 25,
    }

    /// <summary>
    /// 查询类单据
    /// </summary>
    public enum EnumBillSearch
    {
        /// <summary>
        /// Values are explicit and start at 0, so a new search screen should be added at the end
        /// with the next free number.
        /// </summary>
        销售订单查询=0,
        销售订单明细查询=1,
        调拨单查询=2,
        盘点单查询=3,
        进货到货单查询=4,
        进货订单查询=5,
        订单发货单查询=6,
        收货确认单查询=7,
        出入库单查询=8,
    }
    /// <summary>
    /// 数据缓存类型
    /// </summary>
    public enum EnumCacheType
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid cache type.
        /// </summary>
        CommodityInfo=1,
        CotactUnitInfo=2,
        UserInfo=3,
        StructureInfo=4,
        SystemAreaInfo=5,
        SystemParmInfo=6,
        ConvertStandardInfo=7,
        WareHouseInfo=8,
        DataDictionary=9,
        RouteInfo=10,
        ChannelInfo=11
    }
}
