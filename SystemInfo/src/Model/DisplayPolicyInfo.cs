/*
 * Holds one display-policy record as a plain data object: an integer terminal number plus sixteen
 * text fields for who publishes, installs, pays for, checks and executes a programme, and when it
 * runs. Every property reads or writes only its own backing field, with no validation, conversion
 * or links between fields, so values come back exactly as they were set.
 */
namespace SystemInfo.Model
{
    public class DisplayPolicyInfo
    {
        //终端唯一编号
        private int _ObjectID;
        //发布端名称
        private string _FwcName;
        //发布组名称
        private string _GroupName;
        //所属线路名称
        private string _RouteName;
        //安装人员
        private string _PersonName;
        //客户名称
        private string _CustomerName;
        //客户地址
        private string _CustomerAddress;
        //联系人手机
        private string _LinkMobile;
        //客户负责人
        private string _ResponsableMan;
        //节目名称
        private string _Title;
        //广告费用
        private string _AwardMoney;
        //节目类型
        private string _DisplayMode;
        //开始时间
        private string _BeginTime;
        //结束时间
        private string _EndTime;
        //登记审核人
        private string _RegisterCheckMan;
        //执行人
        private string _ExecuteMan;
        //执行时间
        private string _ExecuteTime;
        /// <summary>
        /// The parameterless constructor sets nothing, so ObjectID starts at 0 and every string
        /// property starts as null until a caller assigns it.
        /// </summary>
        public DisplayPolicyInfo() { }
        /// <summary>
        /// A value of 0 here can mean either that nothing was assigned or that 0 was set
        /// explicitly, since the class does not tell the two apart.
        /// </summary>
        public int ObjectID
        {
            set { _ObjectID = value; }
            get { return _ObjectID; }
        }

        public string FwcName
        {
            set { _FwcName = value; }
            get { return _FwcName; }
        }

        public string GroupName
        {
            set { _GroupName = value; }
            get { return _GroupName; }
        }

        public string RouteName
        {
            set { _RouteName = value; }
            get { return _RouteName; }
        }
        public string PersonName
        {
            set { _PersonName = value; }
            get { return _PersonName; }
        }

        public string CustomerName
        {
            set { _CustomerName = value; }
            get { return _CustomerName; }
        }

        public string CustomerAddress
        {
            set { _CustomerAddress = value; }
            get { return _CustomerAddress; }
        }

        public string LinkMobile
        {
            set { _LinkMobile = value; }
            get { return _LinkMobile; }
        }

        public string ResponsableMan
        {
            set { _ResponsableMan = value; }
            get { return _ResponsableMan; }
        }
        

        public string Title
        {
            set { _Title = value; }
            get { return _Title; }
        }

        /// <summary>
        /// The fee is kept as free text, so whatever string is assigned, such as "1500.00" or an
        /// empty string, is returned unchanged, and no numeric parsing happens here.
        /// </summary>
        public string AwardMoney
        {
            set { _AwardMoney = value; }
            get { return _AwardMoney; }
        }

        public string DisplayMode
        {
            set { _DisplayMode = value; }
            get { return _DisplayMode; }
        }

        /// <summary>
        /// Begin and end times are plain strings that are never parsed, so their format and their
        /// order relative to EndTime depend only on what callers assign.
        /// </summary>
        public string BeginTime
        {
            set { _BeginTime = value; }
            get { return _BeginTime; }
        }

        public string EndTime
        {
            set { _EndTime = value; }
            get { return _EndTime; }
        }

        public string RegisterCheckMan
        {
            set { _RegisterCheckMan = value; }
            get { return _RegisterCheckMan; }
        }

        public string ExecuteMan
        {
            set { _ExecuteMan = value; }
            get { return _ExecuteMan; }
        }

        public string ExecuteTime
        {
            set { _ExecuteTime = value; }
            get { return _ExecuteTime; }
        }
    }
}
