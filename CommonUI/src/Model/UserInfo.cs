/*
 * Holds one operator: the profile fields required by IUserInfo, the data gathered at sign-in, and
 * the lists of menu rights, data rights and the warehouses, suppliers, clients and commodities
 * those rights list. All six lists exist from construction, but each setter stores whatever it is
 * given, null included. DisplayName is computed from Name and UserName on every read.
 * GetUsersByKeyWord passes the keyword to the user DAO. Clone gives a copy whose data-right items
 * can be changed without touching this instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonInterface;
using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 操作员（登录用户）
    /// </summary>
    [Serializable]
    public class UserInfo : DataCurrency, IUserInfo
    {
        #region 声明
        /// <summary>
        /// String fields start null and are stored as given, without trimming.
        /// </summary>
        private long _UserID = 0;
        private string _UserName;
        private string _PassWord;
        private string _UserProv;
        private string _UserCity;
        private int _UserType = 0;
        private int _Flag = 0;
        private string _Name;
        private string _Sex;
        private string _MobilePhone;
        private string _HomeAddress;
        /// <summary>
        /// The Bitmap is held by reference, so the MemberwiseClone in Clone leaves the copy and
        /// this user sharing one Bitmap object.
        /// </summary>
        private Bitmap _Photo;
        private string _Birthday;
        private string _Description;
        private bool _IsAdministrator = false;

        private long _FranchiserID = 0;
        private long _AccountID = 0;
        private long _FranchiserType = 0;
        /// <summary>
        /// Also shared by reference between this user and any copy made by Clone.
        /// </summary>
        private FranchiserInfo _Franchiser;
        private int _IsSuperAdmin = 0;
        private string _MacAddressStr;
        private long _PCenterID = 0;
        /// <summary>
        /// Starts at Consts.NullDate until a value is assigned.
        /// </summary>
        private DateTime _CurrentSvcTime = Consts.NullDate;
        /// <summary>
        /// Environment.TickCount counts milliseconds since system start as an int and wraps past
        /// int.MaxValue, after about 24.9 days. For example, a login reading of 1000 and a later
        /// reading of 61000 give 60000 ms, which puts the server time one minute past
        /// CurrentSvcTime.
        /// </summary>
        private int _StartUpTimesWhenLogin = 0;

        /// <summary>
        /// Each list is created empty with the user, so a new instance can be iterated at once. The
        /// setters replace the list object itself rather than copying entries into it.
        /// </summary>
        private List<MenuPopedomInfo> _MenuPopedomList = new List<MenuPopedomInfo>();
        private List<DataPopedomInfo> _User_Re_DataAuthorityList = new List<DataPopedomInfo>();
        private List<WareHouseInfo> _WareHouseList = new List<WareHouseInfo>();
        private List<ContactUnitInfo> _SupplierList = new List<ContactUnitInfo>();
        private List<ContactUnitInfo> _ClientList = new List<ContactUnitInfo>();
        private List<CommodityInfo> _CommodityList = new List<CommodityInfo>();
        #endregion

        #region IUserInfo
        /// <summary>
        /// 用户名（登录名）
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            get { return _PassWord; }
            set { _PassWord = value; }
        }

        /// <summary>
        /// 省
        /// </summary>
        public string UserProv
        {
            get { return _UserProv; }
            set { _UserProv = value; }
        }

        /// <summary>
        /// 市
        /// </summary>
        public string UserCity
        {
            get { return _UserCity; }
            set { _UserCity = value; }
        }

        /// <summary>
        /// 用户类型
        /// </summary>
        public int UserType
        {
            get { return _UserType; }
            set { _UserType = value; }
        }

        /// <summary>
        /// 用户状态：0 未激活, 1 正常, 2 已被冻结
        /// </summary>
        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone
        {
            get { return _MobilePhone; }
            set { _MobilePhone = value; }
        }

        /// <summary>
        /// 家庭住址
        /// </summary>
        public string HomeAddress
        {
            get { return _HomeAddress; }
            set { _HomeAddress = value; }
        }

        /// <summary>
        /// 照片
        /// </summary>
        public Bitmap Photo
        {
            get { return _Photo; }
            set { _Photo = value; }
        }

        /// <summary>
        /// 生日（文本）
        /// </summary>
        public string Birthday
        {
            get { return _Birthday; }
            set { _Birthday = value; }
        }

        /// <summary>
        /// 备注；登录失败时带回错误提示
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 是否为管理员
        /// </summary>
        public bool IsAdministrator
        {
            get { return _IsAdministrator; }
            set { _IsAdministrator = value; }
        }
        #endregion

        #region 登录与权限
        /// <summary>
        /// 用户ID（登录视图中的 UserID 列；维护表没有此列时为 0）
        /// </summary>
        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// 所属经销商
        /// </summary>
        public long FranchiserID
        {
            get { return _FranchiserID; }
            set { _FranchiserID = value; }
        }

        /// <summary>
        /// 帐套
        /// </summary>
        public long AccountID
        {
            get { return _AccountID; }
            set { _AccountID = value; }
        }

        /// <summary>
        /// 经销商类型（登录视图的 ParentID，0 为销售商）
        /// </summary>
        public long FranchiserType
        {
            get { return _FranchiserType; }
            set { _FranchiserType = value; }
        }

        /// <summary>
        /// 登录时取得的经销商信息（数据服务地址、升级地址、版本）
        /// </summary>
        public FranchiserInfo Franchiser
        {
            get { return _Franchiser; }
            set { _Franchiser = value; }
        }

        /// <summary>
        /// 1 为超级管理员登录，0 为普通登录
        /// </summary>
        public int IsSuperAdmin
        {
            get { return _IsSuperAdmin; }
            set { _IsSuperAdmin = value; }
        }

        /// <summary>
        /// 绑定的 MAC 地址
        /// </summary>
        public string MacAddressStr
        {
            get { return _MacAddressStr; }
            set { _MacAddressStr = value; }
        }

        /// <summary>
        /// 数据所属的配送中心
        /// </summary>
        public long PCenterID
        {
            get { return _PCenterID; }
            set { _PCenterID = value; }
        }

        /// <summary>
        /// 登录时的服务器时间
        /// </summary>
        public DateTime CurrentSvcTime
        {
            get { return _CurrentSvcTime; }
            set { _CurrentSvcTime = value; }
        }

        /// <summary>
        /// 登录时的 Environment.TickCount，与 CurrentSvcTime 一起推算当前服务器时间
        /// </summary>
        public int StartUpTimesWhenLogin
        {
            get { return _StartUpTimesWhenLogin; }
            set { _StartUpTimesWhenLogin = value; }
        }

        /// <summary>
        /// 菜单权限（只有 GUID 的条目也算）
        /// </summary>
        public List<MenuPopedomInfo> MenuPopedomList
        {
            get { return _MenuPopedomList; }
            set { _MenuPopedomList = value; }
        }

        /// <summary>
        /// 数据权限。WareHouseDAO 通过反射按此名称读取。
        /// </summary>
        public List<DataPopedomInfo> User_Re_DataAuthorityList
        {
            get { return _User_Re_DataAuthorityList; }
            set { _User_Re_DataAuthorityList = value; }
        }

        /// <summary>
        /// 数据权限设置中列出的仓库
        /// </summary>
        public List<WareHouseInfo> WareHouseList
        {
            get { return _WareHouseList; }
            set { _WareHouseList = value; }
        }

        /// <summary>
        /// 数据权限设置中列出的供应商
        /// </summary>
        public List<ContactUnitInfo> SupplierList
        {
            get { return _SupplierList; }
            set { _SupplierList = value; }
        }

        /// <summary>
        /// 数据权限设置中列出的客户
        /// </summary>
        public List<ContactUnitInfo> ClientList
        {
            get { return _ClientList; }
            set { _ClientList = value; }
        }

        /// <summary>
        /// 数据权限设置中列出的商品
        /// </summary>
        public List<CommodityInfo> CommodityList
        {
            get { return _CommodityList; }
            set { _CommodityList = value; }
        }

        /// <summary>
        /// 显示名称：姓名，有登录名时后面加上“(登录名)”
        /// </summary>
        public string DisplayName
        {
            // Get-only and computed on every read, so it always follows the current Name and
            // UserName and is never stored.
            get
            {
                // IsNullOrEmpty treats null and "" alike as no login name. Name "Sales 1" with
                // UserName null gives "Sales 1", and with UserName "s1" gives "Sales 1(s1)". A
                // null Name formats as empty, so with UserName "s1" the result is "(s1)".
                if (string.IsNullOrEmpty(UserName)) return Name;
                return string.Format("{0}({1})", Name, UserName);
            }
        }
        #endregion

        /// <summary>
        /// 根据关键字（姓名或手机）查询操作员
        /// </summary>
        public static List<UserInfo> GetUsersByKeyWord(string keyword)
        {
            // Delegates entirely to the DAO, which decides how the keyword is matched and what is
            // returned.
            return DAO.UserInfoDAO.QueryUserByKeyword(keyword);
        }

        /// <summary>
        /// Returns a copy whose four data-right lists are new lists of copied items, so checking
        /// items in the copy leaves this user's lists unchanged. The other lists are new lists of
        /// the same items.
        /// </summary>
        public UserInfo Clone()
        {
            // MemberwiseClone copies every field's value, so numbers and strings are independent.
            // Reference fields such as Photo and Franchiser still point to the same objects as in
            // this user.
            UserInfo info = (UserInfo)this.MemberwiseClone();
            // Without these reassignments the copy would share the list objects themselves, and
            // adding or removing entries in one would change the other. A null list stays null.
            info._MenuPopedomList = _MenuPopedomList == null ? null : new List<MenuPopedomInfo>(_MenuPopedomList);
            info._User_Re_DataAuthorityList = _User_Re_DataAuthorityList == null ? null : new List<DataPopedomInfo>(_User_Re_DataAuthorityList);
            // ConvertAll builds a new list of the same length and order, holding one Clone(true)
            // result per item. What the true argument selects is decided by each item's own Clone.
            info._WareHouseList = _WareHouseList == null ? null : _WareHouseList.ConvertAll(i => i.Clone(true));
            info._SupplierList = _SupplierList == null ? null : _SupplierList.ConvertAll(i => i.Clone(true));
            info._ClientList = _ClientList == null ? null : _ClientList.ConvertAll(i => i.Clone(true));
            info._CommodityList = _CommodityList == null ? null : _CommodityList.ConvertAll(i => i.Clone(true));
            return info;
        }
    }
}
