/*
 * Runs three franchiser and user queries against stored procedures and maps their rows to
 * UserInfoDeliverInfo objects. Each public method builds an exec command from fields of one
 * UserInfoSearchParams. Text values are quoted after EscapeSql doubles their single quotes, and
 * enum values are written as bare integers. The returned DataSet is then read row by row through
 * the row builder that matches that procedure's columns: user details, franchisers with and
 * without a count bill for a date, or box amounts per franchiser. Empty results give an empty list
 * rather than null, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FlexGUI.Common;
using System.Data;
using DBLibrary;
using SystemInfo.Model;

namespace FindUserInfo
{
    class UserInfoDeliverInfoDAO
    {
        /// <summary>
        /// 按照 用户名，用户ID，管理部，事业部，物流中心查询
        /// </summary>
        /// <returns></returns>
        public static List<UserInfoDeliverInfo> QueryDeliverUserInfo(UserInfoSearchParams param)
        {
            #region 查询
            List<UserInfoDeliverInfo> deliverList = new List<UserInfoDeliverInfo>();
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // The five filters go in the procedure's positional order: franchiser name, franchiser
            // ID, user name, login name, then center ID. A null field is sent as ''.
            sbSql.AppendFormat("exec CRMpGet_UserInfoIndependent '{0}','{1}','{2}','{3}','{4}'", EscapeSql(param.FranchiserName),
                                                               EscapeSql(param.FranchiserID), EscapeSql(param.UserName), EscapeSql(param.UserLoadName), EscapeSql(param.FranchiserCenterID));
            DataSet ds = DatabaseHelper.GetTableNoName(sbSql.ToString());

            // A null DataSet and a first table with no rows both return the empty list.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return deliverList;
            else
            {
                foreach (DataRow row in ds.Tables[0].Rows)// datatable
                {
                    UserInfoDeliverInfo deliverInfoS = new UserInfoDeliverInfo();

                    deliverInfoS = BuildRowForUserInfo(row);

                    deliverList.Add(deliverInfoS);

                }
                return deliverList;
            }
            #endregion
        }
        /// <summary>
        /// 按时间查询特配加盟商
        /// </summary>
        /// <returns></returns>
        public static List<UserInfoDeliverInfo> QueryDeliverFranchiserByTime(UserInfoSearchParams param)
        {
            #region 查询
            List<UserInfoDeliverInfo> deliverList = new List<UserInfoDeliverInfo>();
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // The start date is sent as a quoted string, while the franchiser type is cast to its
            // int value and written unquoted; a type whose value is 2 produces a command ending in
            // ',2'.
            sbSql.AppendFormat("exec CRMpGet_CheckFranchiserCountingBill '{0}',{1}", EscapeSql(param.StartDateFranchiserByTime),
                                                                             (int)param.FranchiserTypeFranchiserByTime);
            DataSet ds = DatabaseHelper.GetTableNoName(sbSql.ToString());
            // This check looks at the table count rather than the row count, because rows are read
            // from the first and second tables below depending on the requested status.
            if (ds == null || ds.Tables.Count == 0) return deliverList;
            else
            {
                // FranchiserStatus picks the tables. "已盘点" reads only the first table, "未盘点" only
                // the second, and "全部" reads both, with first-table rows ahead of second-table
                // rows. Any other value, null included, returns an empty list.
                if (param.FranchiserStatus == "已盘点" || param.FranchiserStatus == "全部")
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        UserInfoDeliverInfo deliverInfoS = new UserInfoDeliverInfo();
                        deliverInfoS = BuildRowFranchiserByTime(row);
                        deliverList.Add(deliverInfoS);
                    }
                }
                if (param.FranchiserStatus == "未盘点" || param.FranchiserStatus == "全部")
                {
                    // This loop reads the second result table, so it relies on the procedure
                    // returning at least two tables whenever "未盘点" or "全部" is requested.
                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        UserInfoDeliverInfo deliverInfoS = new UserInfoDeliverInfo();
                        deliverInfoS = BuildRowFranchiserByTime(row);
                        deliverList.Add(deliverInfoS);
                    }
                }

                return deliverList;
            }
            #endregion
        }
        /// <summary>
        /// 按时间查询服务处加盟商
        /// </summary>
        /// <returns></returns>
        public static List<UserInfoDeliverInfo> QueryDeliverFranchiserForAcc(UserInfoSearchParams param)
        {
            #region 查询
            List<UserInfoDeliverInfo> deliverList = new List<UserInfoDeliverInfo>();
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // Builds the same command shape as the by-time query, but from the ForAcc date and
            // type fields. Only the first result table is read, through BuildRowFranchiserForAcc.
            sbSql.AppendFormat("exec CRMpGet_QueryFranchiserCountingBillFWC '{0}',{1}", EscapeSql(param.StartDateFranchiserForAcc),
                                                                             (int)param.FranchiserTypeFranchiserForAcc);
            DataSet ds = DatabaseHelper.GetTableNoName(SysConvert.TryToString(sbSql));
            if (ds == null || ds.Tables[0].Rows.Count == 0) return deliverList;
            else
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    UserInfoDeliverInfo deliverInfoS = new UserInfoDeliverInfo();
                    deliverInfoS = BuildRowFranchiserForAcc(row);
                    deliverList.Add(deliverInfoS);
                }
                return deliverList;
            }
            #endregion
        }

        /// <summary>
        /// 载入用户信息
        /// </summary>
        /// <param name="row">从数据库查询返回的为信息行</param>
        private static UserInfoDeliverInfo BuildRowForUserInfo(DataRow row)
        {
            // Each of the nine columns must be present in the row, or the indexer throws. A value
            // that is blank after trimming, DBNull included, leaves that property unset. PassWord
            // is copied as plain text like the other columns.
            UserInfoDeliverInfo deliverInfo = new UserInfoDeliverInfo();

            if (row["SalesDepartment"].ToString().Trim() != "")
            {
                deliverInfo.SalesDepartment = SysConvert.TryToString(row["SalesDepartment"].ToString().Trim());
            }
            if (row["MarketingResearch"].ToString().Trim() != "")
            {
                deliverInfo.MarketingResearch = SysConvert.TryToString(row["MarketingResearch"].ToString().Trim());
            }
            if (row["RoomService"].ToString().Trim() != "")
            {
                deliverInfo.RoomService = SysConvert.TryToString(row["RoomService"].ToString().Trim());
            }
            if (row["FranchiserID"].ToString().Trim() != "")
            {
                deliverInfo.FranchiserID = SysConvert.TryToString(row["FranchiserID"].ToString().Trim());
            }
            if (row["FranchiserName"].ToString().Trim() != "")
            {
                deliverInfo.FranchiserName = SysConvert.TryToString(row["FranchiserName"].ToString().Trim());
            }
            if (row["UserLoadName"].ToString().Trim() != "")
            {
                deliverInfo.UserLoadName = SysConvert.TryToString(row["UserLoadName"].ToString().Trim());
            }
            if (row["PassWord"].ToString().Trim() != "")
            {
                deliverInfo.PassWord = SysConvert.TryToString(row["PassWord"].ToString().Trim());
            }
            if (row["UserName"].ToString().Trim() != "")
            {
                deliverInfo.UserName = SysConvert.TryToString(row["UserName"].ToString().Trim());
            }
            if (row["FranchiserCenterID"].ToString().Trim() != "")
            {
                deliverInfo.FranchiserCenterID = SysConvert.TryToString(row["FranchiserCenterID"].ToString().Trim());
            }

            return deliverInfo;
        }
        /// <summary>
        /// 加载加盟商类型
        /// </summary>
        /// <param name="row">从数据库查询返回的为信息行</param>
        private static UserInfoDeliverInfo BuildRowFranchiserByTime(DataRow row)
        {
            // Maps the lower-case columns of the by-time procedure onto the model: yxbname to
            // ManagerDepartment, yybname to SalesDepartment, sxqyname to MarketingResearch and
            // fwcname to RoomService. The same row shape is used for both result tables.
            UserInfoDeliverInfo deliverInfo = new UserInfoDeliverInfo();

            if (row["yxbname"].ToString().Trim() != "")
            {
                deliverInfo.ManagerDepartment = SysConvert.TryToString(row["yxbname"].ToString().Trim());
            }
            if (row["yybname"].ToString().Trim() != "")
            {
                deliverInfo.SalesDepartment = SysConvert.TryToString(row["yybname"].ToString().Trim());
            }
            if (row["sxqyname"].ToString().Trim() != "")
            {
                deliverInfo.MarketingResearch = SysConvert.TryToString(row["sxqyname"].ToString().Trim());
            }
            if (row["fwcname"].ToString().Trim() != "")
            {
                deliverInfo.RoomService = SysConvert.TryToString(row["fwcname"].ToString().Trim());
            }
            if (row["franchisername"].ToString().Trim() != "")
            {
                deliverInfo.FranchiserName = SysConvert.TryToString(row["franchisername"].ToString().Trim());
            }
            if (row["CountingBillDate"].ToString().Trim() != "")
            {
                // CountingBillDate is converted to a DateTime through SysConvert instead of being
                // kept as text.
                deliverInfo.CheckTime = SysConvert.TryToDateTime(row["CountingBillDate"].ToString().Trim());
            }
            if (row["type"].ToString().Trim() != "")
            {
                // Enum.Parse accepts either a FranchiserType member name, matched
                // case-sensitively, or numeric text. Text that is neither makes it throw
                // ArgumentException, which stops the whole list from loading.
                deliverInfo.FranchiserType = (CommonUI.Common.FranchiserType)Enum.Parse(typeof(CommonUI.Common.FranchiserType), SysConvert.TryToString(row["type"].ToString().Trim()));
            }

            return deliverInfo;
        }
        /// <summary>
        /// 载入信息(服务处加盟商)
        /// </summary>
        /// <param name="row">从数据库查询返回的为信息行</param>
        private static UserInfoDeliverInfo BuildRowFranchiserForAcc(DataRow row)
        {
            // Shares the department and name columns with BuildRowFranchiserByTime, and adds
            // franchiserid plus the three box amounts zramount, bzamount and khamount, each
            // converted to decimal.
            UserInfoDeliverInfo deliverInfo = new UserInfoDeliverInfo();

            if (row["franchiserid"].ToString().Trim() != "")
            {
                deliverInfo.FranchiserID = SysConvert.TryToString(row["franchiserid"].ToString().Trim());
            }
            if (row["yxbname"].ToString().Trim() != "")
            {
                deliverInfo.ManagerDepartment = SysConvert.TryToString(row["yxbname"].ToString().Trim());
            }
            if (row["yybname"].ToString().Trim() != "")
            {
                deliverInfo.SalesDepartment = SysConvert.TryToString(row["yybname"].ToString().Trim());
            }
            if (row["sxqyname"].ToString().Trim() != "")
            {
                deliverInfo.MarketingResearch = SysConvert.TryToString(row["sxqyname"].ToString().Trim());
            }
            if (row["fwcname"].ToString().Trim() != "")
            {
                deliverInfo.RoomService = SysConvert.TryToString(row["fwcname"].ToString().Trim());
            }
            if (row["franchisername"].ToString().Trim() != "")
            {
                deliverInfo.FranchiserName = SysConvert.TryToString(row["franchisername"].ToString().Trim());
            }
            if (row["zramount"].ToString().Trim() != "")
            {
                deliverInfo.NaturalBox = SysConvert.TryToDecimal(row["zramount"].ToString().Trim());
            }
            if (row["bzamount"].ToString().Trim() != "")
            {
                deliverInfo.NormalBox = SysConvert.TryToDecimal(row["bzamount"].ToString().Trim());
            }
            if (row["khamount"].ToString().Trim() != "")
            {
                deliverInfo.CheckBox = SysConvert.TryToDecimal(row["khamount"].ToString().Trim());
            }

            return deliverInfo;
        }

        /// <summary>
        /// Null becomes an empty string and each single quote is doubled, so it's becomes it''s
        /// inside its quoted argument.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

    }
}
