/*
 * Reads the display groups visible to the logged-in user. GetDisplayGroup runs a stored procedure
 * keyed by the current user's ID, then turns each row of the first result table into a
 * DisplayGroup through BuildRow.
 */
using System;
using System.Collections.Generic;
using FlexGUI.Common;
using System.Data;
using CommonUI.Model;
using DBLibrary;
using CommonUI.Authorization;

namespace CommonUI.DAO
{
    public class DisplayGroupDAO
    {
        /// <summary>
        /// 取得陳列組別
        /// </summary>
        /// <returns></returns>
        public static List<DisplayGroup> GetDisplayGroup()
        {
            List<DisplayGroup> lstDisplayGroup = new List<DisplayGroup>();
            // The user ID is appended to the command text, so a user must be logged in first. A
            // null data set returns null, while a result with no rows returns an empty list.
            DataSet dsReturn = DatabaseHelper.GetTableNoName("EXEC CRM_DisplayPolicy_GetGroup " + AuthHelper.currentUser.UserID.ToString());
            if (dsReturn == null)
                return null;

            DisplayGroup vModel;
            foreach (DataRow row in dsReturn.Tables[0].Rows)
            {
                vModel = BuildRow(row);
                lstDisplayGroup.Add(vModel);
            }
            return lstDisplayGroup;
        }

        /// <summary>
        /// 构建实体类
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static DisplayGroup BuildRow(DataRow row)
        {
            if (row == null)
                return null;
            DisplayGroup vDisplayGroup = new DisplayGroup();

            // Each column is copied only when its trimmed text is non-empty, so a blank ObjectID
            // or GroupName leaves that property at its default.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                vDisplayGroup.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["GroupName"]).Trim() != "")
            {
                vDisplayGroup.GroupName = SysConvert.TryToString(row["GroupName"].ToString().Trim());
            }
           
            return vDisplayGroup;
        }
    }
}
