/*
 * Holds one supplier or customer record as plain properties over private fields, built on
 * DataCurrency, which supplies the ObjectID and audit fields. Clone copies every property and
 * those audit fields into a new instance, so a form can edit a copy and leave the original
 * untouched.
 */
using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 往来单位（供应商、客户）
    /// </summary>
    [Serializable]
    public class ContactUnitInfo : FlexGUI.Common.DataCurrency
    {
        #region 声明
        /// <summary>
        /// The setters store values as given. Text fields start null, numbers at 0, and the
        /// unit type at Support until set.
        /// </summary>
        private long _classID;
        /// <summary>
        /// 往来单位分类ID
        /// </summary>
        public long ClassID { get { return _classID; } set { _classID = value; } }

        /// <summary>
        /// UnitType is an enum field, and the setter does not check that the value is a defined
        /// member.
        /// </summary>
        private ContactUnitType _unitType;
        /// <summary>
        /// 单位类型
        /// </summary>
        public ContactUnitType UnitType { get { return _unitType; } set { _unitType = value; } }

        /// <summary>
        /// UName is stored untrimmed and unchecked, exactly as the loader or form sets it.
        /// </summary>
        private string _uName;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UName { get { return _uName; } set { _uName = value; } }

        /// <summary>
        /// Nothing in this class keeps Code unique across records.
        /// </summary>
        private string _code;
        /// <summary>
        /// 单位编码
        /// </summary>
        public string Code { get { return _code; } set { _code = value; } }

        /// <summary>
        /// TaxNo is kept as text, so leading zeros and letters in the number survive.
        /// </summary>
        private string _taxNo;
        /// <summary>
        /// 税号
        /// </summary>
        public string TaxNo { get { return _taxNo; } set { _taxNo = value; } }

        /// <summary>
        /// Tel is text, so dashes, spaces and extensions are kept as entered.
        /// </summary>
        private string _tel;
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get { return _tel; } set { _tel = value; } }

        /// <summary>
        /// Fax is text in the same way as Tel, so its formatting is kept.
        /// </summary>
        private string _fax;
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get { return _fax; } set { _fax = value; } }

        /// <summary>
        /// WebAddr is stored as a plain string, and the setter checks no format.
        /// </summary>
        private string _webAddr;
        /// <summary>
        /// 网址
        /// </summary>
        public string WebAddr { get { return _webAddr; } set { _webAddr = value; } }

        /// <summary>
        /// ZipCode is text, so a code such as "010020" keeps its leading zero instead of becoming
        /// 10020.
        /// </summary>
        private string _zipCode;
        /// <summary>
        /// 邮编
        /// </summary>
        public string ZipCode { get { return _zipCode; } set { _zipCode = value; } }

        /// <summary>
        /// There are three independent contact slots, each with a name, a rank and a phone, and no
        /// order is enforced between them. Slot 2 may be filled while slot 1 is empty.
        /// </summary>
        private string _linkman1;
        /// <summary>
        /// 联系人1
        /// </summary>
        public string Linkman1 { get { return _linkman1; } set { _linkman1 = value; } }

        /// <summary>
        /// Rank belongs to slot 1 only, and it is not tied to the name by any check.
        /// </summary>
        private string _linkman1Rank;
        /// <summary>
        /// 联系人1职务
        /// </summary>
        public string Linkman1Rank { get { return _linkman1Rank; } set { _linkman1Rank = value; } }

        private string _linkman1Phone;
        /// <summary>
        /// 联系人1电话
        /// </summary>
        public string Linkman1Phone { get { return _linkman1Phone; } set { _linkman1Phone = value; } }

        /// <summary>
        /// Slot 2 is separate from slot 1, and filling it does not require slot 1.
        /// </summary>
        private string _linkman2;
        /// <summary>
        /// 联系人2
        /// </summary>
        public string Linkman2 { get { return _linkman2; } set { _linkman2 = value; } }

        private string _linkman2Rank;
        /// <summary>
        /// 联系人2职务
        /// </summary>
        public string Linkman2Rank { get { return _linkman2Rank; } set { _linkman2Rank = value; } }

        private string _linkman2Phone;
        /// <summary>
        /// 联系人2电话
        /// </summary>
        public string Linkman2Phone { get { return _linkman2Phone; } set { _linkman2Phone = value; } }

        /// <summary>
        /// Slot 3 is the last contact slot, and there is no list form of these contacts.
        /// </summary>
        private string _linkman3;
        /// <summary>
        /// 联系人3
        /// </summary>
        public string Linkman3 { get { return _linkman3; } set { _linkman3 = value; } }

        private string _linkman3Rank;
        /// <summary>
        /// 联系人3职务
        /// </summary>
        public string Linkman3Rank { get { return _linkman3Rank; } set { _linkman3Rank = value; } }

        private string _linkman3Phone;
        /// <summary>
        /// 联系人3电话
        /// </summary>
        public string Linkman3Phone { get { return _linkman3Phone; } set { _linkman3Phone = value; } }

        /// <summary>
        /// Legalrepresent is a free-text name field.
        /// </summary>
        private string _legalrepresent;
        /// <summary>
        /// 法人代表
        /// </summary>
        public string Legalrepresent { get { return _legalrepresent; } set { _legalrepresent = value; } }

        /// <summary>
        /// Address is free text and is not built from the province, city, county and street fields
        /// below. Those fields are stored separately and can disagree with it.
        /// </summary>
        private string _address;
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get { return _address; } set { _address = value; } }

        /// <summary>
        /// Bank is stored as text only; no account number field exists beside it.
        /// </summary>
        private string _bank;
        /// <summary>
        /// 开户银行
        /// </summary>
        public string Bank { get { return _bank; } set { _bank = value; } }

        /// <summary>
        /// LineCode and RouteCode further down are separate fields. Neither one is derived from the
        /// other, and Clone copies both.
        /// </summary>
        private string _lineCode;
        /// <summary>
        /// 线路编码
        /// </summary>
        public string LineCode { get { return _lineCode; } set { _lineCode = value; } }

        /// <summary>
        /// Decimal keeps coordinates exactly as set, so 116.397128 stays 116.397128 with no binary
        /// rounding. No range check is made on the value.
        /// </summary>
        private decimal _longitude;
        /// <summary>
        /// 经度
        /// </summary>
        public decimal Longitude { get { return _longitude; } set { _longitude = value; } }

        /// <summary>
        /// Latitude works like Longitude: it is decimal, unchecked, and independent of the address
        /// text.
        /// </summary>
        private decimal _latitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public decimal Latitude { get { return _latitude; } set { _latitude = value; } }

        private string _description;
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get { return _description; } set { _description = value; } }

        /// <summary>
        /// PCenterID holds the distribution center's ID as a bare number, with no name stored
        /// beside it.
        /// </summary>
        private long _pCenterID;
        /// <summary>
        /// 数据所属的配送中心
        /// </summary>
        public long PCenterID { get { return _pCenterID; } set { _pCenterID = value; } }

        /// <summary>
        /// CustomerName is a separate field from UName, and setting one does not update the other.
        /// </summary>
        private string _customerName;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get { return _customerName; } set { _customerName = value; } }

        /// <summary>
        /// ChannelName is paired with ChannelId further down, and the two are not kept in step.
        /// </summary>
        private string _channelName;
        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get { return _channelName; } set { _channelName = value; } }

        /// <summary>
        /// The salesman's ID and display name are separate fields, so changing adscriptionManID
        /// leaves adscriptionMan as it was.
        /// </summary>
        private long _adscriptionManID;
        /// <summary>
        /// 业务员ID
        /// </summary>
        public long adscriptionManID { get { return _adscriptionManID; } set { _adscriptionManID = value; } }

        private string _adscriptionMan;
        /// <summary>
        /// 业务员
        /// </summary>
        public string adscriptionMan { get { return _adscriptionMan; } set { _adscriptionMan = value; } }

        /// <summary>
        /// FranchiserName is not tied to PFranchiserID or to any franchiser ID.
        /// </summary>
        private string _franchiserName;
        /// <summary>
        /// 经销商名称
        /// </summary>
        public string FranchiserName { get { return _franchiserName; } set { _franchiserName = value; } }

        /// <summary>
        /// PFranchiserID holds the parent franchiser's ID only, with no name stored beside it.
        /// </summary>
        private long _pFranchiserID;
        /// <summary>
        /// 上级经销商ID
        /// </summary>
        public long PFranchiserID { get { return _pFranchiserID; } set { _pFranchiserID = value; } }

        /// <summary>
        /// LiscenseNO is text, so letters and leading zeros in the licence number are kept.
        /// </summary>
        private string _liscenseNO;
        /// <summary>
        /// 营业执照号
        /// </summary>
        public string LiscenseNO { get { return _liscenseNO; } set { _liscenseNO = value; } }

        /// <summary>
        /// CustomerGrade is free text rather than an enum, so any string is accepted.
        /// </summary>
        private string _customerGrade;
        /// <summary>
        /// 客户等级
        /// </summary>
        public string CustomerGrade { get { return _customerGrade; } set { _customerGrade = value; } }

        /// <summary>
        /// Each address level (province, city, county) has an ID and a name stored independently.
        /// Nothing checks that the city belongs to the province.
        /// </summary>
        private long _proviceID;
        /// <summary>
        /// 省ID
        /// </summary>
        public long ProviceID { get { return _proviceID; } set { _proviceID = value; } }

        private string _proviceName;
        /// <summary>
        /// 省
        /// </summary>
        public string ProviceName { get { return _proviceName; } set { _proviceName = value; } }

        /// <summary>
        /// CityID and CityName are a pair maintained by the caller.
        /// </summary>
        private long _cityID;
        /// <summary>
        /// 市ID
        /// </summary>
        public long CityID { get { return _cityID; } set { _cityID = value; } }

        private string _cityName;
        /// <summary>
        /// 市
        /// </summary>
        public string CityName { get { return _cityName; } set { _cityName = value; } }

        /// <summary>
        /// CountyID and CountyName are a pair maintained by the caller.
        /// </summary>
        private long _countyID;
        /// <summary>
        /// 区县ID
        /// </summary>
        public long CountyID { get { return _countyID; } set { _countyID = value; } }

        private string _countyName;
        /// <summary>
        /// 区县
        /// </summary>
        public string CountyName { get { return _countyName; } set { _countyName = value; } }

        /// <summary>
        /// Street has only a name, with no ID.
        /// </summary>
        private string _street;
        /// <summary>
        /// 街道
        /// </summary>
        public string Street { get { return _street; } set { _street = value; } }

        /// <summary>
        /// RouteCode is distinct from LineCode above, and both are kept as given.
        /// </summary>
        private string _routeCode;
        /// <summary>
        /// 线路编码
        /// </summary>
        public string RouteCode { get { return _routeCode; } set { _routeCode = value; } }

        /// <summary>
        /// The KA unit type is held as a code plus a display name, both strings, and nothing here
        /// keeps them consistent.
        /// </summary>
        private string _kAUnitType;
        /// <summary>
        /// KA单位类型
        /// </summary>
        public string KAUnitType { get { return _kAUnitType; } set { _kAUnitType = value; } }

        private string _kAUnitTypeName;
        /// <summary>
        /// KA单位类型名称
        /// </summary>
        public string KAUnitTypeName { get { return _kAUnitTypeName; } set { _kAUnitTypeName = value; } }

        /// <summary>
        /// The KA system is held as a code plus a name, the same way as the KA unit type.
        /// </summary>
        private string _kaSystem;
        /// <summary>
        /// KA系统
        /// </summary>
        public string KaSystem { get { return _kaSystem; } set { _kaSystem = value; } }

        private string _kaSystemName;
        /// <summary>
        /// KA系统名称
        /// </summary>
        public string KaSystemName { get { return _kaSystemName; } set { _kaSystemName = value; } }

        /// <summary>
        /// ChannelId is numeric while ChannelName is text, and updating either leaves the other
        /// unchanged.
        /// </summary>
        private long _channelId;
        /// <summary>
        /// 渠道ID
        /// </summary>
        public long ChannelId { get { return _channelId; } set { _channelId = value; } }

        /// <summary>
        /// DataAuthID is the ID of a data-authority record, separate from this unit's ObjectID.
        /// </summary>
        private long _dataAuthID;
        /// <summary>
        /// 数据权限记录的ID（数据权限设置中使用）
        /// </summary>
        public long DataAuthID { get { return _dataAuthID; } set { _dataAuthID = value; } }

        /// <summary>
        /// Check holds a list selection state on the record itself, and Clone copies it with the
        /// rest.
        /// </summary>
        private bool _check;
        /// <summary>
        /// 选择框
        /// </summary>
        public bool Check { get { return _check; } set { _check = value; } }

        /// <summary>
        /// Setting Check does not touch CheckChanged, so whoever toggles Check must also set this
        /// flag.
        /// </summary>
        private bool _checkChanged;
        /// <summary>
        /// 选择框状态是否已经改变
        /// </summary>
        public bool CheckChanged { get { return _checkChanged; } set { _checkChanged = value; } }

        #endregion

        /// <summary>
        /// Returns a new record with every property above and the audit fields copied, ObjectID
        /// included. ValueDict and Tag are not copied.
        /// </summary>
        public ContactUnitInfo Clone(bool b)
        {
            // The object initializer sets the copy through each property setter. Every copied
            // member is a string, number, bool or enum, so later edits to the copy never reach the
            // original. The copy keeps the same ObjectID, which makes it stand for the same
            // record.
            return new ContactUnitInfo()
            {
                ObjectID = this.ObjectID,
                CreateUserID = this.CreateUserID,
                CreateDate = this.CreateDate,
                ModifyUserID = this.ModifyUserID,
                ModifyDate = this.ModifyDate,
                ClassID = this.ClassID,
                UnitType = this.UnitType,
                UName = this.UName,
                Code = this.Code,
                TaxNo = this.TaxNo,
                Tel = this.Tel,
                Fax = this.Fax,
                WebAddr = this.WebAddr,
                ZipCode = this.ZipCode,
                Linkman1 = this.Linkman1,
                Linkman1Rank = this.Linkman1Rank,
                Linkman1Phone = this.Linkman1Phone,
                Linkman2 = this.Linkman2,
                Linkman2Rank = this.Linkman2Rank,
                Linkman2Phone = this.Linkman2Phone,
                Linkman3 = this.Linkman3,
                Linkman3Rank = this.Linkman3Rank,
                Linkman3Phone = this.Linkman3Phone,
                Legalrepresent = this.Legalrepresent,
                Address = this.Address,
                Bank = this.Bank,
                LineCode = this.LineCode,
                Longitude = this.Longitude,
                Latitude = this.Latitude,
                Description = this.Description,
                PCenterID = this.PCenterID,
                CustomerName = this.CustomerName,
                ChannelName = this.ChannelName,
                adscriptionManID = this.adscriptionManID,
                adscriptionMan = this.adscriptionMan,
                FranchiserName = this.FranchiserName,
                PFranchiserID = this.PFranchiserID,
                LiscenseNO = this.LiscenseNO,
                CustomerGrade = this.CustomerGrade,
                ProviceID = this.ProviceID,
                ProviceName = this.ProviceName,
                CityID = this.CityID,
                CityName = this.CityName,
                CountyID = this.CountyID,
                CountyName = this.CountyName,
                Street = this.Street,
                RouteCode = this.RouteCode,
                KAUnitType = this.KAUnitType,
                KAUnitTypeName = this.KAUnitTypeName,
                KaSystem = this.KaSystem,
                KaSystemName = this.KaSystemName,
                ChannelId = this.ChannelId,
                DataAuthID = this.DataAuthID,
                Check = this.Check,
                CheckChanged = this.CheckChanged
            };
        }
    }
}
