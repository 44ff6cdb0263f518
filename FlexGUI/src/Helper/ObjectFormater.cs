/*
 * Turns a value into display text or a number. doFormate applies a .NET numeric or date format
 * string, and doFormateNum applies a numeric format and returns a double. Both accept a
 * "ZeroNull:" prefix, which is stripped before formatting.
 */
using System;
using FlexGUI.Common;

namespace FlexGUI.Helper
{
    public class ObjectFormater
    {
        //指定格式化
        public static object doFormate(string formateStr, object o)
        {
            // A null value gives an empty string, not null.
            if (o == null) return "";
            String result = o.ToString();
            // Without a format, the value's own ToString text comes back unchanged.
            if (formateStr == null) return result;
            if (Validator.IsNumber(result))
            {
                //处理零时返回null格式：ZeroNull:格式化类型如0.###
                if (formateStr.Contains("ZeroNull:"))
                {
                    // With the prefix, zero returns null: "ZeroNull:0.###" gives null for 0 and
                    // "1.5" for 1.5.
                    if (0.0 == Convert.ToDouble(result))
                        return null;
                    //绑定grid里面时不支持返回null必须要有值去格式化前面的空值
                    formateStr= formateStr.Replace("ZeroNull:", "");
                }
                result = Convert.ToDouble(result).ToString(formateStr);                
            }
            else if (Validator.IsDateTime(result))
            {
                //处理时间格式化
                DateTime date = Convert.ToDateTime(result);
                // Dates on the same day as Consts.NullDate, or at DateTime.MinValue, show as empty
                // text.
                if (date.Date == Consts.NullDate.Date || date.Date == DateTime.MinValue) return "";
                formateStr = formateStr.Replace("ZeroNull:", "");
                result = date.ToString(formateStr);
            }
            return result;
        }
        //数字格式化
        public static object doFormateNum(string formateStr, object o)
        {
            if (o == null) return "";
            String result = o.ToString();
            if (Validator.IsNumber(result))
            {
                // "p" or "P" scales by 100: 0.125 gives "12.5%".
                if (formateStr.ToLower() == "p")
                {
                    return (Convert.ToDouble(result)*100).ToString("0.###")+"%";
                }
                else
                {
                    //处理零时返回null格式：ZeroNull:格式化类型如0.###
                    if (formateStr.Contains("ZeroNull:"))
                    {
                        if (0.0 == Convert.ToDouble(result))
                            return null;
                        //绑定grid里面时不支持返回null必须要有值去格式化前面的空值
                        formateStr = formateStr.Replace("ZeroNull:", "");
                    }
                    result = Convert.ToDouble(result).ToString(formateStr);
                    // The formatted text is parsed back, so "0.##" on 1.236 returns the double
                    // 1.24 rather than a string.
                    return Convert.ToDouble(result);
                }
            }
            else return result ;
        }
    }
}
