/*
 * Turns a procedure spec such as "findapp(appid,code=5)" into a name plus an argument map. It then
 * renders that map as an exec statement, filling placeholder arguments from a bound object's
 * public properties by reflection. The constructor's parsing fills Name and ProcedureArgs, and
 * BuildProcedureSqlCommand only reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace FlexGUI.Common
{
    public class ProcedureInfo
    {
        public ProcedureInfo()
        { }

        /// <summary>
        /// 带参数的存储过程，如findapp[(appid,appcode)]
        /// </summary>
        /// <param name="ProcedureParams"></param>
        public ProcedureInfo(string ProcedureParams):this()
        {
            // The three cases are no "(" (the whole text is the name), "name()" (the name only),
            // and text ending in ")" (name plus arguments). Any other shape leaves Name null.
            if (ProcedureParams.IndexOf('(') == -1)
                Name = ProcedureParams;
            else if (ProcedureParams.IndexOf(')') - ProcedureParams.IndexOf('(') == 1)
                Name = ProcedureParams.Remove(ProcedureParams.IndexOf('('));
            else if (ProcedureParams.EndsWith(")"))
            {
                Name = ProcedureParams.Remove(ProcedureParams.IndexOf('('));
                // The length removes the name and both parentheses, so "findapp(appid,code=5)"
                // yields "appid,code=5". Spaces are not trimmed, and a repeated key makes
                // Dictionary.Add throw.
                var items2Bind = ProcedureParams.Substring(ProcedureParams.IndexOf('(') + 1, ProcedureParams.Length - Name.Length - 2).Split(',');

                // A bare item "appid" maps to the placeholder "{appid}". An item "code=5" maps to
                // the literal "5", and only the text between the first and second "=" is kept.
                foreach (var item in items2Bind)
                    ProcedureArgs.Add(item.Split('=')[0], item.Contains("=") ? item.Split('=')[1] : "{" + item + "}");
            }
        }

        /// <summary>
        /// 根据动态参数的方式生成存储过程，以注重性能为主
        /// </summary>
        /// <param name="bindingData"></param>
        /// <returns></returns>
        public string BuildProcedureSqlCommand(object bindingData)
        {
            StringBuilder sb = new StringBuilder();
            string key = "";
            PropertyInfo pi; object value;
            foreach (var item in ProcedureArgs)
            {
                // If bindingData is null, placeholders fall through to the else branch and are
                // emitted literally, such as "@appid:={appid}".
                if (bindingData != null && item.Value.StartsWith("{") && item.Value.EndsWith("}"))
                {
                    key = "";
                    if (item.Value.Contains("="))
                        key = item.Value.Remove(item.Value.Length-1).Split('=')[1];
                    else
                        key = item.Value.Remove(item.Value.Length - 1).Remove(0, 1);//本字段

                    // An argument whose property is missing or null is left out entirely. With
                    // appid=7 and code "5", this yields "exec findapp @appid:=7,@code:=5;".
                    pi = bindingData.GetType().GetProperty(key);
                    if (pi != null)
                    {
                        value = pi.GetValue(bindingData, null);
                        if (value != null)
                        {
                            // The exec prefix is inserted only after the loop, so this length
                            // check sees arguments alone and adds commas between them.
                            if (sb.Length > 0)
                                sb.Append(",");
                            sb.AppendFormat("@{0}:={1}", item.Key, value);
                        }
                    }
                }
                else
                {
                    if (sb.Length > 0)
                        sb.Append(",");
                    sb.AppendFormat("@{0}:={1}", item.Key, item.Value);
                }
            }

            sb.Insert(0, string.Format("exec {0} ", Name));

            sb.Append(";");
            return sb.ToString();
        }

        public string Name { get; set; }
        public Dictionary<string, string> ProcedureArgs
        {
            get { return _ProcedureArgs; }
            set { _ProcedureArgs = value; }
        }//带参数的模式

        /// <summary>
        /// The map is created up front so the constructor can Add to it directly.
        /// </summary>
        private Dictionary<string, string> _ProcedureArgs = new Dictionary<string, string>();
    }
}
