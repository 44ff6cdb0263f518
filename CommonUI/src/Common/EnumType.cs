/*
 * Declares the enums that UI and data code use to name permission operations and targets, bill
 * kinds, bill states, system options and lookup modes. Each member maps to an integer, either
 * counted implicitly from zero or set explicitly. Many members carry a Description attribute,
 * whose text is what readers of that attribute get in place of the member name. Stored or
 * exchanged values depend on these numbers, so reordering members, or inserting one without an
 * explicit value, shifts every later number.
 */
using System.ComponentModel;

namespace CommonUI.Common
{
    /// <summary>
    /// 操作权限的类别
    /// </summary>
    public enum OperateType
    {
        /// <summary>
        /// Members here are numbered implicitly, so 全部 is 0, 增加 is 1 and 更改 is 7; Cancel's explicit
        /// 8 continues that count, and its Description text differs from its identifier.
        /// </summary>
        [Description("全部")]
        全部,
        [Description("增加")]
        增加,
        [Description("修改")]
        修改,
        [Description("删除")]
        删除,
        [Description("初始化")]
        初始化,
        [Description("审核")]
        审核,
        [Description("撤销审核")]
        撤销审核,
        [Description("更改")]
        更改,
        [Description("取消")]
        Cancel = 8,
        [Description("月结")]
        月结 = 9,
    }

    /// <summary>
    /// 操作权限的目标类别
    /// </summary>
    public enum OperateTargetType
    {
        /// <summary>
        /// All members are numbered implicitly from 0, ending with 经销商调拨出库单 at 31; adding a member
        /// anywhere but the end renumbers everything after it.
        /// </summary>
        [Description("全部")]
        全部,
        [Description("商品")]
        商品,
        [Description("往来单位")]
        往来单位,
        [Description("仓库")]
        仓库,
        [Description("进货订单")]
        进货订单,
        [Description("到货确认单")]
        到货确认单,
        [Description("进货入库单")]
        进货入库单,
        [Description("采购退货单")]
        采购退货单,
        [Description("销售订单")]
        销售订单,
        [Description("订单发货单")]
        订单发货单,
        [Description("收货确认单")]
        收货确认单,
        [Description("销售退货单")]
        销售退货单,
        [Description("库房报溢单")]
        库房报溢单,
        [Description("库房报损单")]
        库房报损单,
        [Description("库存调拨单")]
        库存调拨单,
        [Description("车销入库单")]
        车销入库单,
        [Description("库房盘点单")]
        库房盘点单,
        [Description("用户")]
        用户,
        [Description("角色")]
        角色,
        [Description("数据权限")]
        数据权限,
        [Description("系统设置")]
        系统设置,
        [Description("单据编码")]
        单据编码,
        [Description("数据字典")]
        数据字典,
        [Description("分类节点")]
        分类节点,
        [Description("月结")]
        月结,
        [Description("仓库初始化")]
        仓库初始化,
        [Description("车销调拨单")]
        车销调拨单,
        [Description("地理信息")]
        地理信息,
        [Description("商品单位转换信息")]
        商品单位转换信息,
        [Description("控制规则定义")]
        控制规则定义,
        [Description("经销商调拨入库单")]
        经销商调拨入库单,
        [Description("经销商调拨出库单")]
        经销商调拨出库单,
    }

    /// <summary>
    /// 单据类型
    /// </summary>
    public enum BillType
    {
        [Description("全部")]
        全部 = 0,
        /// <summary>
        /// Stock-in kinds run from 1 to 5, and each has an outgoing mirror at the same magnitude
        /// negated; for example, 调拨入库 is 2 and 调拨出库 is -2.
        /// </summary>
        [Description("报溢入库")]
        报溢入库 = 1,
        [Description("调拨入库")]
        调拨入库 = 2,
        [Description("盘点入库")]
        盘点入库 = 3,
        [Description("进货入库")]
        进货入库 = 4,
        [Description("销售退货")]
        销售退货 = 5,

        [Description("报损出库")]
        报损出库 = -1,
        [Description("调拨出库")]
        调拨出库 = -2,
        [Description("盘点出库")]
        盘点出库 = -3,
        [Description("销售出库")]
        销售出库 = -4,
        [Description("采购退货")]
        采购退货 = -5,

        /// <summary>
        /// Kinds the first set did not have. Stock in is positive and stock out negative as above;
        /// 库存盘点, 库存调价, 仓库调拨 and 报损报溢 move both ways or neither and take positive numbers.
        /// None (no bill kind) is 99.
        /// </summary>
        [Description("库存盘点")]
        库存盘点 = 6,
        [Description("初始化库存")]
        初始化库存 = 7,
        [Description("库存调价")]
        库存调价 = 8,
        [Description("仓库调拨")]
        仓库调拨 = 9,
        [Description("报损报溢")]
        报损报溢 = 10,
        [Description("代销领用")]
        代销领用 = -6,
        [Description("其它领用")]
        其它领用 = -7,
        [Description("内部领用")]
        内部领用 = -8,
        None = 99,
    }

    /// <summary>
    /// 出入库的类型
    /// </summary>
    public enum BillInOutType
    {
        /// <summary>
        /// No member is 0, so the default value of a BillInOutType field names neither 入库单 nor 出库单.
        /// </summary>
        入库单 = 1,
        出库单 = 2,
    }

    /// <summary>
    /// 商品查找类型
    /// </summary>
    public enum CommoditySelectType
    {
        [Description("所有商品")]
        所有商品 = 1,
        [Description("账面数量不为零")]
        账面数量不为零 = 2,
        [Description("选择商品")]
        选择商品 = 3
    }

