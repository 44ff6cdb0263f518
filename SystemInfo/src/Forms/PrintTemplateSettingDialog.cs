/*
 * Exposes the inherited print-template settings form under its own authorization key, with an
 * empty constructor, so the system menu can register it.
 */
using System.Windows.Forms;
using BaseInfo;
using DBLibrary;
using CommonUI.Authorization;

namespace SystemInfo.Forms
{
    [AuthAttribute(FunctionKey = "15D4BC03-6CF3-44CB-99E9-990A1A93D852", FunctionSummary = "打印模板", FunctionDesc = "打印模板")]
    public class PrintTemplateSettingDialog : ReportPrinter.PrintTemplateSettingForm
    {
        public PrintTemplateSettingDialog()
        {
        } 
    }  
}
