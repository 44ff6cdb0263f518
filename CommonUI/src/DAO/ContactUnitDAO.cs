/*
 * Reads contact units and administrative areas for the UI, either from lists held by CacheHelper
 * or from stored procedures run through DBLibrary.DatabaseHelper. Database rows are turned into
 * model objects by the two Build methods, which copy only the columns whose text is non-empty.
 * Class-based contact lookup walks the cached structure list recursively to collect a class and
 * all of its descendant contact classes, then filters the cached contact units by those IDs. The
 * area query methods all go through GetAllSystemAreaInfo, so each returns an empty list instead of
 * failing when no area list is cached. Calls that reach the database pass
 * AuthHelper.currentUser.ObjectID, so a current user must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonUI.Model;
using CommonUI.Common;
using CommonUI.Helper;
using CommonInterface;
using CommonUI.Authorization;

namespace CommonUI.DAO
{
    /// <summary>
    /// Stateless: every public member is static and works only on its arguments, the shared caches
    /// and the current user.
    /// </summary>
    public class ContactUnitDAO
    {
        /// <summary>
        /// Maps one result row onto a new ContactUnitInfo. The row must contain every column named
        /// below, because the DataRow string indexer throws ArgumentException for an unknown
        /// column; a column that is present but DBNull converts to "" and leaves the property at
        /// its default.
        /// </summary>
        public static ContactUnitInfo BuildContactUnit(System.Data.DataRow row)
        {
            ContactUnitInfo contact = new ContactUnitInfo();
            // Each column follows the same pattern: skip empty text, so a NULL column never
            // reaches a converter or overwrites the default value.
            if (row["ObjectID"].ToString() != "")
            {
                contact.ObjectID =  FlexGUI.Common.SysConvert.TryToInt32(row["ObjectID"].ToString());
            }
            if (row["ClassID"].ToString() != "")
            {
                contact.ClassID = FlexGUI.Common.SysConvert.TryToInt64(row["ClassID"].ToString());
            }
            if (row["UnitType"].ToString() != "")
            {
                // Enum.Parse accepts either a member name or its numeric text, for example "1";
                // any other text throws, so a bad UnitType value aborts the whole row.
                contact.UnitType = (CommonUI.Common.ContactUnitType)Enum.Parse(typeof(CommonUI.Common.ContactUnitType), (row["UnitType"].ToString()));
            }
            if (row["UName"].ToString() != "")
            {
                contact.UName = row["UName"].ToString();
            }
            if (row["Code"].ToString() != "")
            {
                contact.Code = row["Code"].ToString();
            }
            if (row["TaxNo"].ToString() != "")
            {
                contact.TaxNo = row["TaxNo"].ToString();
            }
            if (row["Tel"].ToString() != "")
            {
                contact.Tel = row["Tel"].ToString();
            }
            if (row["Fax"].ToString() != "")
            {
                contact.Fax = row["Fax"].ToString();
            }
            if (row["WebAddr"].ToString() != "")
            {
                contact.WebAddr = row["WebAddr"].ToString();
            }
            if (row["ZipCode"].ToString() != "")
            {
                contact.ZipCode = row["ZipCode"].ToString();
            }
            if (row["Linkman1"].ToString() != "")
            {
                contact.Linkman1 = row["Linkman1"].ToString();
            }
            if (row["Linkman1Rank"].ToString() != "")
            {
                contact.Linkman1Rank = row["Linkman1Rank"].ToString();
            }
            if (row["Linkman1Phone"].ToString() != "")
            {
                contact.Linkman1Phone = row["Linkman1Phone"].ToString();
            }
            if (row["Linkman2"].ToString() != "")
            {
                contact.Linkman2 = row["Linkman2"].ToString();
            }
            if (row["Linkman2Rank"].ToString() != "")
            {
                contact.Linkman2Rank = row["Linkman2Rank"].ToString();
            }
            if (row["Linkman2Phone"].ToString() != "")
            {
                contact.Linkman2Phone = row["Linkman2Phone"].ToString();
            }
            if (row["Linkman3"].ToString() != "")
            {
                contact.Linkman3 = row["Linkman3"].ToString();
            }
            if (row["Linkman3Rank"].ToString() != "")
            {
                contact.Linkman3Rank = row["Linkman3Rank"].ToString();
            }
            if (row["Linkman3Phone"].ToString() != "")
            {
                contact.Linkman3Phone = row["Linkman3Phone"].ToString();
            }
            if (row["Legalrepresent"].ToString() != "")
            {
                contact.Legalrepresent = row["Legalrepresent"].ToString();
            }
            if (row["Address"].ToString() != "")
            {
                contact.Address = row["Address"].ToString();
            }
            if (row["Bank"].ToString() != "")
            {
                contact.Bank = row["Bank"].ToString();
            }
            if (row["LineCode"].ToString() != "")
            {
                contact.LineCode = row["LineCode"].ToString();
            }
            if (row["Longitude"].ToString() != "")
            {
                // Longitude and Latitude go through the decimal converter, while the plain text
                // columns around them are copied as-is.
                contact.Longitude = FlexGUI.Common.SysConvert.TryToDecimal(row["Longitude"].ToString());
            }
            if (row["Latitude"].ToString() != "")
            {
                contact.Latitude = FlexGUI.Common.SysConvert.TryToDecimal(row["Latitude"].ToString());
            }
            if (row["Description"].ToString() != "")
            {
                contact.Description = row["Description"].ToString();
            }
            if (row["PCenterID"].ToString() != "")
            {
                contact.PCenterID = FlexGUI.Common.SysConvert.TryToInt32(row["PCenterID"].ToString());
            }
            if (row["CreateUserID"].ToString() != "")
            {
                contact.CreateUserID = FlexGUI.Common.SysConvert.TryToInt64(row["CreateUserID"].ToString());
            }
            if (row["CreateDate"].ToString() != "")
            {
                contact.CreateDate = FlexGUI.Common.SysConvert.TryToDateTime(row["CreateDate"].ToString());
            }
            if (row["ModifyUserID"].ToString() != "")
            {
                contact.ModifyUserID = FlexGUI.Common.SysConvert.TryToInt64(row["ModifyUserID"].ToString());
            }
            if (row["ModifyDate"].ToString() != "")
            {
                contact.ModifyDate = FlexGUI.Common.SysConvert.TryToDateTime(row["ModifyDate"].ToString());
            }
            if (row["CustomerName"].ToString() != "")
            {
                contact.CustomerName = row["CustomerName"].ToString();
            }
            if (row["ChannelName"].ToString() != "")
            {
                contact.ChannelName = row["ChannelName"].ToString();
            }
            if (row["adscriptionManID"].ToString() != "")
            {
                contact.adscriptionManID = FlexGUI.Common.SysConvert.TryToInt64(row["adscriptionManID"].ToString());
            }
            if (row["adscriptionMan"].ToString() != "")
            {
                contact.adscriptionMan = FlexGUI.Common.SysConvert.TryToString(row["adscriptionMan"].ToString());
            }
            if (row["FranchiserName"].ToString() != "")
            {
                contact.FranchiserName = row["FranchiserName"].ToString();
            }
            if (row["PFranchiserID"].ToString() != "")
            {
                contact.PFranchiserID = FlexGUI.Common.SysConvert.TryToInt64( row["PFranchiserID"].ToString());
            }
            if (row["LiscenseNO"].ToString() != "")
            {
                contact.LiscenseNO = row["LiscenseNO"].ToString();
            }
            if (row["CustomerGrade"].ToString() != "")
            {
                contact.CustomerGrade = row["CustomerGrade"].ToString();
            }
            if (row["CountyID"].ToString() != "")
            {
                contact.CountyID = FlexGUI.Common.SysConvert.TryToInt64(row["CountyID"].ToString());
            }
            if (row["Street"].ToString() != "")
            {
                contact.Street = row["Street"].ToString();
            }
            if (row["RouteCode"].ToString() != "")
            {
                contact.RouteCode = row["RouteCode"].ToString();
            }
            if (row["KAUnitType"].ToString() != "")
            {
                contact.KAUnitType = row["KAUnitType"].ToString();
            }
            if (row["KAUnitTypeName"].ToString() != "")
            {
                contact.KAUnitTypeName = row["KAUnitTypeName"].ToString();
            }
            if (row["KaSystem"].ToString() != "")
            {
                contact.KaSystem = row["KaSystem"].ToString();
            }
            if (row["KaSystemName"].ToString() != "")
            {
                contact.KaSystemName = row["KaSystemName"].ToString();
            }
            if (row["ChannelId"].ToString() != "")
            {
                contact.ChannelId = FlexGUI.Common.SysConvert.TryToInt64(row["ChannelId"].ToString());
            }


            // Properties whose column was empty keep whatever ContactUnitInfo sets by default.
            return contact;
        }

        /// <summary>
        /// Looks up a structure ID by name through a stored procedure, scoped by the current user's
        /// ObjectID.
        /// </summary>
        public static long GetContactUnitObjectID(string UName)
        {
            StringBuilder sb = new StringBuilder();
            // Single quotes in the name are doubled so the name stays one quoted literal, for
            // example O'Neil becomes 'O''Neil'; a null name is sent as an empty string.
            sb.AppendFormat("exec CRMpGet_StructureIDByName '{0}',{1}", (UName ?? "").Replace("'", "''"), AuthHelper.currentUser.ObjectID);
            // long.Parse throws if the scalar's text is not an integer, so a name with no match
            // fails here instead of returning a sentinel value.
            return long.Parse(DBLibrary.DatabaseHelper.ExecuteScalar(sb.ToString()).ToString());

        }

        /// <summary>
        /// Delegates to GetContactUnitByClassIDEx with only the class ID, so the result comes
        /// entirely from the caches.
        /// </summary>
        public static List<ContactUnitInfo> GetContactUnitByClassID(long ClassID,long UserID,IUserInfo currentUser)
        {
            return GetContactUnitByClassIDEx(ClassID);
        }

        /// <summary>
        /// Returns cached contact units whose ClassID is the given class or any contact class below
        /// it in the structure tree.
        /// </summary>
        public static List<ContactUnitInfo> GetContactUnitByClassIDEx(long ClassID)
        {
            List<StructureInfo> _StructureList = CacheHelper.GetCacheList<StructureInfo>();
            List<ContactUnitInfo> _contactUnitList = CacheHelper.GetCacheList<ContactUnitInfo>();
            // Descendants are listed first and the root is appended afterwards. Example: class 10
            // has child 11, and 11 has child 12; the list becomes 12, 11, 10, and units of all
            // three classes match.
            List<long> classids = new List<long>(GetChildContactUnitList(ClassID, _StructureList));
            classids.Add(ClassID);
            // FindAll returns a new list, so callers can change the result without touching the
            // cached contact list.
            return _contactUnitList.FindAll(i => classids.Contains(i.ClassID));
        }

        /// <summary>
        /// Lazy depth-first walk over structures of type StructureType.Contact. For each direct
        /// child of parentid it yields that child's descendants first and then the child itself.
        /// The PObjectID links must form a tree; a cycle would recurse until the stack overflows.
        /// </summary>
        static IEnumerable<long> GetChildContactUnitList(long parentid, List<StructureInfo> structureList)
        {
            // Only Contact structures are followed, so a branch under a structure of another type
            // is not reached even if it holds contact classes further down.
            List<StructureInfo> newstructureList = structureList.FindAll(i => i.StructureID == StructureType.Contact && i.PObjectID == parentid);
            if (newstructureList != null)
            {
                foreach (StructureInfo _classinfo in newstructureList)
                {
                    // The structure list is passed down unchanged, and each level scans it in
                    // full, so the cost grows with depth times list size.
                    foreach (long classid in GetChildContactUnitList(_classinfo.ObjectID, structureList))
                    {
                        yield return classid;
                    }
                    yield return _classinfo.ObjectID;
                }
            }
        }
        /// <summary>
        /// Cache first, then database. Returns null when neither the cache nor the stored procedure
        /// has the ID.
        /// </summary>
        public static ContactUnitInfo GetContactByObjectID(long ObjectID)
        {
            ContactUnitInfo _contactNit = CacheHelper.GetCacheItem<ContactUnitInfo>(ObjectID);
            if (_contactNit == null)
            {
                StringBuilder sb = new StringBuilder();
                // The current user's ObjectID is passed along with the requested ID, so the
                // procedure can limit what this user may see.
                sb.AppendFormat("exec CRMpGet_ContactInfoByID {0},{1}",ObjectID, AuthHelper.currentUser.ObjectID);
                System.Data.DataSet dataset = DBLibrary.DatabaseHelper.GetTableNoName(sb.ToString());
                if (dataset != null && dataset.Tables[0].Rows.Count > 0)
                {
                    // If the procedure returns more than one row, each row is built in turn and
                    // the last one wins.
                    foreach (System.Data.DataRow row in dataset.Tables[0].Rows)
                    {
                        _contactNit = BuildContactUnit(row);
                    }
                }
            }
            // A unit loaded from the database is returned directly and is not added to the cache
            // here.
            return _contactNit;
        }


        /// <summary>
        /// Selects the cached areas whose AreaType is 2.
        /// </summary>
        public static List<SystemAreaInfo> GetProvice()
        {
            List<SystemAreaInfo> infolist = new List<SystemAreaInfo>();
            return infolist=GetAllSystemAreaInfo().FindAll(i => i.AreaType == 2);
        }
        /// <summary>
        /// Returns the direct children of the given area. The filter only compares ParentAreaID and
        /// never checks AreaType, and the next two methods use the same filter.
        /// </summary>
        public static List<SystemAreaInfo> GetCityByProviceID(long ProviceID)
        {
            List<SystemAreaInfo> infolist = new List<SystemAreaInfo>();
            return infolist = GetAllSystemAreaInfo().FindAll(i => i.ParentAreaID == ProviceID);
        }
        /// <summary>
        /// Same filter as GetCityByProviceID: returns the direct children of CityID.
        /// </summary>
        public static List<SystemAreaInfo> GetCountyByCityID(long CityID)
        {
            List<SystemAreaInfo> infolist = new List<SystemAreaInfo>();
            return infolist = GetAllSystemAreaInfo().FindAll(i => i.ParentAreaID == CityID);
        }
        /// <summary>
        /// Same filter again: returns the direct children of CountyID.
        /// </summary>
        public static List<SystemAreaInfo> GetStreetByCountyID(long CountyID)
        {
            List<SystemAreaInfo> infolist = new List<SystemAreaInfo>();
            return infolist = GetAllSystemAreaInfo().FindAll(i => i.ParentAreaID == CountyID);
        }
        /// <summary>
        /// Maps one area row onto a new SystemAreaInfo, using the same empty-text skip as
        /// BuildContactUnit; every listed column must exist in the row.
        /// </summary>
        public static SystemAreaInfo BuildSystemArea(System.Data.DataRow row)
        {
            SystemAreaInfo systemareaInfo = new SystemAreaInfo();

            if (row["AreaID"].ToString() != "") {
                // Integer IDs and times use typed converters, while the coordinate bounds and
                // centre below go through the decimal converter.
                systemareaInfo.AreaID = FlexGUI.Common.SysConvert.TryToInt64(row["AreaID"].ToString()); 
            }
            if (row["ParentAreaID"].ToString() != "") {
                systemareaInfo.ParentAreaID = FlexGUI.Common.SysConvert.TryToInt64(row["ParentAreaID"].ToString()); 
            }
            if (row["AreaType"].ToString() != "") {
                systemareaInfo.AreaType = FlexGUI.Common.SysConvert.TryToInt32(row["AreaType"].ToString()); 
            }
            if (row["AreaChnName"].ToString() != "") {
                systemareaInfo.AreaChnName = FlexGUI.Common.SysConvert.TryToString(row["AreaChnName"].ToString()); 
            }
            if (row["ClassCode"].ToString() != "") {
                systemareaInfo.ClassCode = FlexGUI.Common.SysConvert.TryToString(row["ClassCode"].ToString()); 
            }
            if (row["AreaEngName"].ToString() != "") {
                systemareaInfo.AreaEngName = FlexGUI.Common.SysConvert.TryToString(row["AreaEngName"].ToString()); 
            }
            if (row["Postalcode"].ToString() != "") {
                systemareaInfo.Postalcode = FlexGUI.Common.SysConvert.TryToString(row["Postalcode"].ToString()); 
            }
            if (row["AreaNumber"].ToString() != "") {
                systemareaInfo.AreaNumber = FlexGUI.Common.SysConvert.TryToString(row["AreaNumber"].ToString()); 
            }
            if (row["LonMax"].ToString() != "") {
                systemareaInfo.LonMax = FlexGUI.Common.SysConvert.TryToDecimal(row["LonMax"].ToString()); 
            }
            if (row["LatMax"].ToString() != "") {
                systemareaInfo.LatMax = FlexGUI.Common.SysConvert.TryToDecimal(row["LatMax"].ToString()); 
            }
            if (row["LonMin"].ToString() != "") {
                systemareaInfo.LonMin = FlexGUI.Common.SysConvert.TryToDecimal(row["LonMin"].ToString()); 
            }
            if (row["LatMin"].ToString() != "") {
                systemareaInfo.LatMin = FlexGUI.Common.SysConvert.TryToDecimal(row["LatMin"].ToString()); 
            }
            if (row["CenterX"].ToString() != "") {
                systemareaInfo.CenterX = FlexGUI.Common.SysConvert.TryToDecimal(row["CenterX"].ToString()); 
            }
            if (row["CenterY"].ToString() != "") {
                systemareaInfo.CenterY = FlexGUI.Common.SysConvert.TryToDecimal(row["CenterY"].ToString()); 
            }
            if (row["Flag"].ToString() != "") {
                systemareaInfo.Flag = FlexGUI.Common.SysConvert.TryToString(row["Flag"].ToString()); 
            }
            if (row["CreateManID"].ToString() != "") {
                systemareaInfo.CreateManID = FlexGUI.Common.SysConvert.TryToInt64(row["CreateManID"].ToString()); 
            }
            if (row["CreateTime"].ToString() != "") {
                systemareaInfo.CreateTime = FlexGUI.Common.SysConvert.TryToDateTime(row["CreateTime"].ToString()); 
            }
            if (row["ModifyManID"].ToString() != "") {
                systemareaInfo.ModifyManID = FlexGUI.Common.SysConvert.TryToInt64(row["ModifyManID"].ToString()); 
            }
            if (row["ModifyTime"].ToString() != "") {
                systemareaInfo.ModifyTime = FlexGUI.Common.SysConvert.TryToDateTime(row["ModifyTime"].ToString()); 
            }
           

            // Columns that were NULL leave the matching properties at their defaults.
            return systemareaInfo;
        }

        /// <summary>
        /// 得到缓存中的系统区域列表
        /// </summary>
        /// <returns></returns>
        public static List<SystemAreaInfo> GetAllSystemAreaInfo()
        {
            // The cached list is passed back as returned, so every area query filters this same
            // shared list.
            List<SystemAreaInfo> _systemAreaList = CacheHelper.GetCacheList<SystemAreaInfo>();
            if (_systemAreaList == null)
            {
                // An empty list stands in for a missing cache, so the FindAll calls above work
                // without null checks and simply return nothing.
                return new List<SystemAreaInfo>();
            }
            return _systemAreaList;
        }


        /// <summary>
        /// 查找街道所在区县的所有区域
        /// </summary>
        /// <param name="CountyID"></param>
        /// <returns></returns>
        private List<SystemAreaInfo> GetCounty(long CountyID)
        {
            // Returns every area that shares a parent with CountyID, including that area itself.
            // Example: area 30 has ParentAreaID 3; the result is all areas whose ParentAreaID is
            // 3.
            List<SystemAreaInfo> infolist = new List<SystemAreaInfo>();
            SystemAreaInfo info = new SystemAreaInfo();
            // Find returns null when no area has that ID; the next line then reads
            // info.ParentAreaID inside the lambda and throws a NullReferenceException.
            info = GetAllSystemAreaInfo().Find(i => i.AreaID == CountyID);
            // This reads the cache a second time through GetAllSystemAreaInfo instead of reusing
            // the list from the previous line.
            return infolist = GetAllSystemAreaInfo().FindAll(i => i.ParentAreaID == info.ParentAreaID);
        }
    }
}
