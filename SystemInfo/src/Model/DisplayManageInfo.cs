/*
 * Two plain data holders carry the fields of a display registration record and a display policy
 * execution record. Each property only reads or writes its own private backing field, with no
 * validation, conversion or change notification, so whatever a caller assigns is returned
 * unchanged. The two classes share no state and need no particular call order. A new instance
 * holds null in every string field and 0 in its integer field until they are assigned.
 */
using System.Windows.Forms;
 
namespace SystemInfo.Model
{
    /// <summary>
    /// 陈列申请表-DisplayShopRegisterInfo
    /// </summary>
    public class DisplayShopRegisterInfo
    {
        #region Model
        /// <summary>
        /// This is the only non-string field. It stays 0 when never assigned, and a reader cannot
        /// tell that apart from an explicit 0.
        /// </summary>
        private int _objectid;
        private string _customername;
        /// <summary>
        /// The time is kept as text rather than a date type, so no format is enforced, and any
        /// parsing or comparison is left to whoever reads it.
        /// </summary>
        private string _registertime;    
        private string _pcroutename;
        private string _pcpersonname;
        private string _title;
        /// <summary>
        /// The day count is stored as a string, so a value such as "7" is never checked to be
        /// numeric, and null means it was never set.
        /// </summary>
        private string _displaydays;
        private string _demand;
        private string _awardtype;
        private string _displayplace;
        private string _displaymode;
        private string _displaycommoditys;
        /// <summary>
        /// The amount is text as well, so arithmetic needs a parse first. An empty or non-numeric
        /// value would fail at that parse, not when it is assigned here.
        /// </summary>
        private string _displaymoney;
        public int ObjectID
        {
            // The setter writes straight to the field, so any int, including a negative one, is
            // stored as given.
            set { _objectid = value; }
            get { return _objectid; }
        }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName
        {
            set { _customername = value; }
            get { return _customername; }
        }
        /// <summary>
        /// 登记时间
        /// </summary>
        public string RegisterTime
        {
            set { _registertime = value; }
            get { return _registertime; }
        }
        /// <summary>
        /// 所属线路
        /// </summary>
        public string PCRouteName
        {
            set { _pcroutename = value; }
            get { return _pcroutename; }
        }
        /// <summary>
        /// 所属人员
        /// </summary>
        public string PCPersonName
        {
            set { _pcpersonname = value; }
            get { return _pcpersonname; }
        }
        /// <summary>
        /// 活动标题
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// 陈列天数
        /// </summary>
        public string DisplayDays
        {
            set { _displaydays = value; }
            get { return _displaydays; }
        }
        /// <summary>
        /// 客户要求
        /// </summary>
        public string Demand
        {
            set { _demand = value; }
            get { return _demand; }
        }
        /// <summary>
        /// 赠送促销品选项
        /// </summary>
        public string AwardType
        {
            set { _awardtype = value; }
            get { return _awardtype; }
        }
        /// <summary>
        /// 陈列地点
        /// </summary>
        public string DisplayPlace
        {
            set { _displayplace = value; }
            get { return _displayplace; }
        }
        /// <summary>
        /// 陈列方式
        /// </summary>
        public string DisplayMode
        {
            set { _displaymode = value; }
            get { return _displaymode; }
        }
        /// <summary>
        /// 陈列商品
        /// </summary>
        public string DisplayCommoditys
        {
            set { _displaycommoditys = value; }
            get { return _displaycommoditys; }
        }
        /// <summary>
        /// 陈列金额
        /// </summary>
        public string DisplayMoney
        {
            set { _displaymoney = value; }
            get { return _displaymoney; }
        }
        #endregion Model
    }    
    /// <summary>
    /// 政策执行陈列管理表
    /// </summary>
    public class DisplayPolicyExecInfo
    {
        #region Model
        /// <summary>
        /// This follows the same pattern as the registration record: ObjectID is the only integer
        /// field and defaults to 0.
        /// </summary>
        private int _objectid;
        private string _title;
        /// <summary>
        /// The begin and end times are independent strings, and nothing checks that either is a
        /// valid time or that the end comes after the begin.
        /// </summary>
        private string _begintime;
        private string _endtime;
        private string _displaydays;
        private string _demand;
        private string _awardtype;//促销品类型
        /// <summary>
        /// Like DisplayMoney, the allotted amount is held as unparsed text.
        /// </summary>
        private string _allotmoney;
        public int ObjectID
        {
            set { _objectid = value; }
            get { return _objectid; }
        }
        /// <summary>
        /// 活动标题
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// 活动开始时间
        /// </summary>
        public string BeginTime
        {
            set { _begintime = value; }
            get { return _begintime; }
        }
        /// <summary>
        /// 活动结束时间
        /// </summary>
        public string EndTime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        /// <summary>
        /// 陈列天数
        /// </summary>
        public string DisplayDays
        {
            set { _displaydays = value; }
            get { return _displaydays; }
        }
        /// <summary>
        /// 客户要求
        /// </summary>
        public string Demand
        {
            set { _demand = value; }
            get { return _demand; }
        }
        /// <summary>
        /// 赠送促销品选项
        /// </summary>
        public string AwardType
        {
            set { _awardtype = value; }
            get { return _awardtype; }
        }
        /// <summary>
        /// 拨货金额
        /// </summary>
        public string AllotMoney
        {
            // Null is accepted here and read back as null.
            set { _allotmoney = value; }
            get { return _allotmoney; }
        }
        #endregion Model
    }
}
