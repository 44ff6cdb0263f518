/*
 * Builds SQL text for the warehouse stored procedures and runs it through DatabaseHelper, with one
 * static method per operation. String values go through EscapeSql before they are placed inside
 * quoted literals, while numeric and flag values are formatted in unquoted. Most calls also insert
 * the current user's ObjectID from AuthHelper.currentUser, and the add call also inserts its
 * FranchiserID and AccountID, so a user must be signed in before any of these run. Each scalar
 * result is converted with TryToInt64 or TryToString, and the check methods turn those values into
 * booleans.
 */
using System;
using System.Text;
using System.Data;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Model;
using CommonUI.DAO;
using CommonUI.Authorization;

namespace BaseInfo.DAO
{
    public class WareHouse
    {
        /// <summary>
        /// Returns null for null input and otherwise doubles every single quote, so a'b becomes
        /// a''b and stays a single literal inside the surrounding quotes.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        public static long AddWareHouse(WareHouseInfo ware)
        {
            long result;

            StringBuilder strsql = new StringBuilder();
            // ProcedureAdapter.etraString is appended to the procedure name before the argument
            // list; placeholders 0 to 2 and 10 are quoted text, and the rest are unquoted numbers
            // and flags.
            strsql.AppendFormat("exec CRM_WareHouse_ADD_117" + CommonUI.Common.ProcedureAdapter.etraString + @" '{0}','{1}','{2}',{3},{4},{5},{6},{7},{8},{9},'{10}'",
                EscapeSql(ware.CName), EscapeSql(ware.Code), EscapeSql(ware.Description), CommonUI.Authorization.AuthHelper.currentUser.ObjectID,
                ware.BatchFlag, ware.QualityFlag, ware.CarFlag, CommonUI.Authorization.AuthHelper.currentUser.FranchiserID, CommonUI.Authorization.AuthHelper.currentUser.AccountID,
                ware.BusinessManID, EscapeSql(ware.BusinessMan));
            // The first scalar of the result is converted through a string to a long, and that
            // value is returned as the result of the add.
            result = DatabaseHelper.ExecuteScalar(strsql.ToString()).TryToString().TryToInt64();

            return result;

        }

        public static string EditWareHouse(WareHouseInfo ware)
        {


            string result;
            StringBuilder strsql = new StringBuilder();
            // ModifyDate is formatted by DateToString and passed as quoted text, after the
            // warehouse ObjectID, the three escaped strings and the current user's ObjectID.
            strsql.AppendFormat(
                "exec CRM_WareHouse_Update_117 {0},'{1}','{2}','{3}',{4},'{5}',{6},{7},{8},{9},'{10}'", ware.ObjectID,
                EscapeSql(ware.CName), EscapeSql(ware.Code), EscapeSql(ware.Description), CommonUI.Authorization.AuthHelper.currentUser.ObjectID, ware.ModifyDate.DateToString(),
                ware.BatchFlag, ware.QualityFlag, ware.CarFlag, ware.BusinessManID, EscapeSql(ware.BusinessMan));

            // Unlike the add and delete calls, the scalar is kept as text and returned to the
            // caller unchanged.
            result = DatabaseHelper.ExecuteScalar(strsql.ToString()).TryToString().TryToString();

            return result;
        }

        public static long DelWareHouse( string ObjectID )
        {
            long result;
            StringBuilder strsql = new StringBuilder();
            // ObjectID arrives as a string and is converted with TryToInt64 before formatting, so
            // only its numeric value is written into the SQL text.
            strsql.AppendFormat("exec CRM_WareHouse_Del {0}", ObjectID.TryToInt64());

            result = DatabaseHelper.ExecuteScalar(strsql.ToString()).TryToString().TryToInt64();

            return result;
        }

        public static bool HasVerifed(Int64 ObjectID)
        {
            bool flag;
            StringBuilder strsql = new StringBuilder();

            strsql.AppendFormat("EXEC CRMpGet_WareHouseBillByID {0}", ObjectID);
            Int64 objResult = DatabaseHelper.ExecuteScalar(strsql.ToString()).TryToInt64();

            // Only a scalar that converts to 0 gives true; any other value gives false.
            if (objResult == 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            return flag;
        }

        public static bool HasSameWare(String CName)
        {

            StringBuilder strSql = new StringBuilder();
            // The name is compared within the scope of the current user's ObjectID, which is
            // passed as the first argument.
            strSql.AppendFormat("exec CRMpGet_CheckWareHouseSameName {0},'{1}'", CommonUI.Authorization.AuthHelper.currentUser.ObjectID, EscapeSql(CName));
            DataSet ds = DatabaseHelper.GetTableNoName(strSql.ToString());
            // Any row in the first returned table counts as a duplicate name.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        public static bool IsBusinessManUsed(Int64 BusinessManID, Int64 ObjectID )
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("EXEC CRMpGet_WareHouseByBMID {0},{1},{2}",BusinessManID,ObjectID,CommonUI.Authorization.AuthHelper.currentUser.ObjectID);
            long result = DatabaseHelper.ExecuteScalar(strSql.ToString()).TryToInt64();
            // Only a scalar of exactly 1 counts as used; 0 or any other value returns false.
            if (result == 1) return true;

            return false;
        }
    }
}
