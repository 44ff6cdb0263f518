using System;
using System.Reflection;
using DBLibrary;
using FlexGUI.Common;
using CommonUI.Authorization;
using CommonUI.Model;

namespace CommonUI.DAO
{
    /// <summary>
    /// 按单据编码规则（ReceiptSet 维护的 BillCode / BillCodeDetail）取得编号
    /// </summary>
    public class GetSerialNoDao
    {
        /// <summary>
        /// 该单据是否已设定含流水号的编码规则
        /// </summary>
        public static bool IsExistNO(EnumReceiptType type)
        {
            return SysConvert.TryToInt32(DatabaseHelper.ExecuteScalar("exec CRMpGet_BillCodeExist", Identify(type), AuthHelper.currentUser.ObjectID)) > 0;
        }

        /// <summary>
        /// 预览下一个编号，不占用流水号（打开窗体、取消不会用掉编号）。
        /// An empty string means the bill has no numbering rule.
        /// </summary>
        public static string GetNoOccupySerialNO(EnumReceiptType type)
        {
            return SysConvert.TryToString(DatabaseHelper.ExecuteScalar("exec CRMpGet_BillCode_NoOccupySerialNO", Identify(type), AuthHelper.currentUser.ObjectID));
        }

        /// <summary>
        /// 取得下一个编号并占用它（保存前调用）。
        /// An empty string means the bill has no numbering rule.
        /// </summary>
        public static string GetOccupySerialNO(EnumReceiptType type)
        {
            return SysConvert.TryToString(DatabaseHelper.ExecuteScalar("exec CRM_BillCode_OccupySerialNO", Identify(type), AuthHelper.currentUser.ObjectID));
        }

        /// <summary>
        /// The rule's Identify is the bill's first declared name in EnumReceiptType (商品 for
        /// Goods and Commodity, 销售订单 for 订单管理 ...). ToString() cannot be used, because
        /// for a value with several names it may return any of them.
        /// </summary>
        private static string Identify(EnumReceiptType type)
        {
            foreach (FieldInfo field in typeof(EnumReceiptType).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if ((int)field.GetValue(null) == (int)type)
                {
                    return field.Name;
                }
            }
            return type.ToString();
        }
    }
}
