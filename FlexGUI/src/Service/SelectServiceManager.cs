/*
 * Opens a selection window and returns the item chosen. One overload finds an ISelectService by
 * name through AddinFactory. The other builds a DefaultSelectService from a stored procedure
 * description and binding data. Each overload throws before building anything if the name it needs
 * is null or empty.
 */
using System;
using FlexGUI.Common;
using FlexGUI.Interface;
using FlexGUI.Helper;

namespace FlexGUI.Service
{
    /// <summary>
    /// 选择窗口管理器，用来创建选择窗口
    /// </summary>
    public class SelectServiceManager
    {
        public static Object SelectSingleItem(string selectServiceNameOrProcedureName)
        {
            if (string.IsNullOrEmpty(selectServiceNameOrProcedureName))
            {
                // Null and empty names both end here.
                throw new Exception("选择服务构造器缺少参数");
            }
            return BuildSelectService(selectServiceNameOrProcedureName).SelectSingleItem();
        }

        public static Object SelectSingleItem(ProcedureInfo procedureInfo, object bindingData)
        {
            // Only the procedure's Name is checked here. The binding data is passed on unchecked.
            if (string.IsNullOrEmpty(procedureInfo.Name))
            {
                throw new Exception("指定存储过程缺少名字");
            }
            return new DefaultSelectService(procedureInfo, bindingData).SelectSingleItem();
        }

        private static ISelectService BuildSelectService(string SelectServiceClassName)
        {
            // Any creation failure is thrown again with the requested name and the inner message,
            // so the caller can see which service failed.
            try
            {
                return AddinFactory.TryCreateAddin<ISelectService>(SelectServiceClassName);
            }
            catch(Exception ex)
            {
                throw new Exception(string.Format("无法创建选择窗体的服务：{0}，错误信息：{1}", SelectServiceClassName, ex.Message));
            }
        }
    }
}
