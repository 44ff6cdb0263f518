using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FlexGUI.Common;

namespace SaleManage.DAO
{
    /// <summary>
    /// Fills the sales models from the rows the sales procedures return: a column fills the
    /// model's property of its name, a column "Owner$Name" the property Name of the model's Owner
    /// (Commodity$CommodityUOM, sellorder$BillCode ...), which a grid column of that name also finds in the
    /// model's ValueDict; other columns are left out.
    /// </summary>
    internal static class SaleDaoHelper
    {
        public static T Build<T>(DataRow row) where T : new()
        {
            T info = new T();
            foreach (DataColumn column in row.Table.Columns)
            {
                if (row[column] is DBNull)
                    continue;
                object target = info;
                string[] path = column.ColumnName.Split('$');
                if (path.Length == 2)
                {
                    if (info is DataCurrency)
                        (info as DataCurrency).ValueDict[column.ColumnName] = row[column];
                    PropertyInfo owner = typeof(T).GetProperty(path[0]);
                    target = owner == null ? null : owner.GetValue(info, null);
                }
                PropertyInfo property = target == null ? null : target.GetType().GetProperty(path[path.Length - 1]);
                if (property != null && property.CanWrite)
                    property.SetValue(target, ToType(row[column], property.PropertyType), null);
            }
            return info;
        }

        public static List<T> BuildList<T>(DataSet ds, int table = 0) where T : new()
        {
            List<T> list = new List<T>();
            if (ds != null && ds.Tables.Count > table)
                foreach (DataRow row in ds.Tables[table].Rows)
                    list.Add(Build<T>(row));
            return list;
        }

        private static object ToType(object value, Type type)
        {
            if (type.IsEnum)
                return Enum.ToObject(type, SysConvert.TryToInt32(value));
            if (type == typeof(bool))
                return SysConvert.TryToInt32(value) != 0;
            if (type == typeof(string))
                return value is DateTime ? SysConvert.DateToString((DateTime)value) : value.ToString();
            return Convert.ChangeType(value, type);
        }

        /// <summary>单引号加倍，以便放进 '...'</summary>
        public static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
