/*
 * Holds one port arrival notice. It carries the notice text and container number, expected and
 * actual dates for arrival, pick-up, receiving and dispatch, and overdue days and charges. It also
 * holds piece counts, payment and status values, and the carrier that created the notice. Most
 * dates are nullable, so a step that has not happened yet can stay empty. The free-storage
 * deadline and the expected arrival date cannot be null, so code testing whether they are known
 * has to compare them with Consts.NullDate. No property checks its value or relates it to another.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 港口到港通知（放货预约）
    /// </summary>
    [Serializable]
    public class PortInfo : FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// Nullable dates stay null when the row's column is DBNull; the two plain dates start at
        /// Consts.NullDate.
        /// </summary>
        private string _Title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        private string _Info;
        /// <summary>
        /// 通知内容
        /// </summary>
        public string Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        private string _ContainerCode;
        /// <summary>
        /// 柜号
        /// </summary>
        public string ContainerCode
        {
            get { return _ContainerCode; }
            set { _ContainerCode = value; }
        }

        /// <summary>
        /// Null until set; HasValue tells whether an arrival date has been recorded.
        /// </summary>
        private DateTime? _ArrivalDate;
        /// <summary>
        /// 到港日期
        /// </summary>
        public DateTime? ArrivalDate
        {
            get { return _ArrivalDate; }
            set { _ArrivalDate = value; }
        }

        /// <summary>
        /// Because this is a plain DateTime, an unknown free-storage deadline is held as
        /// Consts.NullDate, never as null.
        /// </summary>
        private DateTime _FreeArrvialDate = FlexGUI.Common.Consts.NullDate;
        /// <summary>
        /// 免费堆存截止日期
        /// </summary>
        public DateTime FreeArrvialDate
        {
            get { return _FreeArrvialDate; }
            set { _FreeArrvialDate = value; }
        }

        /// <summary>
        /// Like _FreeArrvialDate, an unknown expected arrival is held as Consts.NullDate rather
        /// than null.
        /// </summary>
        private DateTime _WillArrivalDate = FlexGUI.Common.Consts.NullDate;
        /// <summary>
        /// 预计到港日期
        /// </summary>
        public DateTime WillArrivalDate
        {
            get { return _WillArrivalDate; }
            set { _WillArrivalDate = value; }
        }

        private DateTime? _WillDeliveryDate;
        /// <summary>
        /// 预计提货日期
        /// </summary>
        public DateTime? WillDeliveryDate
        {
            get { return _WillDeliveryDate; }
            set { _WillDeliveryDate = value; }
        }

        private DateTime? _ActualDeliveryDate;
        /// <summary>
        /// 实际提货日期
        /// </summary>
        public DateTime? ActualDeliveryDate
        {
            get { return _ActualDeliveryDate; }
            set { _ActualDeliveryDate = value; }
        }

        /// <summary>
        /// The start and end of the expected receiving window are stored separately. Nothing here
        /// checks that the start comes first or that both ends are set together.
        /// </summary>
        private DateTime? _WillDeliveryStartDate;
        /// <summary>
        /// 预计收货开始日期
        /// </summary>
        public DateTime? WillDeliveryStartDate
        {
            get { return _WillDeliveryStartDate; }
            set { _WillDeliveryStartDate = value; }
        }

        private DateTime? _WillDeliveryEndDate;
        /// <summary>
        /// 预计收货结束日期
        /// </summary>
        public DateTime? WillDeliveryEndDate
        {
            get { return _WillDeliveryEndDate; }
            set { _WillDeliveryEndDate = value; }
        }

        private DateTime? _WillSendDate;
        /// <summary>
        /// 预计发货日期
        /// </summary>
        public DateTime? WillSendDate
        {
            get { return _WillSendDate; }
            set { _WillSendDate = value; }
        }

        /// <summary>
        /// The dispatch window works the same way: its two ends are independent nullable values.
        /// </summary>
        private DateTime? _WillSendStartDate;
        /// <summary>
        /// 预计发货开始日期
        /// </summary>
        public DateTime? WillSendStartDate
        {
            get { return _WillSendStartDate; }
            set { _WillSendStartDate = value; }
        }

        private DateTime? _WillSendEndDate;
        /// <summary>
        /// 预计发货结束日期
        /// </summary>
        public DateTime? WillSendEndDate
        {
            get { return _WillSendEndDate; }
            set { _WillSendEndDate = value; }
        }

        /// <summary>
        /// Kept apart from ActualDeliveryDate, and either date can be set without the other.
        /// </summary>
        private DateTime? _ActuallSendDate;
        /// <summary>
        /// 实际收货日期
        /// </summary>
        public DateTime? ActuallSendDate
        {
            get { return _ActuallSendDate; }
            set { _ActuallSendDate = value; }
        }

        /// <summary>
        /// Overdue days and OverTimeMoney are stored independently. This class does not work out
        /// the charge from the days, so a caller that changes one must also update the other when
        /// the two are meant to agree.
        /// </summary>
        private int _OverTimeDays;
        /// <summary>
        /// 超期天数
        /// </summary>
        public int OverTimeDays
        {
            get { return _OverTimeDays; }
            set { _OverTimeDays = value; }
        }

        private decimal _OverTimeMoney;
        /// <summary>
        /// 超期费用
        /// </summary>
        public decimal OverTimeMoney
        {
            get { return _OverTimeMoney; }
            set { _OverTimeMoney = value; }
        }

        /// <summary>
        /// Status and Flag are plain integers that default to 0. Their meanings are set by the code
        /// that reads them.
        /// </summary>
        private int _Status;
        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private long _CreateManID;
        /// <summary>
        /// 创建人（承运商）ID
        /// </summary>
        public long CreateManID
        {
            get { return _CreateManID; }
            set { _CreateManID = value; }
        }

        private string _CreateManName;
        /// <summary>
        /// 创建人（承运商）名称
        /// </summary>
        public string CreateManName
        {
            get { return _CreateManName; }
            set { _CreateManName = value; }
        }

        private int _Flag;
        /// <summary>
        /// 标志
        /// </summary>
        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        private string _SendInform;
        /// <summary>
        /// 发货通知
        /// </summary>
        public string SendInform
        {
            get { return _SendInform; }
            set { _SendInform = value; }
        }

        /// <summary>
        /// Received and short piece counts are stored as given, and no total is kept here to check
        /// them against.
        /// </summary>
        private int _ActualNatualcounts;
        /// <summary>
        /// 实收件数
        /// </summary>
        public int ActualNatualcounts
        {
            get { return _ActualNatualcounts; }
            set { _ActualNatualcounts = value; }
        }

        private int _Lackcounts;
        /// <summary>
        /// 短少件数
        /// </summary>
        public int Lackcounts
        {
            get { return _Lackcounts; }
            set { _Lackcounts = value; }
        }

        /// <summary>
        /// Defaults to 0, so a new notice reads as unpaid until this is set to 1.
        /// </summary>
        private int _IfPay;
        /// <summary>
        /// 是否付款（1 是）
        /// </summary>
        public int IfPay
        {
            get { return _IfPay; }
            set { _IfPay = value; }
        }

        private string _FranchiserRemark;
        /// <summary>
        /// 经销商备注
        /// </summary>
        public string FranchiserRemark
        {
            get { return _FranchiserRemark; }
            set { _FranchiserRemark = value; }
        }

        private string _Startstation;
        /// <summary>
        /// 起运站
        /// </summary>
        public string Startstation
        {
            get { return _Startstation; }
            set { _Startstation = value; }
        }

        /// <summary>
        /// This is text only. Changing WillSendStartDate or WillSendEndDate does not update it, so
        /// whoever fills the object must keep it in step.
        /// </summary>
        private string _Ext1;
        /// <summary>
        /// 显示用：预计发货日期区间 yyyy-MM-dd~yyyy-MM-dd
        /// </summary>
        public string Ext1
        {
            get { return _Ext1; }
            set { _Ext1 = value; }
        }

        /// <summary>
        /// Likewise, this is not built from WillDeliveryStartDate and WillDeliveryEndDate and must
        /// be set separately.
        /// </summary>
        private string _Ext2;
        /// <summary>
        /// 显示用：预计收货日期区间 yyyy-MM-dd~yyyy-MM-dd
        /// </summary>
        public string Ext2
        {
            get { return _Ext2; }
            set { _Ext2 = value; }
        }

    }
}
