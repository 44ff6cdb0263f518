/*
 * Selection service that runs the procedure built from the bound data through the global Dao,
 * shows the first result table in a DefaultSelectDialog, and returns the dialog's SelectedRows
 * when the user confirms. Each call builds a fresh dialog and runs the query again, and a dialog
 * closed any way other than OK gives null. The keyword overloads ignore their arguments and give
 * the same result as the parameterless methods.
 */
using System.Collections.Generic;
using System.Data;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Interface;

namespace FlexGUI.Service
{
    /// <summary>
    /// 默认选择
    /// </summary>
    /// <seealso cref="FlexGUI.Interface.ISelectService" />
    public class DefaultSelectService : ISelectService
    {
        /// <summary>
        /// 存储过程
        /// </summary>
        private ProcedureInfo _Procedure;

        /// <summary>
        /// 绑定数据
        /// </summary>
        private object _bindingData;

        /// <summary>
        /// 初始化默认选择实现类型的新实例
        /// </summary>
        /// <param name="procedureInfo">存储过程</param>
        /// <param name="bindingData">绑定数据</param>
        public DefaultSelectService(ProcedureInfo procedureInfo, object bindingData)
        {
            // Both values are kept as given and used on every selection call to build the
            // procedure command.
            _Procedure = procedureInfo;
            _bindingData = bindingData;
        }

        /// <summary>
        /// 实现选择单项
        /// </summary>
        /// <returns>返回选择的单项对象</returns>
        public object SelectSingleItem()
        {
            DefaultSelectDialog defaultSelectDialog;
            DataSet dataSet;
            defaultSelectDialog = new DefaultSelectDialog();
            dataSet = FlexGUIGlobal.Instance.Dao.GetResultSet(_Procedure.BuildProcedureSqlCommand(_bindingData));
            // When the result set is null or has no tables, BindingTable is left unset and the
            // dialog still opens.
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                defaultSelectDialog.BindingTable = dataSet.Tables[0];
            }
            // Any dialog result other than OK yields null rather than an empty selection.
            if (defaultSelectDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return defaultSelectDialog.SelectedRows;
            }
            return null;
        }

        /// <summary>
        /// The keyword is ignored; the result is the same as SelectSingleItem().
        /// </summary>
        public object SelectSingleItem(string keyword)
        {
            return SelectSingleItem();
        }

        /// <summary>
        /// Both arguments are ignored; the result is the same as SelectSingleItem().
        /// </summary>
        public object SelectSingleItemTwo(string keyword, string word)
        {
            return SelectSingleItem();
        }

        /// <summary>
        /// Both arguments are ignored; the result is the same as SelectSingleItem().
        /// </summary>
        public object SelectSingleItem(string keyword, string kaUnitType)
        {
            return SelectSingleItem();
        }

        /// <summary>
        /// All arguments are ignored, so this gives the same result as the parameterless call.
        /// </summary>
        public object SelectSingleItemTwo(string keyword, string word, string kaUnitType)
        {
            return SelectSingleItem();
        }

        public List<object> SelectMultiItems()
        {
            List<object> ret;
            DefaultSelectDialog defaultSelectDialog;
            DataSet dataSet;
            ret = new List<object>();
            defaultSelectDialog = new DefaultSelectDialog();
            dataSet = FlexGUIGlobal.Instance.Dao.GetResultSet(_Procedure.BuildProcedureSqlCommand(_bindingData));
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                defaultSelectDialog.BindingTable = dataSet.Tables[0];
            }
            if (defaultSelectDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The whole SelectedRows value is added as one element, so on OK the list holds
                // exactly one item.
                ret.Add(defaultSelectDialog.SelectedRows);
                return ret;
            }
            // A cancelled dialog gives null, not an empty list, so callers must check for null.
            return null;
        }

        /// <summary>
        /// The keyword is ignored; the result is the same as SelectMultiItems().
        /// </summary>
        public List<object> SelectMultiItems(string keyword)
        {
            return SelectMultiItems();
        }
    }
}
