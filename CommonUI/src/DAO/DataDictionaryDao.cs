/*
 * Reads a data dictionary and its details by keyword, trying the shared DataDictionary cache
 * before the database. The procedure returns one row per detail with the dictionary's own columns
 * repeated, and GetDataDictionaryByKeyWord folds the rows into one DataDictionary by passing the
 * object built so far back into BuildDataDictionaryFull for each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Authorization;
using CommonUI.Helper;
using CommonUI.Model;

namespace CommonUI.DAO
{
    /// <summary>
    /// 数据字典（只读）。字典的维护在 SystemInfo.Dao.DataDictionaryDao。
    /// </summary>
    public class DataDictionaryDao
    {
        /// <summary>
        /// 按关键字取得字典及其明细。
        /// Reads the cache first, then the database. Never null: an unknown keyword gives a
        /// dictionary with that keyword and no details.
        /// </summary>
        public static DataDictionary GetDataDictionaryByKeyWord(string KeyWord)
        {
            // Find returns the cached object itself, so a caller that changes the result changes
            // the cached dictionary.
            DataDictionary info = CacheHelper.GetCacheList<DataDictionary>().Find(i => i.KeyWord == KeyWord);
            if (info != null)
            {
                return info;
            }

            // The current user's ObjectID is sent along with the keyword; the dictionary built
            // from the database result is not put into the cache here.
            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_DataDictionaryByKeyWord", KeyWord, AuthHelper.currentUser.ObjectID);
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The first row creates the dictionary; later rows only add details. With
                    // detail ObjectIDs 5, 0 and 5, the first row adds detail 5, the second none,
                    // and the third replaces it, leaving one detail.
                    info = BuildDataDictionaryFull(info, dr);
                }
            }
            if (info == null)
            {
                info = new DataDictionary() { KeyWord = KeyWord };
            }
            return info;
        }

        /// <summary>
        /// 由“字典 + 明细”的一行构造字典，或把该行的明细并入已有的字典。
        /// The row carries the dictionary in DataDictionary_ObjectID (and, when present,
        /// DataDictionary_KeyWord, DataDictionary_DisplayName, DataDictionary_IsFlag) and one
        /// detail in ObjectID, ID, DisplayName, Description and the audit columns. A row whose
        /// detail ObjectID is blank or 0 adds no detail; a detail already in the list is replaced.
        /// </summary>
        public static DataDictionary BuildDataDictionaryFull(DataDictionary info, DataRow row)
        {
            DataTable table = row.Table;
            // Header columns are read only when a new dictionary is made, so values they carry in
            // later rows are ignored; KeyWord, DisplayName and IsFlag are optional columns,
            // DataDictionary_ObjectID is not.
            if (info == null)
            {
                info = new DataDictionary();
                if (SysConvert.TryToString(row["DataDictionary_ObjectID"]).Trim() != "")
                    info.ObjectID = SysConvert.TryToInt64(row["DataDictionary_ObjectID"].ToString().Trim());
                if (table.Columns.Contains("DataDictionary_KeyWord") && SysConvert.TryToString(row["DataDictionary_KeyWord"]).Trim() != "")
                    info.KeyWord = SysConvert.TryToString(row["DataDictionary_KeyWord"]).Trim();
                if (table.Columns.Contains("DataDictionary_DisplayName") && SysConvert.TryToString(row["DataDictionary_DisplayName"]).Trim() != "")
                    info.DisplayName = SysConvert.TryToString(row["DataDictionary_DisplayName"]).Trim();
                // IsFlag is true only for the value 1; 0, 2 or any other number gives false.
                if (table.Columns.Contains("DataDictionary_IsFlag") && SysConvert.TryToString(row["DataDictionary_IsFlag"]).Trim() != "")
                    info.IsFlag = SysConvert.TryToInt32(row["DataDictionary_IsFlag"].ToString().Trim()) == 1;
            }

            long detailID = SysConvert.TryToInt64(SysConvert.TryToString(row["ObjectID"]).Trim());
            // Negative detail IDs are skipped just as 0 is.
            if (detailID > 0)
            {
                DataDictionaryDetail detail = new DataDictionaryDetail();
                detail.ObjectID = detailID;
                if (SysConvert.TryToString(row["ID"]).Trim() != "")
                    detail.ID = SysConvert.TryToInt64(row["ID"].ToString().Trim());
                if (SysConvert.TryToString(row["DisplayName"]).Trim() != "")
                    detail.DisplayName = SysConvert.TryToString(row["DisplayName"]).Trim();
                if (SysConvert.TryToString(row["Description"]).Trim() != "")
                    detail.Description = SysConvert.TryToString(row["Description"]).Trim();
                if (SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                    detail.CreateUserID = SysConvert.TryToInt64(row["CreateUserID"].ToString().Trim());
                if (SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                    detail.ModifyUserID = SysConvert.TryToInt64(row["ModifyUserID"].ToString().Trim());
                if (SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                    detail.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
                if (SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                    detail.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());

                // Removing before adding keeps detail ObjectIDs unique, but a replaced detail
                // moves to the end of the list rather than keeping its position.
                info.Detail.RemoveAll(i => i.ObjectID == detailID);
                info.Detail.Add(detail);
            }
            return info;
        }
    }
}
