/*
 * Looks up organisation rows through a stored procedure, passing a type name and a list of service
 * IDs as quoted text, and turns each returned row into a ServiceUnitInfo. GetServiceUnitObjectID
 * builds the exec command, escapes both arguments with SqlText, and returns the mapped rows in the
 * order the first result table gives them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DBLibrary;
using FlexGUI.Common;
using System.Data;
using CommonUI.Model;

namespace CommonUI.DAO
{
    internal class ServiceUnitDAO
    {

        /// <summary>
        /// Returns an empty list, not null, when the call yields no DataSet or a DataSet with no
        /// tables; only the first table is read.
        /// </summary>
        public static List<ServiceUnitInfo> GetServiceUnitObjectID(string TypeName, string ServiceIDs)
        {
            List<ServiceUnitInfo> list = new List<ServiceUnitInfo>();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("exec CRMpGet_OrganizeIDByName '{0}','{1}'", SqlText(TypeName), SqlText(ServiceIDs));
            DataSet ds = DatabaseHelper.GetTableNoName(strSql.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ServiceUnitInfo temp = new ServiceUnitInfo();
                    // ID columns holding DBNull are skipped and keep their default value, while a
                    // DBNull OrgName becomes an empty string.
                    if (ds.Tables[0].Rows[i]["ObjectID"] != null && ds.Tables[0].Rows[i]["ObjectID"] != DBNull.Value)
                    {
                        temp.ObjectID = Convert.ToInt64(ds.Tables[0].Rows[i]["ObjectID"]);
                    }
                    if (ds.Tables[0].Rows[i]["PersonGroupID"] != null && ds.Tables[0].Rows[i]["PersonGroupID"] != DBNull.Value)
                    {
                        temp.PersonGroupID = Convert.ToInt64(ds.Tables[0].Rows[i]["PersonGroupID"]);
                    }
                    if (ds.Tables[0].Rows[i]["ParentGroupID"] != null && ds.Tables[0].Rows[i]["ParentGroupID"] != DBNull.Value)
                    {
                        temp.ParentGroupID = Convert.ToInt64(ds.Tables[0].Rows[i]["ParentGroupID"]);
                    }
                    if (ds.Tables[0].Rows[i]["OrgName"] != null)
                    {
                        temp.OrgName = Convert.ToString(ds.Tables[0].Rows[i]["OrgName"]);
                    }
                    list.Add(temp);
                }
            }
            return list;
        }

        /// <summary>
        /// Doubles each single quote so the value stays one literal inside its quoted argument,
        /// e.g. ab'c becomes ab''c. Null stays null, which AppendFormat writes as nothing, so the
        /// argument is sent as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
