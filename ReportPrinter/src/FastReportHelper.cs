/*
 * Wraps FastReport to load a report template, attach data and then show a preview, send it to the
 * printer or export it to Excel. The generic overloads join the given file name onto the print
 * template directory and name each list after its item type. The catalogue methods pass a report
 * name to GetFile, which reads PrintTemplate.xml once into a static dictionary to find the
 * template path. Most of these methods return an empty string on success and a message when the
 * template is missing. DePreView and DePrint attach one process-wide ReportPrinted handler that
 * reads the shared static billcode and printas to update a bill's print count.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using FastReport;
using FlexGUI;
using System.ComponentModel;
using FastReport.Data;
using CommonUI.DAO;
using System.Xml;



namespace ReportPrinter
{
    public  class  FastReportHelper
    {

        /// <summary>
        /// Null until GetFile first runs, then filled from the catalogue and keyed by each entry's
        /// ReportName. It is never reloaded, so edits to the catalogue after first use are not
        /// seen. Add throws on a duplicate ReportName, and the entries read before it stay cached.
        /// </summary>
        static Dictionary<string, CommonUI.Model.PrintReportInfo> PrintReportDic = null;

        /// <summary>
        /// Starts at 0 and becomes 1 once DePreView or DePrint has attached
        /// ReportSettings_ReportPrinted. This keeps the handler from being attached twice, which
        /// would count each print twice.
        /// </summary>
        static int printtemp=0;
        /// <summary>
        /// Bill whose print count is raised when a report is printed. Empty means no count change.
        /// DePreView and DePrint set it, and every other entry point resets it to empty so a later
        /// unrelated print does not count against an earlier bill.
        /// </summary>
        static string billcode = "";

        /// <summary>
        /// DePreView sets this to 1 and no method here sets it back to 0. From then on, the print
        /// handler calls Delete on every printed report.
        /// </summary>
        static int printas = 0;

        /// <summary>
        /// 汉化
        /// </summary>
        static FastReportHelper()
        {
            // The locale path is built from the current working directory at the time the class is
            // first used. Any failure is swallowed, so the class still works with FastReport's
            // default resources.
            try{
                string str = Environment.CurrentDirectory + "\\Localization\\Chinese (Simplified).frl";
                FastReport.Utils.Res.LoadLocale(str);
            }
            catch{}
        } 

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="fileName"></param>
        public static void Preview<T>(BindingList<T> dataList, string fileName)
		{
			billcode = "";

			Report report = new Report();

			// The path is plain concatenation, not Path.Combine, so PrintTemplateDirectory must
			// end with a separator or fileName must start with one.
			report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

			// The data source name comes from the first item's ToString(), which by default is the
			// full type name. An empty list is skipped, and an item type that overrides
			// ToString() gets a name the template may not know.
			if (dataList.Count > 0)
				report.RegisterData(dataList, ReName(dataList[0].ToString()),
					BOConverterFlags.AllowFields, 2);

			// The report object is not disposed after it is shown.
			report.Show();


		}

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="fileName"></param>
        public static void Preview<V,W>(BindingList<V> parentList, BindingList<W> childList, string fileName)
		{
			billcode = "";

			Report report = new Report();

			report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

			// Each list gets its own data source name taken from its item type. A template must
			// refer to them by those short names, and a list left empty is simply absent.
			if (parentList.Count > 0)
				report.RegisterData(parentList, ReName(parentList[0].ToString()),
					BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

			report.Show();

		}

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="fileName"></param>
        public static void Preview<V, W>(DataTable dt,BindingList<V> parentList, BindingList<W> childList, string fileName)
		{
			billcode = "";

			Report report = new Report();

			report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

			// The table is registered even when it has no rows, unlike the lists. Its name is cut
			// after the last dot in TableName, like the type names.
			report.RegisterData(dt,ReName(dt.TableName));

            if (parentList.Count > 0)
                report.RegisterData(parentList, ReName(parentList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

			report.Show();

		}

        /// <summary>
        /// 预览3张数据表
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <typeparam name="W"></typeparam>
        /// <typeparam name="Y"></typeparam>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="childList1"></param>
        /// <param name="fileName"></param>
        public static void Preview<V, W,Y>(BindingList<V> parentList, BindingList<W> childList, BindingList<Y> childList1, string fileName)
        {
            billcode = "";

            Report report = new Report();

            report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

            if (parentList.Count > 0)
                report.RegisterData(parentList, ReName(parentList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList1.Count > 0)
                report.RegisterData(childList1, ReName(childList1[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            report.Show();

        }

        /// <summary>
        /// 打印3张数据表
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <typeparam name="W"></typeparam>
        /// <typeparam name="Y"></typeparam>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="childList1"></param>
        /// <param name="fileName"></param>
        public static void Print<V, W, Y>(BindingList<V> parentList, BindingList<W> childList, BindingList<Y> childList1, string fileName)
        {
            billcode = "";

            Report report = new Report();

            report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

            if (parentList.Count > 0)
                report.RegisterData(parentList, ReName(parentList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList1.Count > 0)
                report.RegisterData(childList1, ReName(childList1[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            // Sends the report to the printer with no preview step, using the same registration as
            // the preview overload.
            report.Print();

        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="fileName"></param>
        public static void Print<T>(BindingList<T> dataList, string fileName)
        {
            billcode = "";

            Report report = new Report();

            report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

            if (dataList.Count > 0)
                report.RegisterData(dataList, ReName(dataList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            report.Print();

        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="fileName"></param>
        public static void Print<V, W>(BindingList<V> parentList, BindingList<W> childList, string fileName)
        {
            billcode = "";

            Report report = new Report();

            report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

            if (parentList.Count > 0)
                report.RegisterData(parentList, ReName(parentList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            report.Print();

        }

        /// <summary>
        /// Keeps only the text after the last dot. "Shop.Model.Order" has its last dot at index 10,
        /// so Remove(0, 11) gives "Order". A name with no dot gives -1, so Remove(0, 0) returns it
        /// unchanged. A null name throws.
        /// </summary>
        internal static string ReName(string name)
        {

            int i = name.LastIndexOf(".");
            
            return name.Remove(0, i+1);

        }
        
        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="childList1"></param>
        /// <param name="childList2"></param>
        /// <param name="childList3"></param>
        /// <param name="fileName"></param>
        public static void Preview<V, W, X, Y, Z>(BindingList<V> parentList, BindingList<W> childList, BindingList<X> childList1, BindingList<Y> childList2, BindingList<Z> childList3, string fileName)
        {
            billcode = "";

            Report report = new Report();

            report.Load(FlexGUIGlobal.Instance.PrintTemplateDirectory + fileName);

            if (parentList.Count > 0)
                report.RegisterData(parentList, ReName(parentList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList1.Count > 0)
                report.RegisterData(childList1, ReName(childList1[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList2.Count > 0)
                report.RegisterData(childList2, ReName(childList2[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList3.Count > 0)
                report.RegisterData(childList3, ReName(childList3[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            report.Show();

        }

        /// <summary>
        /// Maps a catalogue report name to a template path and returns it without checking that it
        /// exists. Every caller runs its own File.Exists check.
        /// </summary>
        private static string GetFile(string ReportName)
        {
            if (PrintReportDic == null)
            {
                PrintReportDic = new Dictionary<string, CommonUI.Model.PrintReportInfo>();
                // The catalogue must be PrintTemplate.xml in the template directory. When it is
                // missing, the exception escapes to the caller, and the dictionary stays empty but
                // is no longer null.
                string fileName = System.IO.Path.Combine(FlexGUIGlobal.Instance.PrintTemplateDirectory, "PrintTemplate.xml");
                if (!File.Exists(fileName))
                {
                    throw new Exception("没有找到打印模板列表文件");
                }
                XmlDocument xmlDoc=new XmlDocument();
                xmlDoc.Load(fileName);
                // Only Report elements under Reports/Folder are read. Each one must carry all five
                // attributes, or the missing attribute gives a null reference.
                XmlNodeList xmlNodeList=xmlDoc.SelectNodes("Reports/Folder/Report");
                foreach(XmlNode nd in xmlNodeList)
                {
                    CommonUI.Model.PrintReportInfo reportInfo = new CommonUI.Model.PrintReportInfo();
                    reportInfo.FileName = nd.Attributes["FileName"].Value;
                    reportInfo.ModelClassName = nd.Attributes["ModelClassName"].Value;
                    reportInfo.ModelName = nd.Attributes["ModelName"].Value;
                    reportInfo.AssemblyName = nd.Attributes["AssemblyName"].Value;
                    PrintReportDic.Add(nd.Attributes["ReportName"].Value, reportInfo);
                }
            }

            string result = "";

            string file;
            // An unknown report name becomes an empty file, which fails the check below. It then
            // resolves to the template directory itself, so the caller reports a missing template.
            if (PrintReportDic.ContainsKey(ReportName))
                file = PrintReportDic[ReportName].FileName;
            else
                file = "";

            // A relative catalogue path is tested against the current working directory. If it is
            // found there, it is returned as it stands.
            if (!File.Exists(file))
            {
                // The first candidate puts "plugin/" in front of the full working-directory path.
                // Path.Combine drops CurrentDirectory when PrintTemplateDirectory is absolute.
                result = "plugin/"+Path.Combine(Environment.CurrentDirectory,Path.Combine(FlexGUIGlobal.Instance.PrintTemplateDirectory,file));
                if (!File.Exists(result))
                {
                    // The fallback without the prefix is returned even when it does not exist.
                    result = Path.Combine(Environment.CurrentDirectory, Path.Combine(FlexGUIGlobal.Instance.PrintTemplateDirectory, file));
                }
            }
            else
            {
                result = file;
            }
            return result;
        }

        /// <summary>
        /// 打印预览参数
        /// </summary>
        /// <param name="paraDI"></param>
        /// <param name="paraFileName"></param>
        /// <returns></returns>
        public static string PreView(Dictionary<string, List<object>> paraDI, string paraFileName)
        {
            billcode = "";
            Report report = new Report();
            // An exception from GetFile, such as a missing catalogue, is not caught here and
            // reaches the caller.
            string fileFullPath = GetFile(paraFileName);
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }
            report.Load(fileFullPath);
            foreach (KeyValuePair<string, List<object>> pair in paraDI)
            {

                // A list that holds exactly one object of exactly type DataTable is registered as
                // that table. Anything else, including an empty list or a DataTable subclass, is
                // registered as a business-object list under the key. A null first element throws.
                if (pair.Value.Count == 1 && pair.Value[0].GetType().Equals(typeof(DataTable)))
                {
                    report.RegisterData(pair.Value[0] as DataTable,pair.Key);
                }
                else
                {
                    report.RegisterData(pair.Value, pair.Key, BOConverterFlags.AllowFields, 2);
                }
            }
            // The first open form is used as owner, so this throws if the application has no open
            // form.
            report.Show(true, System.Windows.Forms.Application.OpenForms[0]);
            return "";
        }

        #region 导出报表为EXCEL文件
        /// <summary>
        /// 导出EXCEL
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="fileName"></param>
        /// <param name="paramValues"></param>
        /// <param name="paraFileName"></param>
        /// <returns></returns>
        public static string Export_ByParameter( System.Data.DataSet ds, string fileName, List<KeyValuePair<string, object>> paramValues,string paraFileName)
        {
            billcode = "";
            Report report = new Report();
            string fileFullPath = GetFile(paraFileName);
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }
            report.Load(fileFullPath);
            foreach (KeyValuePair<string, object> pair in paramValues)
            {
                // A name the template already defines has its value updated; any other is added.
                report.SetParameterValue(pair.Key, pair.Value);
            }
            // Each table in the DataSet is registered under its own TableName, which the template
            // must match.
            report.RegisterData(ds);

            // The export works on prepared pages, so the report must be built here before the
            // export runs.
            report.Prepare();

            // The Excel export runs on the prepared report and writes fileName.
            FastReport.Export.OoXML.Excel2007Export export = new FastReport.Export.OoXML.Excel2007Export();
            export.Export(report, fileName);

            // This is the only method here that disposes its report.
            report.Dispose();

            return "";
        }
        #endregion

        #region 打印预览（参数模式）
        /// <summary>
        /// 打印预览参数模式
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="paramValues">传参值</param>
        /// <param name="paraFileName"></param>
        /// <returns></returns>
        public static string PreView_ByParameter(System.Data.DataSet ds, List<KeyValuePair<string, object>> paramValues, string paraFileName)
        {
            billcode = "";
            Report report = new Report();
            string fileFullPath = GetFile(paraFileName);
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }
            report.Load(fileFullPath);
            foreach (KeyValuePair<string, object> pair in paramValues)
            {
                report.SetParameterValue(pair.Key, pair.Value);
            }
            report.RegisterData(ds);
           
            // Parameters are set before the data is registered, and the preview is owned by the
            // first open form, as in PreView.
            report.Show(true, System.Windows.Forms.Application.OpenForms[0]);
            return "";
        }
        #endregion

        #region 直接打印报表(参数模式)
        /// <summary>
        /// 直接打印报表（参数模式）
        /// </summary>
        /// <param name="ds">报表对应的数据集</param>
        /// <param name="paramValues">传参值</param>
        /// <param name="paraFileName">报表名称</param>
        /// <returns></returns>
        public static string Print_ByParameter(System.Data.DataSet ds, List<KeyValuePair<string,object>> paramValues, string paraFileName)
        {
            // Any exception, including a missing catalogue or a printing error, is returned as its
            // message instead of the empty success string.
            try{
                billcode="";
            Report report = new Report();
            string fileFullPath = GetFile(paraFileName);
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }
            report.Load(fileFullPath);
            foreach (KeyValuePair<string, object> pair in paramValues)
            {
                // As in the preview and export paths, this sets the values of parameters already
                // defined in the template.
                report.SetParameterValue(pair.Key, pair.Value);
            }
            report.RegisterData(ds);
            // Unlike the other catalogue methods, a GetFile exception here is caught and its
            // message is returned.
            report.Print();
            }catch(Exception ex){ return ex.Message; }
            return "";
        }
        #endregion

        #region 带参数的打印方法
        /// <summary>
        ///  打印
        /// </summary>
        /// <param name="paraDI">参数字典结合</param>
        /// <param name="paraFileName">文件名</param>
        /// <returns></returns>
        public static string Print(Dictionary<string, List<object>> paraDI, string paraFileName)
        {
            billcode = "";
            Report report = new Report();
            string fileFullPath = GetFile(paraFileName);
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }
            report.Load(fileFullPath);
            foreach (KeyValuePair<string, List<object>> pair in paraDI)
            {
                
                    // Uses the same rule as PreView: a single exact DataTable is registered as a
                    // table, and anything else as a business-object list.
                    if (pair.Value.Count == 1 && pair.Value[0].GetType().Equals(typeof(DataTable)))
                    {
                        report.RegisterData(pair.Value[0] as DataTable,pair.Key);
                    }
                    else
                    {
                        report.RegisterData(pair.Value, pair.Key, BOConverterFlags.AllowFields, 2);
                    }
                
            }
            // A global ReportPrinted handler may already be attached. If so, it runs for this
            // print with billcode already reset.
            report.Print();
            return "";
        }
        #endregion

        #region 展示报表
        /// <summary>
        /// 多表预览
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <typeparam name="W"></typeparam>
        /// <typeparam name="Y"></typeparam>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="childList1"></param>
        /// <param name="fileName"></param>
        public static string Previewnew<V, W, Y>(BindingList<V> parentList, BindingList<W> childList, BindingList<Y> childList1, string fileName)
        {
            billcode = "";

            Report report = new Report();
            // The path is used as given, absolute or relative to the working directory. It
            // bypasses both the catalogue and the template directory, and its existence is checked
            // before loading, unlike the Preview overloads.
            string fileFullPath = fileName;
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }

            report.Load(fileFullPath);

            if (parentList.Count > 0)
                report.RegisterData(parentList, ReName(parentList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList1.Count > 0)
                report.RegisterData(childList1, ReName(childList1[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            report.Show();
            return "";
        }
        #endregion

        #region 打印报表
        /// <summary>
        /// 多表打印
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <typeparam name="W"></typeparam>
        /// <typeparam name="Y"></typeparam>
        /// <param name="parentList"></param>
        /// <param name="childList"></param>
        /// <param name="childList1"></param>
        /// <param name="fileName"></param>
        public static string Printnew<V, W, Y>(BindingList<V> parentList, BindingList<W> childList, BindingList<Y> childList1, string fileName)
        {
            billcode = "";
            Report report = new Report();
            // The path is resolved the same way as in Previewnew. A missing file returns the
            // message and sends nothing to the printer.
            string fileFullPath = fileName;
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }

            report.Load(fileFullPath);

            if (parentList.Count > 0)
                report.RegisterData(parentList, ReName(parentList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList.Count > 0)
                report.RegisterData(childList, ReName(childList[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            if (childList1.Count > 0)
                report.RegisterData(childList1, ReName(childList1[0].ToString()),
                    BOConverterFlags.AllowFields, 2);

            report.Print();
            return "";
        }
        #endregion

        #region 配货预览
        /// <summary>
        /// 配货预览
        /// </summary>
        /// <param name="paraDI"></param>
        /// <param name="paraFileName"></param>
        /// <param name="BillCode"></param>
        /// <returns></returns>
        public static string DePreView(Dictionary<string, List<object>> paraDI, string paraFileName, string BillCode)
        {
            // Set before anything else, so even a call that returns early leaves printas at 1 for
            // every later print.
            printas = 1;
            Report report = new Report();
            if (printtemp == 0)
            {
                // The handler hangs off FastReport's global settings, so it also runs for prints
                // that do not come from this class.
                FastReport.Utils.Config.ReportSettings.ReportPrinted += new EventHandler(ReportSettings_ReportPrinted);
                printtemp = 1;
            }
            // The bill is set before the template check, so it stays set even when the method
            // returns the missing-template message. It lasts until another entry point resets it.
            billcode = BillCode;
            string fileFullPath = GetFile(paraFileName);
            if (!File.Exists(fileFullPath))
            {
                return "模版文件不存在！";
            }
            report.Load(fileFullPath);
            foreach (KeyValuePair<string, List<object>> pair in paraDI)
            {

                if (pair.Value.Count == 1 && pair.Value[0].GetType().Equals(typeof(DataTable)))
                {
                    report.RegisterData(pair.Value[0] as DataTable, pair.Key);
                }
                else
                {
                    report.RegisterData(pair.Value, pair.Key, BOConverterFlags.AllowFields, 2);
                }
            }
            // Any print started from this preview raises ReportPrinted, which counts it against
            // billcode.
            report.Show(true, System.Windows.Forms.Application.OpenForms[0]);
            // Clears the report once Show returns.
            report.Clear();
            return "";
        }
        #endregion

        #region  配货打印

        /// <summary>
        /// Prints a catalogue template straight to the printer and adds one to BillCode's print
        /// count through the shared handler. Unlike DePreView, it leaves printas as it was. So the
        /// handler calls Delete on the printed report only if DePreView has run earlier in the
        /// process.
        /// </summary>
        public static string DePrint(Dictionary<string, List<object>> paraDI, string paraFileName,string BillCode)
            {
                Report report = new Report();
                if (printtemp == 0)
                {
                    FastReport.Utils.Config.ReportSettings.ReportPrinted += new EventHandler(ReportSettings_ReportPrinted);
                    printtemp = 1;
                }  
                // This must be set before Print below, because the handler reads billcode when
                // ReportPrinted fires.
                billcode = BillCode;
                string fileFullPath = GetFile(paraFileName);
                if (!File.Exists(fileFullPath))
                {
                    return "模版文件不存在！";
                }
                report.Load(fileFullPath);
                foreach (KeyValuePair<string, List<object>> pair in paraDI)
                {

                    if (pair.Value.Count == 1 && pair.Value[0].GetType().Equals(typeof(DataTable)))
                    {
                        report.RegisterData(pair.Value[0] as DataTable, pair.Key);
                    }
                    else
                    {
                        report.RegisterData(pair.Value, pair.Key, BOConverterFlags.AllowFields, 2);
                    }
                }
                // Each successful print raises ReportPrinted once. With billcode set above, the
                // handler adds one to the bill's count.
                report.Print();
                return "";
            }
        #endregion

        #region 打印报表后响应事件

            /// <summary>
            /// Runs for every report printed through FastReport in the process, not only slips from
            /// this class, because it hangs off the global ReportPrinted setting. It acts on
            /// whatever printas and billcode were last set to, so a print started after another
            /// method has run sees the leftover printas. When billcode is not empty, each print
            /// adds one to that bill's print count.
            /// </summary>
            static void ReportSettings_ReportPrinted(object sender, EventArgs e)
            {
                int addcount;
                // The sender is cast to Report with "as" and then deleted. This happens only after
                // DePreView has set printas.
                if (printas == 1)
                {
                    (sender as Report).Delete();
                }
                if (billcode != "")
                {
                    // The DAO is called with the bill code, and a return of -1 is treated as
                    // failure. Other return values are ignored.
                    addcount = PublicDAO.DeliverBillPrintCountAdd(billcode);
                    if (addcount == -1) {System.Windows.Forms.MessageBox.Show("打印次数添加失败！");}
                }
            }

        #endregion
    }
}
