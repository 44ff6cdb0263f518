/*
 * Loads an XML skin into two static tables and applies it to controls by their runtime type name.
 * LoadSkin fills the resource table and the per-type Control node table; SetDefaultStyle and
 * RefreshForm find a control's node and pass it to SetterControl, which sets properties through
 * TypeDescriptor and binds Event commands. The tables are shared by all forms, so LoadSkin must
 * run before controls are built or refreshed for styles to apply.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Helper
{
    public class SkinHelper
    {
        /// <summary>
        /// Resource Key to raw string Value; attributes refer to an entry as {Key}. Cleared on each
        /// LoadSkin.
        /// </summary>
        static Dictionary<string, string> ResourcesDic = new Dictionary<string, string>();
        /// <summary>
        /// Emptied on every LoadSkin, so a type the new skin leaves out keeps no style of the old.
        /// </summary>
        static Dictionary<string, XmlNode> ControlSetter = new Dictionary<string, XmlNode>();

        /// <summary>
        /// 加载样式
        /// </summary>
        /// <param name="xmlFile"></param>
        public static void LoadSkin(string xmlFile)
        {
            // xmlFile is taken relative to SkinsDirectory; a rooted xmlFile is used as it stands,
            // since Path.Combine returns it unchanged.
            string path = Path.Combine(FlexGUIGlobal.Instance.SkinsDirectory, xmlFile);

            //如果文件不存在
            if (!File.Exists(path))
            {
                throw new Exception(string.Format("无法找到Xml配置文件{0}", xmlFile));
            }

            //加载文件
            XmlDocument xml = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the skin file are not
            // fetched.
            xml.XmlResolver = null;
            xml.Load(path);

            //先清空资源定义
            ResourcesDic.Clear();
            
            // A later Resource with the same Key replaces an earlier one; a node missing Key or
            // Value throws NullReferenceException.
            foreach(XmlNode node in xml.SelectNodes("Skin/Resources/Resource"))
            {
                if (ResourcesDic.ContainsKey(node.Attributes["Key"].Value)) 
                    ResourcesDic[node.Attributes["Key"].Value] = node.Attributes["Value"].Value;
                else 
                    ResourcesDic.Add(node.Attributes["Key"].Value, node.Attributes["Value"].Value);
            }

            ControlSetter.Clear();
            foreach (XmlNode node in xml.SelectNodes("Skin/Controls/Control"))
            {
                // Likewise, the last Control node for a given Type wins.
                if (!ControlSetter.ContainsKey(node.Attributes["Type"].Value))
                    ControlSetter.Add(node.Attributes["Type"].Value, node);
                else
                    ControlSetter[node.Attributes["Type"].Value] = node;
            }
        }

        /// <summary>
        /// 设置默认样式
        /// </summary>
        public static void SetDefaultStyle(Control control)
        {
            // Name has no namespace and is not inherited: a subclass MyBox of FlexTextBox looks up
            // "MyBox", not "FlexTextBox".
            string controlTypeStr = control.GetType().Name;

            if (ControlSetter.ContainsKey(controlTypeStr))
            {
                // The owner form passed on becomes the OwnerForm of every command bound from the
                // node's Event entries.
                SetterControl(GuiParser.FindParentForm(control), control, ControlSetter[controlTypeStr]);
            }
        }

        /// <summary>
        /// 刷新窗体中使用框架控件的样式
        /// </summary>
        /// <param name="form"></param>
        public static void RefreshForm(Form form)
        {
            string controlTypeStr = "";
            // Each pass runs SetterControl again, so Event nodes are bound again and BindEvents
            // gains another entry per Event node on every refresh.
            foreach (Control control in GetFormAllControl(form))
            {
                controlTypeStr = control.GetType().Name;
                if (ControlSetter.ContainsKey(controlTypeStr))
                {
                    SetterControl(form, control, ControlSetter[controlTypeStr]);
                }
            }
        }

        /// <summary>
        /// 设置控件样式
        /// </summary>
        /// <param name="form"></param>
        /// <param name="control"></param>
        /// <param name="node"></param>
        private static void SetterControl(Form form, Control control, XmlNode node)
        {
            string key = null;
            PropertyDescriptorCollection collection;
            PropertyDescriptor propertyDescriptor;
            object val;
            //属性赋值
            foreach (XmlAttribute attr in node.Attributes)
            {
                if (attr.Name == "Type")
                    continue;

                collection = TypeDescriptor.GetProperties(control);

                // Case must match exactly; an attribute naming no property of the control is
                // skipped without error.
                propertyDescriptor = collection.Find(attr.Name, false);
                if (propertyDescriptor != null)
                {
                    val = null;
                    //资源定义
                    if (attr.Value.StartsWith("{") && attr.Value.EndsWith("}"))
                    {
                        // Strips the braces: "{MainBack}" loses its last '}' and then its first
                        // char, giving "MainBack"; an unknown key throws.
                        key = attr.Value.Remove(attr.Value.LastIndexOf('}'), 1).Remove(0, 1);
                        if (!ResourcesDic.ContainsKey(key))
                            throw new Exception(string.Format("缺少资源定义{0}", key));
                        // The property's TypeConverter parses the text with the invariant culture,
                        // so "Red" becomes Color.Red for a Color property.
                        val = propertyDescriptor.Converter.ConvertFromInvariantString(ResourcesDic[key]);
                    }
                    else
                    {
                        val = propertyDescriptor.Converter.ConvertFromInvariantString(attr.Value);
                    }
                    //赋值
                    propertyDescriptor.SetValue(control, val);
                }
            }
            //事件绑定
            foreach (XmlNode eventNode in node.SelectNodes("Event"))
            {
                // Event nodes are ignored for controls that don't implement IFlexGUIControl, since
                // there is no list to record them in.
                if (control is IFlexGUIControl)
                {
                    if ((control as IFlexGUIControl).BindEvents == null)
                        (control as IFlexGUIControl).BindEvents = new List<Event>();

                    Event ev = new Event();
                    ev.Name = eventNode.Attributes["Name"].Value;
                    ev.Command = AddinFactory.TryCreateAddin<ICommand>(eventNode.Attributes["Command"].Value);
                    (control as IFlexGUIControl).BindEvents.Add(ev);
                    // The event is already in BindEvents before the command is wired, so a throw
                    // here leaves it listed.
                    ev.Command.OwnerForm = form;
                    ev.Command.AddInvoker(control, ev.Name);

                    // Only the first child is checked, so any other node, including an XML
                    // comment, placed before CommandArgs makes its arguments skipped.
                    if (eventNode.HasChildNodes && eventNode.FirstChild.Name == "CommandArgs" && eventNode.FirstChild.HasChildNodes)
                    {
                        foreach (XmlNode eventArgNode in eventNode.FirstChild.ChildNodes)
                        {
                            if (eventArgNode.Name == "CommandArg")
                            {
                                ev.Command.CommandArgs.Add(eventArgNode.Attributes["Name"].Value, eventArgNode.Attributes["Value"].Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 遍历窗体中的控件及其直接子控件
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        private static IEnumerable<Control> GetFormAllControl(Form form)
        {
            Control pControl = null;
            // Top-level controls and their direct children only; each child is yielded before its
            // parent, so children are styled first.
            foreach (Control control in form.Controls)
            {
                pControl = control;
                foreach (Control var in pControl.Controls)
                {
                    yield return var;
                }
                yield return pControl;
            }
        }
    }
}
