/*
 * Reads and writes a data dictionary and its detail entries through stored procedures. Each method
 * formats an exec statement with StringBuilder.AppendFormat and runs it through DatabaseHelper.
 * Reads return the DataSet from GetTableNoName. Add, update and delete return the first scalar as
 * a long, and the modify-date read returns it as a DateTime. Text values are escaped and quoted,
 * numeric IDs go in unquoted, and the user identity is read from SystemInfoModule._context and
 * AuthHelper.currentUser on every call rather than stored.
 */
using System;
using System.Data;
using System.Text;
using DBLibrary; 
using FlexGUI.Common; 
using CommonUI.Authorization;

namespace SystemInfo.Dao
{
    public class DataDictionaryDao
    {

        /// <summary>
        /// 读取系统数据字典
        /// </summary>
        /// <returns></returns>
        public static DataSet ReadDataDictionary()
        {

            // The current user ID is inserted unquoted, so for user 15 the text becomes exec
            // CRM_DataDictionary_GL 15.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendFormat("exec CRM_DataDictionary_GL {0}", SystemInfoModule._context.CurrentUserID);
            DataSet ds = DatabaseHelper.GetTableNoName(sbSQL.ToString());

            return ds;
        }

        /// <summary>
        /// 读取明细系统数据字典
        /// </summary>
        /// <returns></returns>
        public static DataSet ReadDataDictionaryDetail()
        {

            // Same pattern as ReadDataDictionary but against the detail procedure; the DataSet is
            // returned as is, with no check here for null or empty tables.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendFormat("exec CRM_DataDictionarydetail_GL {0}", SystemInfoModule._context.CurrentUserID);
            DataSet ds = DatabaseHelper.GetTableNoName(sbSQL.ToString());

            return ds;
        }

        /// <summary>
        /// 新增明细系统数据字典
        /// </summary>
        /// <returns></returns>
        public static  long AddDataDictionaryDetail(CommonUI.Model.DataDictionaryDetail DataDictionaryDetail)
        {

            StringBuilder sbSQL = new StringBuilder();
            // The procedure takes its arguments by position: ID, the two quoted text fields, then
            // the module user ID and the franchiser and account IDs of AuthHelper.currentUser at
            // call time.
            sbSQL.AppendFormat("exec  CRM_DataDictionarydetail_Add {0},'{1}','{2}',{3},{4},{5}"
                , DataDictionaryDetail.ID
                , EscapeSql(DataDictionaryDetail.DisplayName)
                , EscapeSql(DataDictionaryDetail.Description)
                , SystemInfoModule._context.CurrentUserID
                , AuthHelper.currentUser.FranchiserID, AuthHelper.currentUser.AccountID);
            Object retValue = DatabaseHelper.ExecuteScalar(sbSQL.ToString());
            // Whatever scalar the procedure returns is converted by SysConvert.TryToInt64 and
            // passed back unchanged; its meaning is set by the procedure.
            long result = SysConvert.TryToInt64(retValue);

            return result;
        }


        /// <summary>
        /// 更新明细系统数据字典
        /// </summary>
        /// <returns></returns>
        public static long UpdataDataDictionaryDetail(CommonUI.Model.DataDictionaryDetail DataDictionaryDetail)
        {

            StringBuilder sbSQL = new StringBuilder();
            // The record is identified by ObjectID first, then ID. ModifyDate is sent as a quoted
            // string from SysConvert.DateToString, and ReadDicModifyDateTime reads the stored
            // modify date for an ObjectID.
            sbSQL.AppendFormat("exec CRM_DataDictionarydetail_Update {0},{1},'{2}','{3}',{4},'{5}'"
                , DataDictionaryDetail.ObjectID
                , DataDictionaryDetail.ID
                , EscapeSql(DataDictionaryDetail.DisplayName)
                , EscapeSql(DataDictionaryDetail.Description)
                , SystemInfoModule._context.CurrentUserID
                , SysConvert.DateToString(DataDictionaryDetail.ModifyDate)
                );
            Object retValue = DatabaseHelper.ExecuteScalar(sbSQL.ToString());
            long result = SysConvert.TryToInt64(retValue);

            return result;
        }

        /// <summary>
        /// 删除明细系统数据字典
        /// </summary>
        /// <returns></returns>
        public static long DelDataDictionaryDetail(string ObjectID)
        {


            StringBuilder sbSQL = new StringBuilder();
            // ObjectID arrives here as a string and is sent as a quoted, escaped literal, whereas
            // ReadDicModifyDateTime takes a long and sends it unquoted.
            sbSQL.AppendFormat("exec CRM_DataDictionarydetail_Del '{0}'", EscapeSql(ObjectID));
            Object retValue = DatabaseHelper.ExecuteScalar(sbSQL.ToString());
            long result = SysConvert.TryToInt64(retValue);

            return result;
        }
        /// <summary>
        /// 读取明细系统数据字典的修改时间
        /// </summary>
        /// <returns></returns>
        public  static DateTime ReadDicModifyDateTime(long ObjectID)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendFormat("exec CRMpGet_DDdetailMDateByOID {0}",ObjectID);
             Object retValue = DatabaseHelper.ExecuteScalar(sbSQL.ToString());
             // SysConvert.TryToDateTime turns the scalar into the result; this method adds no
             // handling of its own for a missing row.
             DateTime result = SysConvert.TryToDateTime(retValue);

            return result;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its surrounding '...' literal, e.g.
        /// it's becomes it''s. Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