    /// <summary>
    /// 单据引用关联的单据类型
    /// </summary>
    public enum BillRelateType
    {
        调拨单 = 1,
        盘点单 = 2,
        出入库单 = 3,
        订单发货 = 4,
        进货到货单 = 5,
        收货确认 = 6,
        经销商调拨入库单 = 7
    }

    /// <summary>
    /// 单据状态
    /// </summary>
    public enum BillStatusType
    {
        [Description("全部")]
        全部 = 0,
        [Description("编辑")]
        编辑 = 1,
        [Description("已审核")]
        已审核 = 2,
        [Description("已回调")]
        已回调 = 3,
        [Description("已取消")]
        已取消 = 4,
        [Description("已作废")]
        已作废 = 5,
        [Description("已提报")]
        已提报 = 6,
        /// <summary>
        /// The identifier toreplenish differs from its Description text, so code that shows the
        /// Description and code that uses the name see different words for status 7.
        /// </summary>
        [Description("待补录")]
        toreplenish = 7,
    }

    /// <summary>
    /// 单据核销状态类型
    /// </summary>
    public enum BillAffirmInStatus
    {
        全部 = 0,
        保存 = 1,
        已审核 = 2,
    }

    /// <summary>
    /// 基础数据结构类型
    /// </summary>
    public enum StructureType
    {
        Commodity = 0,
        Contact = 1
    }

    /// <summary>
    /// 往来单位类型
    /// </summary>
    public enum ContactUnitType
    {
        /// <summary>
        /// These values are sequential, not bit flags: a bitwise OR of Support (0) and Clent (1)
        /// gives 1, which is Clent, so SuprtAndClnt at 2 must be chosen explicitly.
        /// </summary>
        Support = 0,
        Clent = 1,
        SuprtAndClnt = 2
    }

    /// <summary>
    /// 单据创建方式
    /// </summary>
    public enum BillCreatedType
    {
        手工填写 = 1,
        后台生成 = 2
    }

    /// <summary>
    /// 库存盘点类型
    /// </summary>
    public enum BillCountType
    {
        数量盘点 = 1,
        批次盘点 = 2,
        /// <summary>
        /// Dynamic is labelled through its Description, while 数量盘点 and 批次盘点 have no Description.
        /// </summary>
        [Description("动态盘点")]
        Dynamic = 3
    }

    /// <summary>
    /// 选择往来单位类别
    /// </summary>
    public enum AuthorityType
    {
        [Description("仓库")]
        仓库 = 0,
        [Description("供应商")]
        供应商 = 1,
        [Description("客户")]
        客户 = 2,
        [Description("商品")]
        商品 = 3
    }

    /// <summary>
    /// 价格核算
    /// </summary>
    public enum ValuationType
    {
        /// <summary>
        /// As the only member and as 0, 移动平均法 is also the enum's default value.
        /// </summary>
        [Description("移动平均法")]
        移动平均法 = 0
    }

    /// <summary>
    /// 系统选项
    /// </summary>
    public enum SystemOptionType
    {
        [Description("单据预读方式")]
        单据预读方式 = 1,
        [Description("单据编码方式")]
        单据编码方式 = 2,
        [Description("月结时间")]
        月结时间 = 3,
        [Description("是否允许离线查询操作")]
        是否允许离线查询操作 = 4,
        [Description("单据缓存天数")]
        单据缓存天数 = 5,

        [Description("是否报警")]
        是否报警 = 6,
        [Description("商品编码方式")]
        商品编码方式 = 7,
        [Description("报警间隔时间")]
        报警间隔时间 = 8,
        /// <summary>
        /// CountingBillFilter at 9 is labelled by its Description rather than by a Chinese
        /// identifier like its neighbours.
        /// </summary>
        [Description("盘点单过滤条件")]
        CountingBillFilter = 9,
    }

    /// <summary>
    /// 关键字
    /// </summary>
    public enum KeyWord
    {
        /// <summary>
        /// These five members match SystemOptionType's first five in name and number, so a cast
        /// between the two enums keeps the meaning for 1 to 5; SystemOptionType's values 6 to 9
        /// have no member here.
        /// </summary>
        单据预读方式 = 1,
        单据编码方式 = 2,
        月结时间 = 3,
        是否允许离线查询操作 = 4,
        单据缓存天数 = 5,
    }

    /// <summary>
    /// 商品形态类型
    /// </summary>
    public enum CommodityShapeType
    {
        [Description("正常品")]
        正常品 = 0,
        [Description("促销品")]
        促销品 = 1,
    }

    /// <summary>
    /// 双击类别
    /// </summary>
    public enum QueryDoubleClickType
    {
        /// <summary>
        /// BindReceipt is 0, so an unassigned field of this type means BindReceipt, not None.
        /// </summary>
        BindReceipt = 0,
        OpenReceipt = 1,
        /// <summary>
        /// A double-click does nothing.
        /// </summary>
        None = 2,
    }

    /// <summary>
    /// 进退货类型
    /// </summary>
    public enum TiHuoType
    {
        [Description("已收货")]
        已收货 = 1,
        [Description("未收货")]
        未收货 = 2,
        /// <summary>
        /// 全部 is -1 rather than 0, and no member is 0, so the default value of this enum is
        /// unnamed.
        /// </summary>
        [Description("全部")]
        全部 = -1,
    }

    /// <summary>
    /// 全部 is 0 here as in OperateType and BillStatusType, whereas TiHuoType uses -1 for the same
    /// label, so the all value is not uniform across enums.
    /// </summary>
    public enum FranchiserType
    {
        [Description("全部")]
        全部 = 0,
        [Description("经销商")]
        经销商 = 1,
        [Description("配送商")]
        配送商 = 2
    }
}
