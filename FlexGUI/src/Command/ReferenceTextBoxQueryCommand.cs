/*
 * Fills a reference lookup text box from a user selection. Run needs CommandArgs to hold
 * DisplayField and either SelectServiceName or ProcedureName. It asks SelectServiceManager for one
 * item, then copies that item's display field into Text and Value, and copies ValueField into
 * Value when given. The item is read either as a list of grid rows, using the first row's cells,
 * or as an object whose public properties are read by reflection.
 */
using System;
using System.Collections.Generic;

using System.Reflection;
using System.Data;
using FlexGUI.Controls;
using FlexGUI.Interface;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Service;
using FlexGUI.Helper;

namespace FlexGUI.Command
{
    public class ReferenceTextBoxQueryCommand : AbstractCommand
    {
        public override int Run()
        {
            try
            {
                // The sender must implement IReferenceQueryTextBox; the as cast yields null
                // otherwise.
                IReferenceQueryTextBox textBox = this.eventSender as IReferenceQueryTextBox;
                //执行相关的服务
                if ((!CommandArgs.ContainsKey("SelectServiceName") || CommandArgs["SelectServiceName"] == null) && (!CommandArgs.ContainsKey("ProcedureName") || CommandArgs["ProcedureName"] == null))
                    throw new Exception("命令参数既没有指定选择类的名称也没有指定存储过程");               
                // DisplayField is checked up front because both result paths need it, so a missing
                // argument fails before any selection opens.
                if ((!CommandArgs.ContainsKey("DisplayField")) || (CommandArgs.ContainsKey("DisplayField") && CommandArgs["DisplayField"] == null))
                    throw new Exception("命令参数不包含字段名称");

                object obj = null;
                // When both arguments are present the select service wins and ProcedureName is
                // ignored.
                if (CommandArgs.ContainsKey("SelectServiceName") && CommandArgs["SelectServiceName"] != null)
                {
                    obj = SelectServiceManager.SelectSingleItem(CommandArgs["SelectServiceName"].ToString());
                }
                else
                {
                    // The procedure path needs OwnerForm to be a SimpleBindingForm, whose BindItem
                    // is passed with the procedure.
                    obj = SelectServiceManager.SelectSingleItem(new ProcedureInfo(CommandArgs["ProcedureName"].ToString()), (this.OwnerForm as SimpleBindingForm).BindItem);
                }
                // A null result leaves the text box untouched and still returns 1.
                if (obj != null)
                {
                    // The type name List`1 matches any List<T>; the object is then treated as a
                    // list of DataGridViewRow.
                    if (obj.GetType().Name == "List`1")
                    {
                        DataGridViewRow SelectedObject = (obj as List<DataGridViewRow>)[0];
                        string DisplayField = CommandArgs["DisplayField"].ToString();
                        textBox.Text = SysConvert.TryToString(SelectedObject.Cells[DisplayField].Value);
                        // Value first takes the display field so it is filled even without
                        // ValueField; with DisplayField Name and ValueField Id, both get Name,
                        // then Value is replaced by Id.
                        textBox.Value = SysConvert.TryToString(SelectedObject.Cells[DisplayField].Value);
                        if (CommandArgs.ContainsKey("ValueField") && CommandArgs["ValueField"] != null)
                        {
                            string ValueField = SysConvert.TryToString(CommandArgs["ValueField"]);
                            textBox.Value = SysConvert.TryToString(SelectedObject.Cells[ValueField].Value);
                        }
                    }
                    else
                    {
                        string DisplayField = CommandArgs["DisplayField"].ToString();
                        // The property name must match exactly, otherwise an exception naming the
                        // service and field is thrown.
                        PropertyInfo property = obj.GetType().GetProperty(DisplayField);// 取参数值
                        if ((object)property == null) throw new Exception(string.Format("选择服务{0}返回的对象不包含字段{1}", CommandArgs["SelectServiceName"], CommandArgs["DisplayField"]));

                        textBox.Text = SysConvert.TryToString(property.GetValue(obj, null));
                        textBox.Value = SysConvert.TryToString(property.GetValue(obj, null));
                        if (CommandArgs.ContainsKey("ValueField") && CommandArgs["ValueField"] != null)
                        {
                            string ValueField = SysConvert.TryToString(CommandArgs["ValueField"]);
                            PropertyInfo valueField = obj.GetType().GetProperty(ValueField);// 取参数值
                            if ((object)valueField == null) throw new Exception(string.Format("选择服务{0}返回的对象不包含字段{1}", CommandArgs["SelectServiceName"], CommandArgs["ValueField"]));
                            textBox.Value = SysConvert.TryToString(valueField.GetValue(obj, null));
                        }
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
