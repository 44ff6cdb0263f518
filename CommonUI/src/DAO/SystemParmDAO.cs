/*
 * Reads system parameters without writing them. GetSystemParmByType looks in the cache, keyed by
 * the option's number, and then asks a stored procedure. It passes the first returned row to
 * BuildSystemParmInfo. BuildSystemParmInfo needs the core columns in every row. It reads the audit
 * columns only when the row's table has them, so result sets without them still build.
 */
using System;
using System.Data;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Helper;
using CommonUI.Model;

namespace CommonUI.DAO
{
    /// <summary>
    /// 系统参数（只读）。参数的修改在 SystemInfo.Dao.SystemParm。
    /// </summary>
    public class SystemParmDAO
    {
        /// <summary>
        /// 构造系统参数对象。KeyWord holds the SystemOptionType number (or name) as text; the
        /// audit columns are read when present.
        /// </summary>
        public static SystemParmInfo BuildSystemParmInfo(DataRow row)
        {
            SystemParmInfo info = new SystemParmInfo();
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
                info.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            if (SysConvert.TryToString(row["Type"]).Trim() != "")
                info.Type = SysConvert.TryToString(row["Type"]).Trim();
            // Enum.Parse accepts either numeric text such as "3" or a member name. Text that is
            // neither throws ArgumentException, which propagates to the caller.
            if (SysConvert.TryToString(row["KeyWord"]).Trim() != "")
                info.KeyWord = (SystemOptionType)Enum.Parse(typeof(SystemOptionType), SysConvert.TryToString(row["KeyWord"]).Trim());
            if (SysConvert.TryToString(row["DisplayName"]).Trim() != "")
                info.DisplayName = SysConvert.TryToString(row["DisplayName"]).Trim();
            if (SysConvert.TryToString(row["InstallValue"]).Trim() != "")
                info.InstallValue = SysConvert.TryToString(row["InstallValue"]).Trim();
            if (SysConvert.TryToString(row["DefaultValue"]).Trim() != "")
                info.DefaultValue = SysConvert.TryToString(row["DefaultValue"]).Trim();
            if (SysConvert.TryToString(row["Memo"]).Trim() != "")
                info.Memo = SysConvert.TryToString(row["Memo"]).Trim();

            // The row's own table tells which optional columns this result set carries.
            DataTable table = row.Table;
            // Columns.Contains is checked first because indexing a column that is not in the table
            // throws.
            if (table.Columns.Contains("CreateUserID") && SysConvert.TryToString(row["CreateUserID"]).Trim() != "")
                info.CreateUserID = SysConvert.TryToInt64(row["CreateUserID"].ToString().Trim());
            if (table.Columns.Contains("ModifyUserID") && SysConvert.TryToString(row["ModifyUserID"]).Trim() != "")
                info.ModifyUserID = SysConvert.TryToInt64(row["ModifyUserID"].ToString().Trim());
            if (table.Columns.Contains("CreateDate") && SysConvert.TryToString(row["CreateDate"]).Trim() != "")
                info.CreateDate = SysConvert.TryToDateTime(row["CreateDate"].ToString().Trim());
            if (table.Columns.Contains("ModifyDate") && SysConvert.TryToString(row["ModifyDate"]).Trim() != "")
                info.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"].ToString().Trim());
            return info;
        }

        /// <summary>
        /// 取得一项系统参数。
        /// Reads the cache (keyed by the option's number) first, then the database. Never null:
        /// an option with no row gives a SystemParmInfo with that KeyWord and no values.
        /// </summary>
        public static SystemParmInfo GetSystemParmByType(SystemOptionType type)
        {
            // The cache key is the option's numeric value widened to long, so option 5 is looked
            // up as 5L.
            SystemParmInfo info = CacheHelper.GetCacheItem<SystemParmInfo>((long)type);
            // A cache hit is returned directly, with no database call.
            if (info != null)
            {
                return info;
            }

            DataSet ds = DatabaseHelper.GetTableNoName("exec CRMpGet_SystemParmByKeyWord", (int)type, AuthHelper.currentUser.ObjectID);
            // A null DataSet, a DataSet with no tables, or an empty table all fall through to the
            // bare result below.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is used even when the procedure returns several.
                return BuildSystemParmInfo(ds.Tables[0].Rows[0]);
            }
            // Only KeyWord is set here, so InstallValue, DefaultValue and the other text fields
            // stay unset. Callers must handle them being empty.
            return new SystemParmInfo() { KeyWord = type };
        }
    }
}
