/*
 * Wraps the program's stored procedures. Each method formats a call into SQL text with
 * AppendFormat, runs it through DatabaseHelper, and turns the rows of the first result table into
 * model objects through a private builder. Many calls pass the ObjectID, FranchiserID or AccountID
 * of AuthHelper.currentUser, so a user must be logged in before they run. CheckCacheValidity keeps
 * CacheHelper.Cache in step with the server by sending each cache's LastUpdateTime and applying
 * the changed and deleted rows it gets back. GetMyWorkInfo reads role rights first and then
 * pending-document counts, and joins the two by document name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DBLibrary;
using System.Data;

using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Model;
using FlexGUI.Service;
using FlexGUI.Common;
using CommonUI.Helper;

namespace CommonUI.DAO
{
    /// <summary>
    /// Declares no fields. All the state it reads or changes lives elsewhere, in CacheHelper.Cache
    /// and AuthHelper.currentUser, so every method is static and can be called without an instance.
    /// </summary>
    public class SystemDao
    {
   
        #region --> SQL字符串转义 EscapeSql
        /// <summary>
        /// 转义拼入SQL语句的字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that a value like it's goes into the quoted SQL literal
            // as 'it''s'. A null value stays null, and AppendFormat then writes it as an empty
            // string.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region --> 取得系统时间
        /// <summary>
        /// 取得系统时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetSystemDateTime()
        {
            // The result of ExecuteScalar goes straight into SysConvert.TryToDateTime, so callers
            // get a DateTime value rather than the raw object the query returns.
            StringBuilder sb = new StringBuilder();
            sb.Append("select getdate();");          
            // The time comes from the database server's clock, not the local machine, so all
            // clients share one time source.
            return SysConvert.TryToDateTime(DatabaseHelper.ExecuteScalar(sb.ToString()));
        }
        #endregion

        #region --> 获取企业设置信息列表 GetAllEnterpriseSetting
        /// <summary>
        /// 获取企业设置信息列表
        /// </summary>
        /// <returns></returns>
        public static List<EnterpriseSettingInfo> GetAllEnterpriseSetting()
        {
            // Starts empty and gains one EnterpriseSettingInfo per row of the first result table,
            // in the order the procedure returns them. No user or franchiser is sent with the
            // call.
            List<EnterpriseSettingInfo> returnValue = new List<EnterpriseSettingInfo>();
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRMpGet_EnterpriseSettingAll;");
            // If the query fails (null DataSet), the result is an empty list, the same as when the
            // server has no settings.
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null)
            {
                // Only the first table is read. A DataSet that comes back with no tables throws
                // here instead of giving an empty list.
                DataTable dt = ds.Tables[0];
                // With zero rows the loop is skipped and the empty list is returned, the same
                // result as a failed query.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        returnValue.Add(BuildEnterpriseSettingInfo(dr));
                    }
                }
            }
            return returnValue;
        }
        #endregion

        #region --> 获取界面企业配置权限 GetFormEnterpriseAuth
        /// <summary>
        /// 获取界面企业配置权限
        /// </summary>
        public static string GetFormEnterpriseAuth(string funstr)
        {
            StringBuilder sb = new StringBuilder();
            // Sends the function string together with the current user's ObjectID. The reply is
            // the first cell of the first table.
            sb.AppendFormat("CRMpGet_FormEnterpriseAuth_1171 '{0}','{1}';", EscapeSql(funstr), AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Only the first cell is read. Any further columns or rows in the reply are
                    // ignored, and TryToString turns the cell into the returned text.
                    return FlexGUI.Common.SysConvert.TryToString(dt.Rows[0][0]);
                }
            }
            // Failure is reported as this message text, not by an exception. A caller cannot tell
            // it apart from a reply the server itself sent.
            return "数据库执行错误，请联系管理员";
        }
        #endregion
        #region --> 检查缓存是否过期  CheckCacheValidity

        /// <summary>
        /// 检查缓存是否过期（CacheHelper 以实体类型调用）。T only names the cached entity; the
        /// work is done by the non-generic form for the given cache type.
        /// </summary>
        public static void CheckCacheValidity<T>(EnumCacheType type)
        {
            CheckCacheValidity(type);
        }

        /// <summary>
        /// 检查缓存是否过期
        /// </summary>
        /// <param name="type">缓存的枚举类型</param>
        public static void CheckCacheValidity(EnumCacheType type)
        {
            //如果缓存中不存在则直接加入
            if (!CacheHelper.Cache.ContainsKey(type))
            {
                // The cache entry must exist before the query, because the query reads its
                // LastUpdateTime.
                CacheHelper.Cache.Add(type, new CacheInfo());
            }

            // The work is one round trip. The since-time is sent, then the reply is applied in two
            // passes: changed rows from Tables[1] are removed and rebuilt, and deleted rows from
            // Tables[2] are dropped.
            StringBuilder sb = new StringBuilder();
            // The procedure gets the cache type as its integer value, the last refresh time, and
            // the current user. For a cache entry created just above, LastUpdateTime is its
            // default value, so the server is expected to send everything back.
            sb.AppendFormat("CRMpGet_N_CheckCacheValidity {0},'{1}',{2};", (int)type,SysConvert.DateToString(CacheHelper.Cache[type].LastUpdateTime),AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            // A null DataSet means the call failed. The cache is then left as it was, including
            // its LastUpdateTime, so the next call asks for the same changes again.
            if (ds != null)
            {               
                // tempTime is rewritten for each changed row before it is compared, so its
                // starting value never takes part in a comparison.
                DateTime tempTime = Consts.NullDate;
                // Tables[0] is read before the table count is checked, so a reply with no tables
                // throws here.
                DataTable dt = ds.Tables[0];
                // A first cell equal to 1 ends the method with nothing changed. Any other value,
                // or an empty first table, goes on. The update passes still run only when at least
                // three tables came back; with fewer, the method ends without touching the cache.
                if (dt.Rows.Count > 0)
                {
                    //无更新直接退出操作
                    if (SysConvert.TryToInt32(dt.Rows[0][0]) == 1) return;
                }              
                //如果数据有过更新，则立即删除掉旧数据，以添加过最新的数据
                if (ds.Tables.Count > 2)
                {
                    //删除旧的缓存
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        // Area rows use AreaID as their key, where other types use ObjectID. The
                        // key used here must match the key used in the Add below, or the old entry
                        // is never removed.
                        if (type == EnumCacheType.SystemAreaInfo)
                        {
                            // Removing the old entry first lets the Add further down store the
                            // rebuilt row under the same AreaID without a duplicate-key error. A
                            // row that is not cached yet skips the removal and is simply added.
                            if (CacheHelper.Cache[type].CacheInfos.ContainsKey(SysConvert.TryToInt64(dr["AreaID"])))
                            {
                                CacheHelper.Cache[type].CacheInfos.Remove(SysConvert.TryToInt64(dr["AreaID"]));
                            }
                        }
                        else if (type == EnumCacheType.DataDictionary)//数据字典，要先判断3级缓存是否存在，然后判断是否有明细，明细有无
                        {
                            // For dictionaries the cached entry is the root, keyed by
                            // DataDictionary_ObjectID. The root is kept, and only the detail named
                            // by the row's ObjectID is taken out of its Detail list, so the root's
                            // other details stay cached.
                            if (CacheHelper.Cache[type].CacheInfos.ContainsKey(SysConvert.TryToInt64(dr["DataDictionary_ObjectID"])))
                            {
                                // The new object is replaced on the next line. The cached value
                                // must be a DataDictionary, since the as cast yields null for any
                                // other type and the Detail access below would then throw.
                                DataDictionary rootinfo = new DataDictionary();
                                rootinfo = CacheHelper.Cache[type].CacheInfos[SysConvert.TryToInt64(dr["DataDictionary_ObjectID"])] as DataDictionary;
                               
                                // The row's ObjectID is read into a local so that the anonymous
                                // delegate below can compare each cached detail against it.
                                long tempid = SysConvert.TryToInt64(dr["ObjectID"]);

                                // Find returns the first detail whose ObjectID matches. If the
                                // list held the same id twice, only one copy is removed for each
                                // changed row.
                                DataDictionaryDetail tempinfo = rootinfo.Detail.Find(delegate(DataDictionaryDetail x) { return x.ObjectID == tempid; });
                                // Find returns null when the detail is not cached yet. An ObjectID
                                // of 0 or less is never removed here.
                                if (tempinfo != null && tempinfo.ObjectID > 0)
                                {
                                    rootinfo.Detail.Remove(tempinfo);//把明细删除掉                                  
                                }                                
                            }
                           
                        }
                        else
                        {
                            // The key is KeyWord for system parameters and ObjectID for the other
                            // types, the same column their Add below uses. For example, a changed
                            // row with ObjectID 57 removes key 57, and the switch then adds 57
                            // back, built from the new row.
                            if (CacheHelper.Cache[type].CacheInfos.ContainsKey(SysConvert.TryToInt64(dr[type == EnumCacheType.SystemParmInfo ? "KeyWord" : "ObjectID"])))
                            {
                                CacheHelper.Cache[type].CacheInfos.Remove(SysConvert.TryToInt64(dr[type == EnumCacheType.SystemParmInfo ? "KeyWord" : "ObjectID"]));
                            }
                        }
                      
                        //添加最新缓存
                        switch (type)
                        {
                            // Each case rebuilds the entry with the row builder of the matching
                            // DAO and stores it under the key the removal step used. A cache type
                            // with no case here has its changed rows removed above and not added
                            // back.
                            case EnumCacheType.CommodityInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), CommodityDAO.BuildCommodityInfoEx(dr));
                                break;
                            case EnumCacheType.CotactUnitInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), ContactUnitDAO.BuildContactUnit(dr));
                                break;
                            case EnumCacheType.UserInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), UserInfoDAO.BuildUserInfo(dr));
                                break;
                            // The structure case calls BuildStructure on the Structure type
                            // itself, while the other cases call a DAO class.
                            case EnumCacheType.StructureInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), Structure.BuildStructure(dr));
                                break;
                            // Areas are stored under AreaID, and the removal pass and the deletion
                            // pass also use AreaID for this type, so all three agree on the key.
                            case EnumCacheType.SystemAreaInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["AreaID"]), ContactUnitDAO.BuildSystemArea(dr));
                                break;
                            case EnumCacheType.SystemParmInfo:
                                // Parameters use their KeyWord column, converted to a number, as
                                // the key.
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["KeyWord"]), SystemParmDAO.BuildSystemParmInfo(dr));
                                break;
                            case EnumCacheType.ConvertStandardInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), ConvertStandardDAO.BuildConvertStandardInfo(dr));
                                break;
                            case EnumCacheType.WareHouseInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), WareHouseDAO.BuildWareHouse(dr));
                                break;
                            // Several rows can name the same DataDictionary_ObjectID. The first of
                            // them creates the root entry, and each later one is merged into that
                            // same object, so one root gathers all of its rows from the reply.
                            case EnumCacheType.DataDictionary:
                                // When the root is already cached, the row is merged into that
                                // root object. A second Add with the same root key would throw.
                                if (CacheHelper.Cache[type].CacheInfos.ContainsKey(SysConvert.TryToInt64(dr["DataDictionary_ObjectID"])))
                                {
                                    // The return value is discarded. Only the cached root object
                                    // is handed to the builder, together with the row.
                                    DataDictionaryDao.BuildDataDictionaryFull(CacheHelper.Cache[type].CacheInfos[SysConvert.TryToInt64(dr["DataDictionary_ObjectID"])] as DataDictionary, dr);
                                }
                                else
                                {
                                    // Passing null as the root asks the builder for a new one, and
                                    // the object it returns is stored under
                                    // DataDictionary_ObjectID.
                                    CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["DataDictionary_ObjectID"]), DataDictionaryDao.BuildDataDictionaryFull(null, dr));
                                }
                                break;
                            case EnumCacheType.RouteInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), RouteInfoDAO.BuildRouteInfo(dr));
                                break;
                            case EnumCacheType.ChannelInfo:
                                CacheHelper.Cache[type].CacheInfos.Add(SysConvert.TryToInt64(dr["ObjectID"]), ChannelInfoDao.BuildChannelInfo(dr));
                                break;
                        }
                        //修改时间
                        // 参数的缓存不存在过期，一旦配置后只能重启，请重新登录
                        if (type == EnumCacheType.SystemParmInfo) CacheHelper.Cache[type].LastUpdateTime = Consts.NullDate;

                        else if (type == EnumCacheType.SystemAreaInfo)
                        {
                            // The row's time is the later of ModifyTime and CreateTime. For
                            // example, a row created at 10:00 and never modified gives 10:00; one
                            // modified at 11:00 gives 11:00. Area rows use the ...Time columns,
                            // while all other types use the ...Date columns.
                            tempTime = SysConvert.TryToDateTime(dr["ModifyTime"]) > SysConvert.TryToDateTime(dr["CreateTime"]) ? SysConvert.TryToDateTime(dr["ModifyTime"]) : SysConvert.TryToDateTime(dr["CreateTime"]);
                            // LastUpdateTime only moves forward, to the newest time among the
                            // rows. Row order from the server does not matter.
                            CacheHelper.Cache[type].LastUpdateTime = CacheHelper.Cache[type].LastUpdateTime < tempTime ? tempTime : CacheHelper.Cache[type].LastUpdateTime;
                        }
                        else
                        {
                            // For example, CreateDate 08:00 with ModifyDate 09:30 gives 09:30. A
                            // row whose ModifyDate is earlier than its CreateDate, or blank, uses
                            // the CreateDate.
                            tempTime = SysConvert.TryToDateTime(dr["ModifyDate"]) > SysConvert.TryToDateTime(dr["CreateDate"]) ? SysConvert.TryToDateTime(dr["ModifyDate"]) : SysConvert.TryToDateTime(dr["CreateDate"]);
                            // The newest time reached over all changed rows is what the next call
                            // sends to the procedure as LastUpdateTime.
                            CacheHelper.Cache[type].LastUpdateTime = CacheHelper.Cache[type].LastUpdateTime < tempTime ? tempTime : CacheHelper.Cache[type].LastUpdateTime;
                        }
                    }
             

                    //删除被删除的缓存
                    foreach (DataRow dr in ds.Tables[2].Rows)
                    {
                        // Deletions are applied after the changed rows, so a row that appears in
                        // both tables ends up removed. Areas are looked up by AreaID and every
                        // other type by ObjectID. A key that is not cached is skipped.
                        if (type == EnumCacheType.SystemAreaInfo)
                        {
                            if (CacheHelper.Cache[type].CacheInfos.ContainsKey(SysConvert.TryToInt64(dr["AreaID"])))
                            {
                                CacheHelper.Cache[type].CacheInfos.Remove(SysConvert.TryToInt64(dr["AreaID"]));
                            }
                        }
                        else if (CacheHelper.Cache[type].CacheInfos.ContainsKey(SysConvert.TryToInt64(dr["ObjectID"])))
                        {
                            CacheHelper.Cache[type].CacheInfos.Remove(SysConvert.TryToInt64(dr["ObjectID"]));
                        }
                      
                    }
                }
                
            }
        }
        #endregion


        #region ==> 通知公告信息操作 <==

        #region --> 获取通知公告信息列表 GetAdviseInfos
        /// <summary>
        /// 获取通知公告信息列表
        /// </summary>
        public static List<SystemAdviseInfo> GetAdviseInfos(int num)
        {
            // Each row of the first table becomes one SystemAdviseInfo through
            // BuildSystemAdviseInfo. A failed query and an empty table both give an empty list.
            List<SystemAdviseInfo> returnValue = new List<SystemAdviseInfo>();
            StringBuilder sb = new StringBuilder();
            // num is passed through as is; the server decides how it limits the rows.
            sb.AppendFormat("exec CRMpGet_SystemAdviseByNum @Num={0},@UserID={1}", num, AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        returnValue.Add(BuildSystemAdviseInfo(dr));
                    }
                }
            }
            return returnValue;
        }
        #endregion

        #region --> 保存通知公告信息 SaveAdviseInfo
        /// <summary>
        /// 保存通知公告信息
        /// </summary>
        public static long SaveAdviseInfo(SystemAdviseInfo info)
        {
            // objectID stays 0 unless the first reply table has an ObjectID column, so a caller
            // can read 0 as no id returned.
            long objectID = 0;
            StringBuilder sb = new StringBuilder();
            // IsNew picks the procedure. The add call sends the creator and the current franchiser
            // and account. The update call sends ObjectID, the modifier and the client's
            // ModifyDate instead.
            if (info.IsNew)
            {
                // The flag for super administrator goes in as a bare number. The franchiser and
                // account of the current user are recorded with a new announcement.
                sb.AppendFormat("exec CRM_SystemAdvise_Add '{0}','{1}','{2}','{3}',{4},{5},{6},{7},'{8}',{9}", EscapeSql(info.Title), EscapeSql(info.Content), EscapeSql(info.Adviser), EscapeSql(info.Description), info.CreateUserID, AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID, info.Offset, EscapeSql(info.ImgRelativePath), AuthHelper.currentUser.IsSuperAdmin);
            }
            else
            {
                // The ModifyDate the client holds is sent with the update. The server replies with
                // the new ModifyDate, which is written back to info below.
                sb.AppendFormat("exec CRM_SystemAdvise_Update {0},'{1}','{2}','{3}','{4}',{5},'{6}',{7},'{8}',{9}", info.ObjectID, EscapeSql(info.Title), EscapeSql(info.Content), EscapeSql(info.Adviser), EscapeSql(info.Description), info.ModifyUserID, SysConvert.DateToString(info.ModifyDate), info.Offset, EscapeSql(info.ImgRelativePath),AuthHelper.currentUser.IsSuperAdmin);
            }
            // One reply feeds three optional write-backs: ModifyDate and LocalImageGuid go into
            // info, and ObjectID becomes the return value. Each is applied only when its column
            // exists in the first table.
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            // These read only the first row. If a table has the column but no rows, they throw.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Columns.Contains("ModifyDate"))
                info.ModifyDate = SysConvert.TryToDateTime(ds.Tables[0].Rows[0]["ModifyDate"].ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Columns.Contains("ObjectID"))
            {
                objectID = SysConvert.TryToInt64(ds.Tables[0].Rows[0]["ObjectID"].ToString());
            }
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Columns.Contains("LocalImageGuid"))
            {
                info.LocalImageGuid = SysConvert.TryToString(ds.Tables[0].Rows[0]["LocalImageGuid"].ToString());
            }

            // Tag is set only for new announcements: "-1" when a super administrator creates it,
            // otherwise the creator's FranchiserID. Updates keep the Tag they had.
            // BuildSystemAdviseInfo fills Tag with an int, so Tag can hold either type.
            if (info.IsNew && AuthHelper.currentUser.IsSuperAdmin == 1)
            {
                info.Tag = "-1";
            }
            else if (info.IsNew && AuthHelper.currentUser.IsSuperAdmin != 1)
            {
                info.Tag = AuthHelper.currentUser.FranchiserID;
            }

            // For an update whose reply has no ObjectID column, this is 0, not info.ObjectID.
            return objectID;
        }
        #endregion

        #region --> 将系统信息删除 DelAdviseInfo
        /// <summary>
        /// 将系统信息删除
        /// </summary>
        public static void DelAdviseInfo(SystemAdviseInfo info)
        {
            StringBuilder sb = new StringBuilder();
            // The id goes in quoted; the server is left to convert it.
            sb.AppendFormat("exec CRM_SystemAdvise_Del '{0}';", info.ObjectID);
            // ExecSql runs the delete and nothing is read back, so the caller gets no sign of
            // whether a row was removed.
            DatabaseHelper.ExecSql(sb.ToString());
        }
        #endregion

        #region --> 构建通知公告信息 BuildSystemAdviseInfo
        /// <summary>
        /// 构建通知公告信息
        /// </summary>
        private static SystemAdviseInfo BuildSystemAdviseInfo(DataRow row)
        {
            // Each column is copied only when its value, as trimmed text, is not empty; otherwise
            // the field keeps the default of a new SystemAdviseInfo. Every column named here must
            // be in the row, or the DataRow indexer throws.
            SystemAdviseInfo info = new SystemAdviseInfo();
            // For example, an ObjectID cell holding " 42 " is trimmed to "42" and stored as 42. A
            // cell of spaces only leaves ObjectID at its default.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
            {
                info.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
            {
                info.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
            {
                info.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
            {
                info.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["Title"]).Trim() != "")
            {
                // Text fields are stored trimmed, so leading and trailing spaces that the database
                // holds are not kept in the model.
                info.Title = SysConvert.TryToString(row["Title"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["Content"]).Trim() != "")
            {
                info.Content = SysConvert.TryToString(row["Content"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["AdviseTime"]).Trim() != "")
            {
                info.AdviseTime = SysConvert.TryToDateTime(row["AdviseTime"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["Adviser"]).Trim() != "")
            {
                info.Adviser = SysConvert.TryToString(row["Adviser"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["Description"]).Trim() != "")
            {
                info.Description = SysConvert.TryToString(row["Description"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["offset"]).Trim() != "")
            {
                info.Offset = SysConvert.TryToInt32(row["offset"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["imgRelativePath"]).Trim() != "")
            {
                info.ImgRelativePath = SysConvert.TryToString(row["imgRelativePath"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["FranchiserID"]).Trim() != "")
            {
                // The FranchiserID column goes into Tag, the same slot SaveAdviseInfo fills for
                // new announcements.
                info.Tag = SysConvert.TryToInt32(row["FranchiserID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["LocalImageGuid"]).Trim() != "")
            {
                info.LocalImageGuid = SysConvert.TryToString(row["LocalImageGuid"].ToString().Trim());
            }
            return info;
        }
        #endregion

        #endregion

        #region ==> 企业设置信息操作 <==


        #region --> 构建企业设置信息 BuildEnterpriseSettingInfo
        /// <summary>
        /// 构建企业设置信息
        /// </summary>
        private static EnterpriseSettingInfo BuildEnterpriseSettingInfo(DataRow row)
        {
            // Follows the same rule as BuildSystemAdviseInfo: a column is copied only when its
            // trimmed text is not empty, and every column named must exist in the row.
            EnterpriseSettingInfo info = new EnterpriseSettingInfo();
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
            {
                info.CreateUserID = SysConvert.TryToInt32(row["CreateUserID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
            {
                info.ModifyUserID = SysConvert.TryToInt32(row["ModifyUserID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
            {
                info.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
            {
                info.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            }
            // ControlObject and ControlType are read as integers. ControlObjectID and the six
            // ControlParam columns stay as trimmed text, even when they hold numbers.
            if (SysConvert.TryToString(row["ControlObject"]).Trim() != "")
            {
                info.ControlObject = SysConvert.TryToInt32(row["ControlObject"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlType"]).Trim() != "")
            {
                info.ControlType = SysConvert.TryToInt32(row["ControlType"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlObjectID"]).Trim() != "")
            {
                info.ControlObjectID = SysConvert.TryToString(row["ControlObjectID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlParam1"]).Trim() != "")
            {
                info.ControlParam1 = SysConvert.TryToString(row["ControlParam1"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlParam2"]).Trim() != "")
            {
                info.ControlParam2 = SysConvert.TryToString(row["ControlParam2"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlParam3"]).Trim() != "")
            {
                info.ControlParam3 = SysConvert.TryToString(row["ControlParam3"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlParam4"]).Trim() != "")
            {
                info.ControlParam4 = SysConvert.TryToString(row["ControlParam4"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlParam5"]).Trim() != "")
            {
                info.ControlParam5 = SysConvert.TryToString(row["ControlParam5"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["ControlParam6"]).Trim() != "")
            {
                info.ControlParam6 = SysConvert.TryToString(row["ControlParam6"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["Flag"]).Trim() != "")
            {
                info.Flag = SysConvert.TryToInt32(row["Flag"].ToString().Trim());
            }

            return info;
        }
        #endregion

        #endregion

        #region==> 系统操作日志<==

        #region --> 保存系统操作日志
        /// <summary>
        /// Marks the matching cache type for reload before anything else, so the reset happens for
        /// every operation type, including ones that are not logged. Role, data permission and
        /// document code targets have no cache reset.
        /// </summary>
        public static long SaveOperateLog(OperateLogInfo info)
        {
            switch (info.TargetType)
            {
                case OperateTargetType.商品:
                case OperateTargetType.往来单位:
                case OperateTargetType.仓库:
                case OperateTargetType.用户:
                case OperateTargetType.系统设置:
                case OperateTargetType.数据字典:
                case OperateTargetType.分类节点:
                case OperateTargetType.商品单位转换信息:
                    // ResetCacheTime receives the OperateTargetType value itself, once per call,
                    // whatever the operation type is.
                    CacheHelper.ResetCacheTime(info.TargetType);
                    break;
                // These targets and the default case do nothing. A new target type needs a case in
                // the group above to get a cache reset.
                case OperateTargetType.角色:
                    break;
                case OperateTargetType.数据权限:
                    break;
                case OperateTargetType.单据编码:
                    break;

                default:
                    break;
            }

            // Only deletions and changes are written to the log. For every other operation type,
            // -1000 comes back and the database is not called.
            if (info.OperateType != OperateType.删除 && info.OperateType != OperateType.更改) return -1000;
            else
            {
                long returnValue;
                StringBuilder sb = new StringBuilder();
                // The IP and machine name are looked up only on the logged path, so calls that are
                // not logged do no host lookup.
                string ip = PublicDAO.GetLocalIP();
                string name = PublicDAO.GetMachineName();
                // The local IP and machine name are stored with the entry, along with the current
                // user's franchiser, account and name.
                sb.AppendFormat("EXEC CRM_OperateLog_ADD {0},{1},{2},{3},'{4}','{5}',{6},{7},'{8}','{9}','{10}'", info.UserID, (int)info.OperateType, (int)info.TargetType, info.TargetID, EscapeSql(info.TargetCode), EscapeSql(info.Description), AuthHelper.currentUser.FranchiserID,AuthHelper.currentUser.AccountID,EscapeSql(AuthHelper.currentUser.Name),ip,name);
                // Returns whatever the procedure sends back, converted to long.
                returnValue = SysConvert.TryToInt64(DatabaseHelper.ExecuteScalar(SysConvert.TryToString(sb)));
                return returnValue;
            }
        }
        #endregion

        #region --> 获取操作日志
        /// <summary>
        /// Each filter is passed through as given. The current user's ObjectID is added as the last
        /// argument, so the procedure gets the caller's identity with the filters.
        /// </summary>
        public static List<OperateLogInfo> GetOperateLog(long UserID, DateTime BeginTime, DateTime EndTime, int OperateType, int TargetType, string TargetCode)
        {
            List<OperateLogInfo> returnValue = new List<OperateLogInfo>();
            StringBuilder sb = new StringBuilder();
            // TargetCode is sent as a quoted string and the type filters as numbers. What values
            // mean "all" is up to the procedure.
            sb.AppendFormat("EXEC CRMpGet_OperateLog {0},'{1}','{2}',{3},{4},'{5}',{6}", UserID, SysConvert.DateToString(BeginTime), SysConvert.DateToString(EndTime), OperateType, TargetType, EscapeSql(TargetCode), AuthHelper.currentUser.ObjectID);
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(sb));
            // A failed query gives an empty list, not null.
            if (ds == null || ds.Tables.Count <= 0) return new List<CommonUI.Model.OperateLogInfo>();
            
            // Rows are mapped inline rather than through a builder. Each column is copied only
            // when its trimmed text is not empty, but the value itself is converted untrimmed.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                OperateLogInfo info = new OperateLogInfo();
                if (SysConvert.TryToString(row["UserID"]).Trim() != "")
                {
                    info.UserID = SysConvert.TryToInt64(row["UserID"]);
                }
                if (SysConvert.TryToString(row["UserName"]).Trim() != "")
                {
                    info.UserName = SysConvert.TryToString(row["UserName"]);
                }
                if (SysConvert.TryToString(row["OperateType"]).Trim() != "")
                {
                    // The integer is cast to the enum without a range check, so an unknown number
                    // gives an OperateType value that has no named member.
                    info.OperateType = (CommonUI.Common.OperateType)SysConvert.TryToInt32(row["OperateType"]);
                }
                if (SysConvert.TryToString(row["TargetType"]).Trim() != "")
                {
                    info.TargetType = (OperateTargetType)SysConvert.TryToInt32(row["TargetType"]);
                }
                if (SysConvert.TryToString(row["TargetID"]).Trim() != "")
                {
                    info.TargetID = SysConvert.TryToInt64(row["TargetID"]);
                }
                if (SysConvert.TryToString(row["TargetCode"]).Trim() != "")
                {
                    info.TargetCode = SysConvert.TryToString(row["TargetCode"]);
                }
                if (SysConvert.TryToString(row["Description"]).Trim() != "")
                {
                    info.Description = SysConvert.TryToString(row["Description"]);
                }
                if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                {
                    info.CreateDate = SysConvert.TryToDateTime(row["CreateDate"]);
                }
                if (SysConvert.TryToString(row["IP"]).Trim() != "")
                {
                    info.IP = SysConvert.TryToString(row["IP"]);
                }
                if (SysConvert.TryToString(row["HostName"]).Trim() != "")
                {
                    info.HostName = SysConvert.TryToString(row["HostName"]);
                }
                returnValue.Add(info);
            }
            return returnValue;
        }
        #endregion

        #endregion

        #region==> 获取我的工作信息 <==


        #region --> 获取我的工作信息
        /// <summary>
        /// Builds the pending-document dashboard: permissions first, then the counts. Permissions
        /// are read before the counts so that each count can take its matching rights.
        /// </summary>
        public static List<MyWork> GetMyWorkInfo(long UserID)
        {
            // Stays empty unless the view query returns a row, so callers get either no entries or
            // the full set of twelve.
            List<MyWork> MyWorkInfoLst = new List<MyWork>();

            //获取用户所属角色对单据操作的权限 然后再去获取改用户相应的单据统计 然后再构造信息
            List<MyWork> OrderAuthLst  = GetUserOrdersAuth(UserID);

            // The counts query takes only UserID. The rights list from the line above is joined to
            // its row by document name in BuildMyWorkRow.
            var sb = new StringBuilder();
            sb.AppendFormat("exec CRMpGet_MyWorkView {0}", UserID);
            var ds = DatabaseHelper.GetTableNoName(sb.ToString());

            // On a failed query the user sees a message and gets an empty list, not the
            // twelve-entry list.
            if (ds == null)
            {
                // GetUserOrdersAuth shows the same message when its own query fails, so a lost
                // connection can raise two messages in a row.
                MessageService.ShowInformation("未连接上数据库，请联系管理员！");
                return MyWorkInfoLst;
            }

            // Only the first row is used. With no rows the result stays empty.
            foreach(DataRow dr in ds.Tables[0].Rows)
            {
                // The list built from the first row replaces the empty one and the loop stops, so
                // any further rows are ignored.
                MyWorkInfoLst = BuildMyWorkRow(dr, OrderAuthLst);
                break;
            }

            return MyWorkInfoLst;
            
        }


        /// <summary>
        /// 构造工作单据表
        /// </summary>
        /// <param name="row"></param>
        /// <param name="AuthList"></param>
        /// <returns></returns>
        private static List<MyWork> BuildMyWorkRow(DataRow row,List<MyWork> AuthList)
        {
            // Returns twelve entries in a fixed order, one per document type, whatever the row
            // holds. A count column that is blank leaves that entry's count and its rights at
            // MyWork's defaults.
            var MyWorkInfo = new List<MyWork>();

            // Each OrderName here is both the label of the entry and the key matched against the
            // role rights, except for the delivery entry, which is looked up under another name.
            MyWork allotInfo = new MyWork(){ OrderName = "调拨单"}; //调拨单
            MyWork countInfo = new MyWork(){ OrderName = "盘点单"}; //盘点单
            MyWork arrivalInfo = new MyWork(){ OrderName = "进货到货单"}; //进货到货单
            MyWork sellOrderInfo = new MyWork(){ OrderName = "销售订单"}; //销售订单
            MyWork purchaseOrder = new MyWork(){ OrderName = "进货订单"}; //进货订单
            MyWork deliverBillInfo = new MyWork(){ OrderName = "订单发货单"}; //订单发货单
            MyWork sellAffirmInfo = new MyWork(){ OrderName = "收货确认单"}; //收货确认单
            MyWork createruninoffInfo = new MyWork(){ OrderName = "报溢入库单"}; //报溢入库单
            MyWork arriveInfo = new MyWork(){ OrderName = "进货入库单"}; //进货入库单
            MyWork createsellreturnInfo = new MyWork(){ OrderName = "销售退货单"}; //销售退货单
            MyWork rocordbreakageInfo = new MyWork(){ OrderName = "报损出库单"}; //报损出库单
            MyWork createreturnInfo = new MyWork(){ OrderName = "采购退货单"}; //采购退货单


            MyWorkInfo.Add(allotInfo);
            MyWorkInfo.Add(countInfo);
            MyWorkInfo.Add(arrivalInfo);
            MyWorkInfo.Add(sellOrderInfo);
            MyWorkInfo.Add(purchaseOrder);
            MyWorkInfo.Add(deliverBillInfo);
            MyWorkInfo.Add(sellAffirmInfo);
            MyWorkInfo.Add(createruninoffInfo);
            MyWorkInfo.Add(arriveInfo);
            MyWorkInfo.Add(createsellreturnInfo);
            MyWorkInfo.Add(rocordbreakageInfo);
            MyWorkInfo.Add(createreturnInfo);

            // The row must have a UserID column. A blank value leaves MyWork.UserID at whatever it
            // held before.
            if (row["UserID"].ToString().Trim() != "")
            {
                // MyWork.UserID is static, so it holds the last user built for all MyWork
                // instances.
                MyWork.UserID = SysConvert.TryToInt64(row["UserID"].ToString().Trim());
            }

            // Rights are matched against the role rows by exact OrderName text. Renaming a
            // document type on either side stops its rights from being copied, and it then keeps
            // MyWork's defaults.
            MyWork qDetail;

            // 调拨单begin
            if (row["allotbill1"].ToString().Trim() != "")
            {
                // Each document type has three columns. Suffix 1 fills NewCreateNum and copies
                // EditAuth; suffix 2 fills AuditNum and suffix 3 fills NoAuditNum, both copying
                // AuditAuth. SearchAuth is copied for each column that is not blank. For example,
                // allotbill1 = 5 with the other two blank gives NewCreateNum 5 with EditAuth set,
                // while AuditAuth stays at its default.
                allotInfo.NewCreateNum = SysConvert.TryToInt32(row["allotbill1"].ToString().Trim());

                // Find returns the first rights row with this exact name. If the list held two
                // rows for the same name, only the first is used.
                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "调拨单"; });
                // If the role has no row for this document type, the count is still shown without
                // rights.
                if (qDetail !=null )
                {
                    allotInfo.EditAuth = qDetail.EditAuth;
                    allotInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["allotbill2"].ToString().Trim() != "")
            {
                // The audit count takes AuditAuth rather than EditAuth. SearchAuth is copied again
                // with the same value, since it comes from the same rights row.
                allotInfo.AuditNum = SysConvert.TryToInt32(row["allotbill2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "调拨单"; });
                if (qDetail != null)
                {
                    allotInfo.AuditAuth = qDetail.AuditAuth;
                    allotInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["allotbill3"].ToString().Trim() != "")
            {
                // Unaudited documents share AuditAuth with the audit count, so both columns set
                // the same right.
                allotInfo.NoAuditNum = SysConvert.TryToInt32(row["allotbill3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "调拨单"; });
                if (qDetail != null)
                {
                    allotInfo.AuditAuth = qDetail.AuditAuth;
                    allotInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 调拨单end

            // 盘点单begin
            if (row["countbill1"].ToString().Trim() != "")
            {
                // 盘点单 reads countbill1 to countbill3 with the same suffix pattern as 调拨单.
                countInfo.NewCreateNum = SysConvert.TryToInt32(row["countbill1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "盘点单"; });
                if (qDetail != null)
                {
                    countInfo.EditAuth = qDetail.EditAuth;
                    countInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["countbill2"].ToString().Trim() != "")
            {
                countInfo.AuditNum = SysConvert.TryToInt32(row["countbill2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "盘点单"; });
                if (qDetail != null)
                {
                    countInfo.AuditAuth = qDetail.AuditAuth;
                    countInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["countbill3"].ToString().Trim() != "")
            {
                countInfo.NoAuditNum = SysConvert.TryToInt32(row["countbill3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "盘点单"; });
                if (qDetail != null)
                {
                    countInfo.AuditAuth = qDetail.AuditAuth;
                    countInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 盘点单end

            // 进货到货单begin
            if (row["ArrivalBill1"].ToString().Trim() != "")
            {
                // 进货到货单 reads ArrivalBill1 to ArrivalBill3 in the same pattern.
                arrivalInfo.NewCreateNum = SysConvert.TryToInt32(row["ArrivalBill1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货到货单"; });
                if (qDetail != null)
                {
                    arrivalInfo.EditAuth = qDetail.EditAuth;
                    arrivalInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["ArrivalBill2"].ToString().Trim() != "")
            {
                arrivalInfo.AuditNum = SysConvert.TryToInt32(row["ArrivalBill2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货到货单"; });
                if (qDetail != null)
                {
                    arrivalInfo.AuditAuth = qDetail.AuditAuth;
                    arrivalInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["ArrivalBill3"].ToString().Trim() != "")
            {
                arrivalInfo.NoAuditNum = SysConvert.TryToInt32(row["ArrivalBill3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货到货单"; });
                if (qDetail != null)
                {
                    arrivalInfo.AuditAuth = qDetail.AuditAuth;
                    arrivalInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 进货到货单end

            // 销售订单begin
            if (row["SellOrder1"].ToString().Trim() != "")
            {
                // 销售订单 reads SellOrder1 to SellOrder3 in the same pattern.
                sellOrderInfo.NewCreateNum = SysConvert.TryToInt32(row["SellOrder1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售订单"; });
                if (qDetail != null)
                {
                    sellOrderInfo.EditAuth = qDetail.EditAuth;
                    sellOrderInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["SellOrder2"].ToString().Trim() != "")
            {
                sellOrderInfo.AuditNum = SysConvert.TryToInt32(row["SellOrder2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售订单"; });
                if (qDetail != null)
                {
                    sellOrderInfo.AuditAuth = qDetail.AuditAuth;
                    sellOrderInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["SellOrder3"].ToString().Trim() != "")
            {
                sellOrderInfo.NoAuditNum = SysConvert.TryToInt32(row["SellOrder3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售订单"; });
                if (qDetail != null)
                {
                    sellOrderInfo.AuditAuth = qDetail.AuditAuth;
                    sellOrderInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 销售订单end 

            // 进货订单begin
            if (row["PurchaseOrder1"].ToString().Trim() != "")
            {
                // 进货订单 reads PurchaseOrder1 to PurchaseOrder3 in the same pattern.
                purchaseOrder.NewCreateNum = SysConvert.TryToInt32(row["PurchaseOrder1"].ToString().Trim());
                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货订单"; });
                if (qDetail != null)
                {
                    purchaseOrder.EditAuth = qDetail.EditAuth;
                    purchaseOrder.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["PurchaseOrder2"].ToString().Trim() != "")
            {
                purchaseOrder.AuditNum = SysConvert.TryToInt32(row["PurchaseOrder2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货订单"; });
                if (qDetail != null)
                {
                    purchaseOrder.AuditAuth = qDetail.AuditAuth;
                    purchaseOrder.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["PurchaseOrder3"].ToString().Trim() != "")
            {
                purchaseOrder.NoAuditNum = SysConvert.TryToInt32(row["PurchaseOrder3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货订单"; });
                if (qDetail != null)
                {
                    purchaseOrder.AuditAuth = qDetail.AuditAuth;
                    purchaseOrder.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 进货订单end

            // 送货单begin
            if (row["DeliverBill1"].ToString().Trim() != "")
            {
                deliverBillInfo.NewCreateNum = SysConvert.TryToInt32(row["DeliverBill1"].ToString().Trim());

                // The rights for this entry are looked up under "销售发货单", while its OrderName is
                // "订单发货单". The role data must use the name written here.
                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售发货单"; });
                if (qDetail != null)
                {
                    deliverBillInfo.EditAuth = qDetail.EditAuth;
                    deliverBillInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["DeliverBill2"].ToString().Trim() != "")
            {
                deliverBillInfo.AuditNum = SysConvert.TryToInt32(row["DeliverBill2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售发货单"; });
                if (qDetail != null)
                {
                    deliverBillInfo.AuditAuth = qDetail.AuditAuth;
                    deliverBillInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["DeliverBill3"].ToString().Trim() != "")
            {
                deliverBillInfo.NoAuditNum = SysConvert.TryToInt32(row["DeliverBill3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售发货单"; });
                if (qDetail != null)
                {
                    deliverBillInfo.AuditAuth = qDetail.AuditAuth;
                    deliverBillInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 送货单end

            // 收货确认单begin
            if (row["SellAffirmBill1"].ToString().Trim() != "")
            {
                // 收货确认单 reads SellAffirmBill1 to SellAffirmBill3 in the same pattern.
                sellAffirmInfo.NewCreateNum = SysConvert.TryToInt32(row["SellAffirmBill1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "收货确认单"; });
                if (qDetail != null)
                {
                    sellAffirmInfo.EditAuth = qDetail.EditAuth;
                    sellAffirmInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["SellAffirmBill2"].ToString().Trim() != "")
            {
                sellAffirmInfo.AuditNum = SysConvert.TryToInt32(row["SellAffirmBill2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "收货确认单"; });
                if (qDetail != null)
                {
                    sellAffirmInfo.AuditAuth = qDetail.AuditAuth;
                    sellAffirmInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["SellAffirmBill3"].ToString().Trim() != "")
            {
                sellAffirmInfo.NoAuditNum = SysConvert.TryToInt32(row["SellAffirmBill3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "收货确认单"; });
                if (qDetail != null)
                {
                    sellAffirmInfo.AuditAuth = qDetail.AuditAuth;
                    sellAffirmInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 收货确认单end

            // 报溢入库单begin
            if (row["RunOff1"].ToString().Trim() != "")
            {
                // 报溢入库单 reads RunOff1 to RunOff3 in the same pattern.
                createruninoffInfo.NewCreateNum = SysConvert.TryToInt32(row["RunOff1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "报溢入库单"; });
                if (qDetail != null)
                {
                    createruninoffInfo.EditAuth = qDetail.EditAuth;
                    createruninoffInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["RunOff2"].ToString().Trim() != "")
            {
                createruninoffInfo.AuditNum = SysConvert.TryToInt32(row["RunOff2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "报溢入库单"; });
                if (qDetail != null)
                {
                    createruninoffInfo.AuditAuth = qDetail.AuditAuth;
                    createruninoffInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["RunOff3"].ToString().Trim() != "")
            {
                createruninoffInfo.NoAuditNum = SysConvert.TryToInt32(row["RunOff3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "报溢入库单"; });
                if (qDetail != null)
                {
                    createruninoffInfo.AuditAuth = qDetail.AuditAuth;
                    createruninoffInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 报溢入库单end

            // 进货入库单begin
            if (row["AFlag1"].ToString().Trim() != "")
            {
                // From here the columns have letter names: AFlag is 进货入库单, BFlag 销售退货单, CFlag
                // 报损出库单 and DFlag 采购退货单, each with the same 1, 2, 3 suffix pattern.
                arriveInfo.NewCreateNum = SysConvert.TryToInt32(row["AFlag1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货入库单"; });
                if (qDetail != null)
                {
                    arriveInfo.EditAuth = qDetail.EditAuth;
                    arriveInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["AFlag2"].ToString().Trim() != "")
            {
                arriveInfo.AuditNum = SysConvert.TryToInt32(row["AFlag2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货入库单"; });
                if (qDetail != null)
                {
                    arriveInfo.AuditAuth = qDetail.AuditAuth;
                    arriveInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["AFlag3"].ToString().Trim() != "")
            {
                arriveInfo.NoAuditNum = SysConvert.TryToInt32(row["AFlag3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "进货入库单"; });
                if (qDetail != null)
                {
                    arriveInfo.AuditAuth = qDetail.AuditAuth;
                    arriveInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 进货入库单end

            // 销售退货单begin
            if (row["BFlag1"].ToString().Trim() != "")
            {
                createsellreturnInfo.NewCreateNum = SysConvert.TryToInt32(row["BFlag1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售退货单"; });
                if (qDetail != null)
                {
                    createsellreturnInfo.EditAuth = qDetail.EditAuth;
                    createsellreturnInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["BFlag2"].ToString().Trim() != "")
            {
                createsellreturnInfo.AuditNum = SysConvert.TryToInt32(row["BFlag2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售退货单"; });
                if (qDetail != null)
                {
                    createsellreturnInfo.AuditAuth = qDetail.AuditAuth;
                    createsellreturnInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["BFlag3"].ToString().Trim() != "")
            {
                createsellreturnInfo.NoAuditNum = SysConvert.TryToInt32(row["BFlag3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "销售退货单"; });
                if (qDetail != null)
                {
                    createsellreturnInfo.AuditAuth = qDetail.AuditAuth;
                    createsellreturnInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            // 销售退货单end

            // 报损记录单begin
            if (row["CFlag1"].ToString().Trim() != "")
            {
                // The lookup name 报损出库单 is the same as the OrderName given at creation, so the
                // rights found here go to the entry the user sees under that name.
                rocordbreakageInfo.NewCreateNum = SysConvert.TryToInt32(row["CFlag1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "报损出库单"; });
                if (qDetail != null)
                {
                    rocordbreakageInfo.EditAuth = qDetail.EditAuth;
                    rocordbreakageInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["CFlag2"].ToString().Trim() != "")
            {
                rocordbreakageInfo.AuditNum = SysConvert.TryToInt32(row["CFlag2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "报损出库单"; });
                if (qDetail != null)
                {
                    rocordbreakageInfo.AuditAuth = qDetail.AuditAuth;
                    rocordbreakageInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["CFlag3"].ToString().Trim() != "")
            {
                rocordbreakageInfo.NoAuditNum = SysConvert.TryToInt32(row["CFlag3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "报损出库单"; });
                if (qDetail != null)
                {
                    rocordbreakageInfo.AuditAuth = qDetail.AuditAuth;
                    rocordbreakageInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            //报损记录单end

            // 采购退货单begin
            if (row["DFlag1"].ToString().Trim() != "")
            {
                createreturnInfo.NewCreateNum = SysConvert.TryToInt32(row["DFlag1"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "采购退货单"; });
                if (qDetail != null)
                {
                    createreturnInfo.EditAuth = qDetail.EditAuth;
                    createreturnInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["DFlag2"].ToString().Trim() != "")
            {
                createreturnInfo.AuditNum = SysConvert.TryToInt32(row["DFlag2"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "采购退货单"; });
                if (qDetail != null)
                {
                    createreturnInfo.AuditAuth = qDetail.AuditAuth;
                    createreturnInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            if (row["DFlag3"].ToString().Trim() != "")
            {
                createreturnInfo.NoAuditNum = SysConvert.TryToInt32(row["DFlag3"].ToString().Trim());

                qDetail = AuthList.Find(delegate(MyWork i) { return i.OrderName == "采购退货单"; });
                if (qDetail != null)
                {
                    createreturnInfo.AuditAuth = qDetail.AuditAuth;
                    createreturnInfo.SearchAuth = qDetail.SearchAuth;
                }
            }
            //采购退货单end

            return MyWorkInfo;
        }
        #endregion

        #region 获取新的待发货单信息
        /// <summary>
        /// IsHave is true only when at least one row came back. It is set to false before the null
        /// check, so the out parameter is assigned on every path.
        /// </summary>
        public static List<NoSendOrderInfo> GetNoSendOrderInfo(long UserID, out bool IsHave)
        {
            List<NoSendOrderInfo> myLstNoSendOrder = new List<NoSendOrderInfo>();

            var sbSql = new StringBuilder();
            // Only UserID is sent. The procedure alone decides which orders count as not yet sent.
            sbSql.AppendFormat("exec CRMpGet_MineNoSendOrder {0}", UserID);

            var ds = DatabaseHelper.GetTableNoName(sbSql.ToString());

            IsHave = false;
            if (ds == null)
            {
                return myLstNoSendOrder;
            }

            // Assumes the DataSet has at least one table; an empty DataSet throws here.
            var tableCount = ds.Tables[0].Rows.Count;

            // With zero rows, the empty list comes back and IsHave stays false.
            if(tableCount == 0)
            {
                return myLstNoSendOrder;
            }
            else
            {
                // Each row becomes one NoSendOrderInfo that holds only its code and its id.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    myLstNoSendOrder.Add(BuildMyNoSendOrderLst(dr));
                }

                IsHave = true;
                return myLstNoSendOrder;
            }
        }
        /// <summary>
        /// 构造工作表
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static NoSendOrderInfo BuildMyNoSendOrderLst(DataRow row)
        {
            // Only OrderCode and OrderID are read, each only when it is not blank. OrderCode is
            // kept as trimmed text and OrderID is converted to a number.
            NoSendOrderInfo myWorkInfo = new NoSendOrderInfo();

            if (row["OrderCode"].ToString().Trim() != "")
            {
                myWorkInfo.OrderCode = row["OrderCode"].ToString().Trim();
            }
            if (row["OrderID"].ToString().Trim() != "")
            {
                myWorkInfo.OrderID = SysConvert.TryToInt64(row["OrderID"].ToString().Trim());
            }
          
            return myWorkInfo;
        }
        #endregion

        #region 获取某个角色对某个单据操作的权限(定时执行)
        /// <summary>
        /// On a failed query the user sees a message and the list is empty. The dashboard then
        /// shows counts without any rights.
        /// </summary>
        private static List<MyWork> GetUserOrdersAuth(long UserID)
        {
            // Holds one MyWork per rights row, with only OrderName and the three rights filled;
            // the counts stay at their defaults.
            List<MyWork> OrderAuthLst = new List<MyWork>();

            var sb = new StringBuilder();
            sb.AppendFormat("exec CRMpGet_OrderMenuPopeDom {0}", UserID);
            var ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds == null)
            {
                // The list is returned empty on this path, and GetMyWorkInfo goes on to the counts
                // query anyway.
                MessageService.ShowInformation("未连接上数据库，请联系管理员！");
            }
            else
            {
                // 批量操作
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Every row of the first table is kept, including rows whose OrderName is
                    // blank. Those rows match no dashboard entry.
                    var myWorkInfo = BuildOrderAuth(dr);
                    OrderAuthLst.Add(myWorkInfo);
                }
            }

            return OrderAuthLst;
        }
        /// <summary>
        /// 构造某单据操作权限
        /// </summary> 
        private static MyWork BuildOrderAuth(DataRow row)
        {
            // OrderName is trimmed, so a rights row named " 调拨单 " still matches the exact-name
            // lookups in BuildMyWorkRow. Blank rights columns leave the MyWork defaults.
            MyWork myWorkInfo = new MyWork();

            if (row["OrderName"].ToString().Trim() != "")
            {
                myWorkInfo.OrderName = SysConvert.TryToString(row["OrderName"].ToString().Trim());
            }
            if (row["EditAuth"].ToString().Trim() != "")
            {
                myWorkInfo.EditAuth = SysConvert.TryToInt32(row["EditAuth"].ToString().Trim());
            }
            if (row["AuditAuth"].ToString().Trim() != "")
            {
                myWorkInfo.AuditAuth = SysConvert.TryToInt32(row["AuditAuth"].ToString().Trim());
            }
            if (row["SearchAuth"].ToString().Trim() != "")
            {
                myWorkInfo.SearchAuth = SysConvert.TryToInt32(row["SearchAuth"].ToString().Trim());
            }

            return myWorkInfo;
        }
        #endregion 
        #endregion

        #region==> 超级管理员登录验证操作

         #region 超级管理员登录验证操作
        /// <summary>
        /// 超级管理员登录验证操作
        /// </summary>
       public static int AdminLoginCheck(string SuperPassWord)
        {
            // The password goes through EscapeSql and is quoted as one string argument. The check
            // itself happens in the procedure.
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRM_SuperAdminLoginCheck '{0}'", EscapeSql(SuperPassWord));
      
            // The scalar result is turned into text and then into an int. A null result makes the
            // ToString call throw before any conversion.
            return SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(sb.ToString()).ToString());
        }
        #endregion

        #region 超级管理员的操作界面验证

       /// <summary>
       /// Returns ControlParam1 of the setting row whose ObjectID is 4, or an empty string when
       /// there is no such row or the query fails. If several rows match, the last one wins.
       /// Convert.ToInt64 throws on a DBNull ObjectID.
       /// </summary>
       public static string AdminIsLogin()
       {
           StringBuilder sb = new StringBuilder();
           sb.AppendFormat("exec CRMpGet_EnterpriseSettingInfo");
           DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
           string Paramiter = "";

           // With no tables, Tables[0] throws before the row count is checked.
           if (ds != null && ds.Tables[0].Rows.Count != 0)
           {
               foreach (DataRow dr in ds.Tables[0].Rows)
               {
                   if (Convert.ToInt64(dr["ObjectID"]) == 4)
                   {
                       Paramiter = Convert.ToString(dr["ControlParam1"]);
                   }
               }
           }

           return Paramiter;

       }
        #endregion

        #endregion
      
       #region==> 记录系统登录信息日志 <==

       #region 记录系统登录信息日志
       /// <summary>
       /// 记录系统登录信息日志
       /// </summary>
       public static void LoginRecord(string LoginTime, string HostIP, string HostName, string UserName, long UserID,string version)
       {
           // UserID goes in unquoted as a number, and every text argument passes through EscapeSql
           // first.
           StringBuilder sb = new StringBuilder();
           // The login time is passed as the string the caller supplied, not formatted here. The
           // procedure's reply is not used.
           sb.AppendFormat("exec CRM_SystemUserLogin_Add {0},'{1}','{2}','{3}','{4}','{5}'",UserID,EscapeSql(LoginTime), EscapeSql(UserName), EscapeSql(HostIP),EscapeSql(HostName),EscapeSql(version));
           DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
        
       }
       #endregion

       #endregion

       #region==> 港口放货预约单 <==

        #region 取得港口预约信息
        /// <summary>
        /// Returns a new empty PortInfo when nothing is found. If several rows come back, the last
        /// one wins.
        /// </summary>
        public static PortInfo GetPortInfo(long objectID)
        {
            PortInfo info = new PortInfo();

            StringBuilder sb = new StringBuilder();
            // The id is written as a bare number. No user or franchiser is sent with it, unlike
            // the list calls below.
            sb.AppendFormat("exec CRM_PortInfo_Get {0}", objectID);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        info = BuildPortInfo(dr);
                    }
                }
            }
            return info;
        }
        #endregion



        #region 获取所有未填写的港口预约信息
        /// <summary>
        /// 获取所有未填写的港口预约信息
        /// </summary>
        /// <returns></returns>
        public static List<PortInfo> GetPortInfos()
        {
            // Each row of the first table becomes one PortInfo through BuildPortInfo. A failed
            // query and an empty table both give an empty list.
            List<PortInfo> returnValue = new List<PortInfo>();
            StringBuilder sb = new StringBuilder();
            // Limited to the current user's franchiser.
            sb.AppendFormat("exec CRM_PortInfo_GetNoCheckInfo @FranchiserID={0}", AuthHelper.currentUser.FranchiserID);

            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        returnValue.Add(BuildPortInfo(dr));
                    }
                }
            }
            return returnValue;
        }
        #endregion

         #region 获取所有需要提醒的预约信息
        /// <summary>
        /// 获取所有需要提醒的港口预约信息
        /// </summary>
        /// <returns></returns>
        public static List<PortInfo> GetPortInfos_Msg()
        {
            List<PortInfo> returnValue = new List<PortInfo>();
            StringBuilder sb = new StringBuilder();
            // Same shape as the unfiltered GetPortInfos. Only the procedure differs, and the
            // result is scoped to the current FranchiserID.
            sb.AppendFormat("exec CRM_PortInfo_GetMsg @FranchiserID={0}", AuthHelper.currentUser.FranchiserID);

            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        returnValue.Add(BuildPortInfo(dr));
                    }
                }
            }
            return returnValue;
        }
        #endregion
       #region 获取所有相应的港口预约信息
       /// <summary>
       /// 获取所有港口预约信息
       /// </summary>
       /// <returns></returns>
       public static List<PortInfo> GetPortInfos(string beginTime, string endTime, string tiHuoStatus, string createManID)
       {
           // The filters reach the procedure as text, so the server parses the two time strings. A
           // null filter becomes the empty literal '' after EscapeSql and AppendFormat.
           List<PortInfo> returnValue = new List<PortInfo>();
           StringBuilder sb = new StringBuilder();
           // All filters go in as quoted strings, in the order the procedure expects: begin, end,
           // status, franchiser, creator.
           sb.AppendFormat("exec CRM_PortInfo_GetList '{0}','{1}','{2}','{3}','{4}'",
               EscapeSql(beginTime), EscapeSql(endTime), EscapeSql(tiHuoStatus), AuthHelper.currentUser.FranchiserID, EscapeSql(createManID));

           DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
           if (ds != null)
           {
               DataTable dt = ds.Tables[0];
               if (dt.Rows.Count > 0)
               {
                   foreach (DataRow dr in dt.Rows)
                   {
                       // Unlike the other port lists, each row gets two display strings added
                       // after it is built.
                       PortInfo info = BuildPortInfo(dr);

                       // Ext1 and Ext2 hold display ranges in the form start~end, each as
                       // yyyy-MM-dd. A missing end date leaves a trailing "~". A missing start
                       // date leaves the Ext field untouched, even when an end date exists.
                       if (info.WillSendStartDate.HasValue )
                       {
                           info.Ext1 = string.Format("{0}~{1}", info.WillSendStartDate.Value.ToString("yyyy-MM-dd"), info.WillSendEndDate == null ?"" : info.WillSendEndDate.Value.ToString("yyyy-MM-dd"));

                       }

                       if (info.WillDeliveryStartDate.HasValue)
                       {

                           info.Ext2 = string.Format("{0}~{1}", info.WillDeliveryStartDate.Value.ToString("yyyy-MM-dd"), info.WillDeliveryEndDate == null ? "" : info.WillDeliveryEndDate.Value.ToString("yyyy-MM-dd"));

                       }

                       returnValue.Add(info);
                   }
               }
           }
           return returnValue;
       }
       #endregion

        #region 获取记录数
        /// <summary>
        /// 获取所有未填写的港口预约信息的记录数
        /// </summary>
        /// <returns></returns>
        public static int GetNoCheckPortInfoCount()
        {
            // Defaults to 0, so no reply, no rows and an unreadable first cell all give 0. For
            // example, a first cell of 7 returns 7.
            int returnCount = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRM_PortInfo_GetNoCheckInfoCount @FranchiserID={0}", AuthHelper.currentUser.FranchiserID);

            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // A first cell that is not a number gives 0, the same as when there are no
                    // rows.
                    int.TryParse(dt.Rows[0][0].ToString(), out returnCount);
                    return returnCount;
                }
            }

            return 0;
        }
        #endregion

        #region 更新预计拿货预约信息
        /// <summary>
        /// 更新预计拿货预约信息
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="willDeliveryStartDate"></param>
        /// <param name="willDeliveryEndDate"></param>
        /// <returns></returns>
        public static Result UpdatePortInfo_WillDeliveryDate(long objectID, DateTime willDeliveryStartDate,DateTime willDeliveryEndDate)
        {
            StringBuilder sb = new StringBuilder();
            // ret is a Result with its defaults. It is what comes back when the query fails or
            // returns no tables.
            Result ret = new Result();

            // The dates are formatted with the current culture by AppendFormat. The server must be
            // able to parse that text.
            sb.AppendFormat("exec CRM_PortInfo_UpdateWillDeliveryDate {0},'{1}','{2}'", objectID, willDeliveryStartDate,willDeliveryEndDate);
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            // The reply is read only when there is at least one table. int.TryParse turns a flag
            // that is not a number into 0.
            if(ds != null && ds.Tables.Count > 0)
            {
                int flag =0;
                // The reply's first row holds the flag in column 0 and the message in column 1. If
                // the first table is empty, this throws. A failed query returns a default Result.
                int.TryParse(ds.Tables[0].Rows[0][0].ToString(), out flag);
                
                // Msg is column 1 of the first row, so the reply needs at least two columns, or
                // this indexer throws.
                return new Result { Flag = flag, Msg = ds.Tables[0].Rows[0][1].ToString() };
            }
           
            return ret;
        }
        #endregion

         #region 回填实际拿货日期
        /// <summary>
        /// 回填实际拿货日期
        /// </summary>
        /// <returns></returns>
        public static Result UpdatePortInfo_ActuallSendDate(long objectID, DateTime ActuallSendDate, int ActualNatualcounts, int Lackcounts, int IfPay, string FranchiserRemark)
        {
            // Handles the reply the same way as UpdatePortInfo_WillDeliveryDate: the flag comes
            // from column 0, the message from column 1, and defaults are returned when the query
            // fails.
            StringBuilder sb = new StringBuilder();
            Result ret = new Result();

            // The counts and IfPay are sent quoted, and the date is formatted with the current
            // culture, as in the update above.
            sb.AppendFormat("exec CRM_PortInfo_UpdateActuallSendDate {0},'{1}','{2}','{3}','{4}','{5}'", objectID, ActuallSendDate, ActualNatualcounts, Lackcounts, IfPay, EscapeSql(FranchiserRemark));
            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                int flag = 0;
                // A flag cell that is not a number becomes 0, and the message is still taken from
                // column 1.
                int.TryParse(ds.Tables[0].Rows[0][0].ToString(), out flag);

                return new Result { Flag = flag, Msg = ds.Tables[0].Rows[0][1].ToString() };
            }

            return ret;
        }
        #endregion

        #region 构造港口放货预约单
        /// <summary>
        /// The text fields Title, Info, ContainerCode and CreateManName start as empty strings, so
        /// they are never null after building. Nullable dates are left null when their column is
        /// DBNull. Every column read here must exist in the result, or the indexer throws.
        /// </summary>
        private static PortInfo BuildPortInfo(DataRow row)
        {
            // Starts from a new PortInfo and fills each field from its column. String and number
            // columns are copied only when their trimmed text is not empty, while the nullable
            // fields are checked with DataRow.IsNull.
            PortInfo portInfo = new PortInfo();
            portInfo.Title = "";
            portInfo.Info = "";
            portInfo.ContainerCode = "";
            portInfo.CreateManName = "";
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                portInfo.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["Title"]).Trim() != "")
            {
                portInfo.Title = row["Title"].ToString().Trim();
            }
            if (SysConvert.TryToString(row["Info"]).Trim() != "")
            {
                portInfo.Info = row["Info"].ToString().Trim();
            }
            if (SysConvert.TryToString(row["ContainerCode"]).Trim() != "")
            {
                portInfo.ContainerCode = row["ContainerCode"].ToString().Trim();
            }
            // ArrivalDate and FreeArrvialDate are converted with TryToDateTime only when the cell
            // is not blank; otherwise they keep PortInfo's defaults.
            if (SysConvert.TryToString(row["ArrivalDate"]).Trim() != "")
            {
                portInfo.ArrivalDate = SysConvert.TryToDateTime(row["ArrivalDate"].ToString().Trim()); 
                    
            }
                
            if (SysConvert.TryToString(row["FreeArrvialDate"]).Trim() != "")
            {
                portInfo.FreeArrvialDate = SysConvert.TryToDateTime(row["FreeArrvialDate"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["WillDeliveryDate"]).Trim() != "")
            {
                // A DBNull value already fails the blank check above, so WillDeliveryDate stays
                // unset in that case rather than being set to null here.
                if (row.IsNull("WillDeliveryDate"))
                {
                    portInfo.WillDeliveryDate = null;
                }
                else
                {
                    portInfo.WillDeliveryDate = SysConvert.TryToDateTime(row["WillDeliveryDate"].ToString().Trim());
                }
            }
            // ActualDeliveryDate is set to null for DBNull, so it is null after building even if
            // PortInfo starts it with another value.
            if (row.IsNull("ActualDeliveryDate"))
            {
                portInfo.ActualDeliveryDate = null;
            }
            else
            {
                portInfo.ActualDeliveryDate = SysConvert.TryToDateTime(row["ActualDeliveryDate"].ToString().Trim());
            }

            if (row.IsNull("ActualDeliveryDate"))
            {
                portInfo.ActualDeliveryDate = null;
            }
            else
            {
                portInfo.ActualDeliveryDate = SysConvert.TryToDateTime(row["ActualDeliveryDate"].ToString().Trim());
            }

            // OverTimeDays is read as an int and OverTimeMoney as a decimal. Both keep their
            // defaults when blank.
            if (SysConvert.TryToString(row["OverTimeDays"]).Trim() != "")
            {
                portInfo.OverTimeDays = SysConvert.TryToInt32(row["OverTimeDays"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["OverTimeMoney"]).Trim() != "")
            {
                portInfo.OverTimeMoney = SysConvert.TryToDecimal(row["OverTimeMoney"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["Status"]).Trim() != "")
            {
                portInfo.Status = SysConvert.TryToInt32(row["Status"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["CreateManID"]).Trim() != "")
            {
                portInfo.CreateManID = SysConvert.TryToInt32(row["CreateManID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["CreateManName"]).Trim() != "")
            {
                portInfo.CreateManName = row["CreateManName"].ToString().Trim();
            }
            if (SysConvert.TryToString(row["Flag"]).Trim() != "")
            {
                portInfo.Flag = SysConvert.TryToInt32(row["Flag"].ToString().Trim());
            }

            // SendInform is a string that stays null for DBNull, so unlike Title it can be null
            // after building.
            if (row.IsNull("SendInform"))
            {
                portInfo.SendInform = null;
            }
            else
            {
                portInfo.SendInform = row["SendInform"].ToString().Trim();
            }

            // WillSendDate and ActuallSendDate follow the same IsNull rule as ActualDeliveryDate.
            if (row.IsNull("WillSendDate"))
            {
                portInfo.WillSendDate = null;
            }
            else
            {
                portInfo.WillSendDate = SysConvert.TryToDateTime(row["WillSendDate"].ToString().Trim());
            }
            if (row.IsNull("ActuallSendDate"))
            {
                portInfo.ActuallSendDate = null;
            }
            else
            {
                portInfo.ActuallSendDate = SysConvert.TryToDateTime(row["ActuallSendDate"].ToString().Trim());
            }

            // When these columns are DBNull, the fields keep PortInfo's defaults.
            if (!row.IsNull("ActualNatualcounts"))
            {
                portInfo.ActualNatualcounts = SysConvert.TryToInt32(row["ActualNatualcounts"].ToString().Trim());
            }


            if (!row.IsNull("Lackcounts"))
            {
                portInfo.Lackcounts = SysConvert.TryToInt32(row["Lackcounts"].ToString().Trim());
            }

            if (!row.IsNull("IfPay"))
            {
                portInfo.IfPay = SysConvert.TryToInt32(row["IfPay"].ToString().Trim());
            }

            if (!row.IsNull("FranchiserRemark"))
            {
                portInfo.FranchiserRemark = row["FranchiserRemark"].ToString().Trim();
            }

            if (!row.IsNull("Startstation"))
            {
                portInfo.Startstation = row["Startstation"].ToString().Trim();
            }

            // The last five dates use the blank-text rule. WillSendStartDate, WillSendEndDate,
            // WillDeliveryStartDate and WillDeliveryEndDate feed the Ext1 and Ext2 ranges built in
            // the filtered GetPortInfos.
            if (SysConvert.TryToString(row["WillArrivalDate"]).Trim() != "")
            {
                portInfo.WillArrivalDate = SysConvert.TryToDateTime(row["WillArrivalDate"].ToString().Trim());
              
            }

             if (SysConvert.TryToString(row["WillSendStartDate"]).Trim() != "")
            {
                portInfo.WillSendStartDate = SysConvert.TryToDateTime(row["WillSendStartDate"].ToString().Trim());
              
            }

              if (SysConvert.TryToString(row["WillSendEndDate"]).Trim() != "")
            {
                portInfo.WillSendEndDate = SysConvert.TryToDateTime(row["WillSendEndDate"].ToString().Trim());
              
            }

              if (SysConvert.TryToString(row["WillDeliveryStartDate"]).Trim() != "")
              {
                  portInfo.WillDeliveryStartDate = SysConvert.TryToDateTime(row["WillDeliveryStartDate"].ToString().Trim());

              }

              if (SysConvert.TryToString(row["WillDeliveryEndDate"]).Trim() != "")
              {
                  portInfo.WillDeliveryEndDate = SysConvert.TryToDateTime(row["WillDeliveryEndDate"].ToString().Trim());

              }




            return portInfo;
        }


      
        #endregion

        #endregion


    }
}
