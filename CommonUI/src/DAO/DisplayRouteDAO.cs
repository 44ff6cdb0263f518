/*
 * Loads the display routes for the current user from a stored procedure and turns each row into a
 * DisplayRoute. GetDisplayRoute runs the query and passes every row of the first returned table to
 * BuildRow, which copies ObjectID and RouteName only when the column's text is not blank.
 */
using System.Collections.Generic;
using System.Data;
using FlexGUI.Common;
using DBLibrary;
using CommonUI.Model;
using CommonUI.Authorization;

namespace CommonUI.DAO
{
    public class DisplayRouteDAO
    {
        /// <summary>
        /// 取得陈列线路
        /// </summary>
        /// <returns></returns>
        public static List<DisplayRoute> GetDisplayRoute()
        {
            List<DisplayRoute> lstDisplayRoute = new List<DisplayRoute>();
            DataSet dsReturn = DatabaseHelper.GetTableNoName("EXEC CRM_DisplayPolicy_GetRoute", AuthHelper.currentUser.UserID);
            // Null here means the query gave no DataSet, while an empty list means it ran but
            // found no routes, so callers must handle both.
            if (dsReturn == null)
                return null;

            // Only the first table is read, so the DataSet must hold at least one table.
            foreach (DataRow row in dsReturn.Tables[0].Rows)
            {
                lstDisplayRoute.Add(BuildRow(row));
            }
            return lstDisplayRoute;
        }

        /// <summary>
        /// 构建实体类
        /// </summary>
        private static DisplayRoute BuildRow(DataRow row)
        {
            // Rows from the loop above are never null, so this guard only matters for other
            // callers.
            if (row == null)
                return null;
            DisplayRoute vDisplayRoute = new DisplayRoute();
            // A value that trims to nothing, such as "  ", is skipped, so ObjectID keeps its
            // default instead of going through the Int64 conversion.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                vDisplayRoute.ObjectID = SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            }
            // A blank RouteName leaves the property at its default rather than setting an empty
            // string.
            if (SysConvert.TryToString(row["RouteName"]).Trim() != "")
            {
                vDisplayRoute.RouteName = SysConvert.TryToString(row["RouteName"].ToString().Trim());
            }
            return vDisplayRoute;
        }
    }
}
