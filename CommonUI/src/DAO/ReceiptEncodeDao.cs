/*
 * Builds exec statements for the bill-code stored procedures as text with
 * StringBuilder.AppendFormat and runs them through DatabaseHelper. The two reads return a DataSet,
 * and the four writes return the procedure's scalar result passed through SysConvert.TryToInt32.
 * Every method reads AuthHelper.currentUser, so a user must be set before any call. Text values
 * are wrapped in single quotes after EscapeSql doubles any embedded quotes, while numeric values
 * are written unquoted.
 */
using System;
using System.Text;
using System.Data;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Authorization;
using CommonUI.Model;

namespace CommonUI.DAO
{
    public class ReceiptEncodeDao
    {
        /// <summary>
        /// 读单据编码头数据
        /// </summary>
        public static DataSet ReadReceiptEncodeTbl()
        {
            StringBuilder sql = new StringBuilder();

            // The current user's ObjectID is the procedure's only argument.
            sql.AppendFormat("exec CRM_BillCode_GL {0}", AuthHelper.currentUser.ObjectID);

            DataSet ds = DatabaseHelper.GetTableNoName(sql.ToString());
            return ds;
        }

        /// <summary>
        /// 读单据编码中的项目数据
        /// </summary>
        public static DataSet ReadFollowTbl1()
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendFormat("exec CRM_BillCodeDetail_GL {0}", AuthHelper.currentUser.ObjectID);

            DataSet ds = DatabaseHelper.GetTableNoName(sql.ToString());

            return ds;
        }

        /// <summary>
        /// 增加项目数据
        /// </summary>
        public static int AddFollowTbl(ReceiptType FollowType)
        {
            StringBuilder strSql = new StringBuilder();

            // There are eight positional arguments, and their order must match the procedure's
            // parameters: code id, order number, quoted name, name length, quoted set value, then
            // the current user's ObjectID, FranchiserID and AccountID. A name of it's is sent as
            // 'it''s'.
            strSql.AppendFormat(@"exec CRM_BillCodeDetail_ADD {0},{1},'{2}',{3},'{4}',{5},{6},{7}",
                FollowType.CodeID, FollowType.OrderNumber, EscapeSql(FollowType.Name), FollowType.NameLength,
                EscapeSql(FollowType.SetValue), AuthHelper.currentUser.ObjectID,AuthHelper.currentUser.FranchiserID,AuthHelper.currentUser.AccountID);

            int ExecuteScalar = SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(strSql.ToString()));

            return ExecuteScalar;
        }

        /// <summary>
        /// 删除项目数据
        /// </summary>
        public static int DelFollowTbl(Int64 ObjectID)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.AppendFormat(@"exec CRM_BillCodeDetail_Del {0}", 
                ObjectID
                );

            int ExecuteScalar = SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(strSql.ToString()));

            return ExecuteScalar;
        }

        /// <summary>
        /// 修改项目信息
        /// </summary>
        public static int UpdateFollowTbl(ReceiptType FollowType)
        {
            StringBuilder strSql = new StringBuilder();

            // Unlike the add, this identifies the row by FollowType.ObjectID instead of CodeID,
            // and sends ModifyDate as a quoted string in seventh place, after the current user's
            // ObjectID.
            strSql.AppendFormat(@"exec CRM_BillCodeDetail_Update {0},{1},'{2}',{3},'{4}',{5},'{6}'",
                FollowType.ObjectID, FollowType.OrderNumber, EscapeSql(FollowType.Name), FollowType.NameLength, EscapeSql(FollowType.SetValue),
                AuthHelper.currentUser.ObjectID, SysConvert.DateToString(FollowType.ModifyDate)
                );

            int ExecuteScalar = SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(strSql.ToString()));

            return ExecuteScalar;
        }

        /// <summary>
        /// 修改前导部分信息
        /// </summary>
        public static int UpdateMainTbl(ReceiptEncodeMainTbl MainType)
        {
            StringBuilder strSql = new StringBuilder();
            // The third argument is always the literal 0; LastBillHead is escaped and quoted, and
            // ModifyDate is formatted by SysConvert.DateToString.
            strSql.AppendFormat(@"exec CRM_BillCode_Update {0},'{1}',{2},{3},'{4}'",
                MainType.ObjectID, EscapeSql(MainType.LastBillHead), 0, AuthHelper.currentUser.ObjectID, SysConvert.DateToString(MainType.ModifyDate)
                );

            int ExecuteScalar = SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar(strSql.ToString()));

            return ExecuteScalar;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Convert.ToString lets any object be passed in; only single quotes are changed, each
            // one doubled so it stays inside the surrounding quoted literal.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
