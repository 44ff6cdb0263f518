/*
 * Loads the display policies for the signed-in user by running a stored procedure with that user's
 * ID and a query type, then turns each returned row into a DisplayPolicy.
 */
using System.Collections.Generic;
using System.Data;
using FlexGUI.Common;
using DBLibrary;
using CommonUI.Model;
using CommonUI.Authorization;

namespace CommonUI.DAO
{
    public class DisplayPolicyDAO
    {
        public static List<DisplayPolicy> GetDispalyPolicy(int QueryType)
        {
            List<DisplayPolicy> objList = new List<DisplayPolicy>();
            // AuthHelper.currentUser must be set before this call. The command text is built by
            // concatenation: user 7 with QueryType 2 gives "EXEC CRM_DisplayPolicy_GetDisplay
            // 7,2".
            DataSet ds = DatabaseHelper.GetTableNoName(
                "EXEC CRM_DisplayPolicy_GetDisplay" + " " + AuthHelper.currentUser.UserID.ToString() + "," + QueryType.ToString());
            // A null DataSet yields null rather than an empty list, so callers must handle both.
            if (ds == null)
                return null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DisplayPolicy obj = BuildRow(dr);
                objList.Add(obj);
            }
            return objList;
        }

        private static DisplayPolicy BuildRow(DataRow row)
        {
            if (row == null)
                return null;
            DisplayPolicy retObj = new DisplayPolicy();
            // A column whose text trims to empty is skipped, and the property keeps its default.
            if (SysConvert.TryToString(row["ObjectID"]).Trim() != "")
            {
                retObj.ObjectID = (long)SysConvert.TryToInt64(row["ObjectID"].ToString().Trim());
            }
            if (SysConvert.TryToString(row["DisplayTitle"]).Trim() != "")
            {
                retObj.DisplayTitle = (string)SysConvert.TryToString(row["DisplayTitle"].ToString().Trim());
            }
            return retObj;
        }
    }
}
