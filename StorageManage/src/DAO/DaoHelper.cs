using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FlexGUI.Common;

namespace StorageManage.DAO
{
    /// <summary>
    /// Turns the rows the storage, sales and report procedures return into models: a column fills the
    /// model's property of the same name, a column "Owner$Name" the property Name of the model's Owner
    /// (when it has one) and, like any column without a property, goes into the model's ValueDict
    /// under its name (the grids show both; "Commodity$CommodityName" and the like are such columns).
    /// </summary>
    public static class DaoHelper
    {
        public static T Build<T>(DataRow row) where T : DataCurrency, new()
        {
            T info = new T();
            foreach (DataColumn column in row.Table.Columns)
            {
                object value = row[column] is DBNull ? null : row[column];
                object target = info;
                string[] path = column.ColumnName.Split('$');
                if (path.Length == 2)
                {
                    PropertyInfo owner = typeof(T).GetProperty(path[0]);
                    target = owner == null ? null : owner.GetValue(info, null);
                }
                PropertyInfo property = target == null ? null : target.GetType().GetProperty(path.Length == 2 ? path[1] : column.ColumnName);
                if (path.Length == 2 || property == null || !property.CanWrite)
                    info.ValueDict[column.ColumnName] = value;
                if (property == null || !property.CanWrite || value == null)
                    continue;
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (type.IsEnum)
                    value = value is string && !char.IsDigit(((string)value)[0]) && ((string)value)[0] != '-'
                        ? Enum.Parse(type, (string)value) : Enum.ToObject(type, SysConvert.TryToInt32(value));
                else if (type == typeof(bool))
                    value = SysConvert.TryToInt32(value) != 0 || value.ToString() == "True";
                else if (type == typeof(string))
                    value = value is DateTime ? SysConvert.DateToString((DateTime)value) : value.ToString();
                else
                    value = Convert.ChangeType(value, type);
                property.SetValue(target, value, null);
            }
            return info;
        }

        public static List<T> BuildList<T>(DataSet ds, int table = 0) where T : DataCurrency, new()
        {
            List<T> list = new List<T>();
            if (ds != null && ds.Tables.Count > table)
                foreach (DataRow row in ds.Tables[table].Rows)
                    list.Add(Build<T>(row));
            return list;
        }

        /// <summary>明细串：行以 @@@ 相连，列以 %@# 相连（存储过程按这两个记号拆开）</summary>
        public static string JoinRows(IEnumerable<object[]> rows)
        {
            List<string> lines = new List<string>();
            foreach (object[] fields in rows)
            {
                string[] texts = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                    texts[i] = fields[i] is DateTime ? SysConvert.DateToString((DateTime)fields[i]) : SysConvert.TryToString(fields[i]).Replace("%@#", "").Replace("@@@", "");
                lines.Add(string.Join("%@#", texts));
            }
            return string.Join("@@@", lines.ToArray());
        }
    }
}
