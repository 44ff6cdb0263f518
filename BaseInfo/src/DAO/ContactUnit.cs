using System.Collections.Generic;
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
            List<object> values = new List<object>
            {
                info.ClassID, (int)info.UnitType, info.UName, info.Code, info.TaxNo, info.Tel,
                info.Fax, info.WebAddr, info.ZipCode, info.Linkman1, info.Linkman1Rank,
                info.Linkman1Phone, info.Linkman2, info.Linkman2Rank, info.Linkman2Phone,
                info.Linkman3, info.Linkman3Rank, info.Linkman3Phone, info.Legalrepresent,
                info.Address, info.Bank, info.LineCode, info.Longitude, info.Latitude,
                info.Description, info.CustomerName, info.ChannelName, info.adscriptionManID,
                info.adscriptionMan, info.LiscenseNO, info.CustomerGrade, info.CountyID,
                info.Street, info.RouteCode, info.KAUnitType, info.KaSystem, info.ChannelId
            };
            string strsql;
            if (info.ObjectID == 0)
            {
                strsql = "exec CRM_ContactUnit_ADD";
                values.AddRange(new object[] { AuthHelper.currentUser.ObjectID,
                    AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID });
            }
            else
            {
                strsql = "exec CRM_ContactUnit_Update";
                values.Insert(0, info.ObjectID);
                values.AddRange(new object[] { info.ModifyDate.DateToString(), AuthHelper.currentUser.ObjectID });
            }
            string result = DatabaseHelper.ExecuteScalar(strsql, values.ToArray()).TryToString();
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
            long result = DatabaseHelper.ExecuteScalar("exec CRM_ContactUnit_Del", ids).TryToInt64();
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
