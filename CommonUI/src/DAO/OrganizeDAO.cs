/*
 * Loads organization lists by running stored procedures through DatabaseHelper.GetTableNoName and
 * turning each row of the first result table into an Organize via BuildRow. GetYYB takes no input.
 * GetFWC and GetFranchiser first parse their string ids into long values, so only those parsed
 * numbers are joined into the EXEC text. Any id that fails to parse makes the method return null
 * before the database is called. A null DataSet also gives null, while a result table with no rows
 * gives an empty list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Model;

namespace CommonUI.DAO
{
    /// <summary>
    /// 数据库操作类。
    /// </summary>
    public class OrganizeDAO
    {
        /// <summary>
        /// 获取营业部
        /// </summary>
        /// <returns></returns>
        public static List<Organize> GetYYB()
        {
            List<Organize> organizes = new List<Organize>();
            DataSet dataTable = DatabaseHelper.GetTableNoName("EXEC CRM_Organize_GetYYB");
            // A null DataSet is passed on as null, not as an empty list, so callers must check for
            // null before using the result.
            if (dataTable == null) return null;

            foreach (DataRow row in dataTable.Tables[0].Rows)
            {
                Organize organize = BuildRow(row);
                organizes.Add(organize);
            }

            return organizes;
        }

        /// <summary>
        /// 获取服务处列表
        /// </summary>
        /// <param name="yybID">营业部标识</param>
        /// <returns></returns>
        public static List<Organize> GetFWC(string yybID)
        {
            long yybNumber;
            // Null, empty or non-numeric input returns null here; for example "12" becomes "EXEC
            // CRM_Organize_GetFWC 12".
            if (!long.TryParse(yybID, out yybNumber)) return null;

            List<Organize> organizes = new List<Organize>();
            DataSet dataTable = DatabaseHelper.GetTableNoName("EXEC CRM_Organize_GetFWC " + yybNumber.ToString());
            if (dataTable == null) return null;

            foreach (DataRow row in dataTable.Tables[0].Rows)
            {
                Organize organize = BuildRow(row);
                organizes.Add(organize);
            }

            return organizes;
        }

        /// <summary>
        /// 获取经销商列表
        /// </summary>
        /// <param name="yybID">营业部标识</param>
        /// <param name="fwcID">服务处标识</param>
        /// <returns></returns>
        public static List<Organize> GetFranchiser(string yybID, string fwcID)
        {
            // A missing id is replaced by "0" before parsing. For example, yybID "5" with fwcID
            // null produces "EXEC CRM_FranchiserInfo_GetByGroupID 5,0".
            if (string.IsNullOrEmpty(yybID))
            {
                yybID = "0";
            }
            if (string.IsNullOrEmpty(fwcID))
            {
                fwcID = "0";
            }

            long yybNumber;
            long fwcNumber;
            // The check stops at the first failure, so if yybID does not parse, fwcID is never
            // tried and the method returns null.
            if (!long.TryParse(yybID, out yybNumber) || !long.TryParse(fwcID, out fwcNumber)) return null;

            List<Organize> organizes = new List<Organize>();
            DataSet dataTable = DatabaseHelper.GetTableNoName("EXEC CRM_FranchiserInfo_GetByGroupID " + yybNumber.ToString() + "," + fwcNumber.ToString());
            if (dataTable == null) return null;

            foreach (DataRow row in dataTable.Tables[0].Rows)
            {
                Organize organize = BuildRow(row);
                organizes.Add(organize);
            }

            return organizes;
        }

        /// <summary>
        /// build data fild method.
        /// </summary>
        private static Organize BuildRow(DataRow row)
        {
            // A null row gives a null Organize, which the calling loops would add to their lists
            // as it is.
            if (row == null) return null;

            Organize organize = new Organize();
            // ObjectID is set only when the trimmed cell text is non-empty; otherwise it keeps the
            // default of a new Organize.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                organize.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            }
            // OrgName follows the same rule, and the stored name has its surrounding spaces
            // trimmed.
            if (SysConvert.TryToString(row["OrgName"]).Trim() != "")
            {
                organize.OrgName = SysConvert.TryToString(row["OrgName"].ToString().Trim());
            }

            return organize;
        }
    }
}
