using System.Collections.Generic;
using System.Globalization;
using System.Text;
using CommonUI.Authorization;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using DBLibrary;
using FlexGUI.Common;

namespace BaseInfo.DAO
{
    /// <summary>
    /// 往来单位: saving and deleting units, and the keyword lookups of the unit pickers (over the
    /// cached units, as ContactUnitDAO gives them).
    /// </summary>
    public class ContactUnit
    {
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Adds the unit under the class node (ObjectID 0; the unit then takes its new ObjectID
        /// and ModifyDate) or saves it. Add gives the new ObjectID; edit gives the new ModifyDate,
        /// "-2" when someone else saved it since its ModifyDate, "-1" when it is gone.
        /// </summary>
        public static string SaveContactUnit(ContactUnitInfo info, StructureInfo structure)
        {
            if (info.ObjectID == 0 && structure != null && info.ClassID == 0)
            {
                info.ClassID = structure.ObjectID;
            }
            string values = string.Format(CultureInfo.InvariantCulture,
                "{0},{1},'{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}','{21}',{22},{23},'{24}','{25}','{26}',{27},'{28}','{29}','{30}',{31},'{32}','{33}','{34}','{35}',{36}",
                info.ClassID, (int)info.UnitType, EscapeSql(info.UName), EscapeSql(info.Code), EscapeSql(info.TaxNo), EscapeSql(info.Tel),
                EscapeSql(info.Fax), EscapeSql(info.WebAddr), EscapeSql(info.ZipCode), EscapeSql(info.Linkman1), EscapeSql(info.Linkman1Rank),
                EscapeSql(info.Linkman1Phone), EscapeSql(info.Linkman2), EscapeSql(info.Linkman2Rank), EscapeSql(info.Linkman2Phone),
                EscapeSql(info.Linkman3), EscapeSql(info.Linkman3Rank), EscapeSql(info.Linkman3Phone), EscapeSql(info.Legalrepresent),
                EscapeSql(info.Address), EscapeSql(info.Bank), EscapeSql(info.LineCode), info.Longitude, info.Latitude,
                EscapeSql(info.Description), EscapeSql(info.CustomerName), EscapeSql(info.ChannelName), info.adscriptionManID,
                EscapeSql(info.adscriptionMan), EscapeSql(info.LiscenseNO), EscapeSql(info.CustomerGrade), info.CountyID,
                EscapeSql(info.Street), EscapeSql(info.RouteCode), EscapeSql(info.KAUnitType), EscapeSql(info.KaSystem), info.ChannelId);
            StringBuilder strsql = new StringBuilder();
            if (info.ObjectID == 0)
            {
                strsql.AppendFormat("exec CRM_ContactUnit_ADD {0},{1},{2},{3}", values, AuthHelper.currentUser.ObjectID,
                    AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID);
            }
            else
            {
                strsql.AppendFormat("exec CRM_ContactUnit_Update {0},{1},'{2}',{3}", info.ObjectID, values,
                    info.ModifyDate.DateToString(), AuthHelper.currentUser.ObjectID);
            }
            string result = DatabaseHelper.ExecuteScalar(strsql.ToString()).TryToString();
            if (result.Length > 2 || result.TryToInt64() > 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.CotactUnitInfo);
            }
            if (info.ObjectID == 0 && result.TryToInt64() > 0)
            {
                // The added unit is the one the caller lists and may edit next.
                info.ObjectID = result.TryToInt64();
                info.ModifyDate = GetContactByObjectID(info.ObjectID).ModifyDate;
            }
            return result;
        }

        /// <summary>
        /// Deletes the units with the given IDs ("5,8,12"): 0 when done, -2 when one of them is
        /// used in a bill; then nothing is deleted.
        /// </summary>
        public static long ContactUnitDelete(string ids)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.AppendFormat("exec CRM_ContactUnit_Del '{0}'", EscapeSql(ids));
            long result = DatabaseHelper.ExecuteScalar(strsql.ToString()).TryToInt64();
            if (result == 0)
            {
                CacheHelper.ResetCacheTime(EnumCacheType.CotactUnitInfo);
            }
            return result;
        }

        public static ContactUnitInfo GetContactByObjectID(long ObjectID)
        {
            return ContactUnitDAO.GetContactByObjectID(ObjectID);
        }

        /// <summary>
        /// The units of a picker's kind (QueryMember, the ChName of ContactSelectService, as
        /// FrmContactCom lists them) whose name, full name or code holds the keyword.
        /// </summary>
        public static List<ContactUnitInfo> GetContactUnitByKeyword(string keyword, long UserID, string QueryMember)
        {
            return UnitsOf(QueryMember).FindAll(i => Holds(i, keyword));
        }

        /// <summary>
        /// As above, of the given KA unit type only.
        /// </summary>
        public static List<ContactUnitInfo> GetContactUnitByKeyword(string keyword, string kaUnitType, long UserID, string QueryMember)
        {
            return GetContactUnitByKeyword(keyword, UserID, QueryMember).FindAll(i => i.KAUnitType == kaUnitType);
        }

        /// <summary>
        /// The units that hold both the keyword and the word.
        /// </summary>
        public static List<ContactUnitInfo> GetContactUnitByKeywordAndWord(string keyword, string word, long UserID, string QueryMember)
        {
            return GetContactUnitByKeyword(keyword, UserID, QueryMember).FindAll(i => Holds(i, word));
        }

        public static List<ContactUnitInfo> GetContactUnitByKeywordAndWord(string keyword, string word, string kaUnitType, long UserID, string QueryMember)
        {
            return GetContactUnitByKeywordAndWord(keyword, word, UserID, QueryMember).FindAll(i => i.KAUnitType == kaUnitType);
        }

        /// <summary>
        /// The units filed under the given classes that hold the keyword, the word aside.
        /// </summary>
        public static List<ContactUnitInfo> GetContactForNotWord(string keyword, string word, long UserID, List<long> classids)
        {
            return CacheHelper.GetCacheList<ContactUnitInfo>().FindAll(i => classids.Contains(i.ClassID) && Holds(i, keyword));
        }

        private static bool Holds(ContactUnitInfo info, string text)
        {
            text = text ?? "";
            return (info.UName ?? "").Contains(text) || (info.CustomerName ?? "").Contains(text) || (info.Code ?? "").Contains(text);
        }

        /// <summary>
        /// 供应商: the 供货单位 class; 客户: 分销客户 for a direct seller, else 下游售点; 分销客户,
        /// 下游售点: that class; KA销售: the KA units of 下游售点; anything else: all units.
        /// </summary>
        private static List<ContactUnitInfo> UnitsOf(string QueryMember)
        {
            string className;
            switch (QueryMember)
            {
                case "供应商": className = "供货单位"; break;
                case "客户": className = AuthHelper.currentUser.FranchiserType == 0 ? "分销客户" : "下游售点"; break;
                case "分销客户":
                case "下游售点": className = QueryMember; break;
                case "KA销售": className = "下游售点"; break;
                default: return CacheHelper.GetCacheList<ContactUnitInfo>();
            }
            List<ContactUnitInfo> list = ContactUnitDAO.GetContactUnitByClassIDEx(ContactUnitDAO.GetContactUnitObjectID(className));
            return QueryMember == "KA销售" ? list.FindAll(i => i.KAUnitType == "1") : list;
        }
    }
}
