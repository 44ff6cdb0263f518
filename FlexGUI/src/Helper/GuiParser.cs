/*
 * Builds a form from an XML file found under the global form-fields directory, applying the root
 * FlexXmlForm element to the form and, recursively, each nested element to a newly created child
 * control. Attribute values wrapped in braces are registered on the form as binding entries; other
 * attributes set properties with matching names through their type converters. Controls elements
 * create children by element name through AddinFactory, and Event elements attach a command, its
 * owner form and its arguments to the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using FlexGUI.Controls;
using FlexGUI.Interface;
using FlexGUI.Common;
using System.IO;

namespace FlexGUI.Helper
{
    public class GuiParser
    {
        public static void Load(SimpleBindingForm form, string xmlFile)
        {           
            // Path.Combine returns xmlFile unchanged when it is already a rooted path.
            string filePath = Path.Combine(FlexGUIGlobal.Instance.FormFieldsDirectory, xmlFile);
            if (!File.Exists(filePath))
                throw (new Exception(string.Format("无法找到Xml配置文件{0}", xmlFile)));

            XmlDocument doc = new XmlDocument();
            // With no resolver set, external DTDs and entities are not fetched while the file
            // loads.
            doc.XmlResolver = null;
            doc.Load(filePath);
            // Null if the root is not named FlexXmlForm, in which case ParserControl throws when
            // it reads node.Attributes.
            XmlNode FormXmlElement = doc.SelectSingleNode("FlexXmlForm");

            ParserControl(form, form, FormXmlElement);
        }

        static void ParserControl(SimpleBindingForm form, Control control, XmlNode node)
        {

            foreach (XmlAttribute attr in node.Attributes)
            {
                // Example: Text="{Customer.Name}" gives BindPath "Customer.Name" and
                // BindControlPath "Text"; the element must have a Name attribute, or reading it
                // throws.
                if (attr.Value.StartsWith("{") && attr.Value.EndsWith("}"))
                {
                    form.AddComponentsInfo(new ComponentMetaInfo()
                        {
                            ControlName = node.Attributes["Name"].Value,
                            BindPath = attr.Value.Remove(attr.Value.LastIndexOf('}'), 1).Remove(0, 1),
                            BindControlPath = attr.Name,
                            LayoutType = BindingLayoutType.BindingLayout
                        });
                }
                else
                {
                    // Names match case-sensitively; attributes with no matching property are
                    // skipped without error.
                    PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(control);
                    PropertyDescriptor pd = pdc.Find(attr.Name, false);
                    if (pd != null)
                    {
                        
                        // Invariant culture, so a value such as Width="120" parses the same under
                        // every locale.
                        object value = pd.Converter.ConvertFromInvariantString(attr.Value);
                        pd.SetValue(control, value);
                    }
                }
            }

            // Only Controls and Event children are handled; other element names are ignored.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Controls":
                        foreach (XmlNode ControlNode in childNode.ChildNodes)
                        {

                            // Each child is fully configured, including its own children and
                            // events, before it is added to its parent.
                            Control childControl = AddinFactory.TryCreateAddin<Control>(ControlNode.Name);
                            ParserControl(form, childControl, ControlNode);
                            control.Controls.Add(childControl);
                        }
                        break;
                    case "Event":
                        // Event elements on controls that do not implement the interface are
                        // dropped without error.
                        IFlexGUIControl flexControl = control as IFlexGUIControl;
                        if (flexControl != null)
                        {
                            if (flexControl.BindEvents == null)
                                flexControl.BindEvents = new List<Event>();

                            Event ev = new Event() { 
                                Name = childNode.Attributes["Name"].Value, 
                                Command = AddinFactory.TryCreateAddin<ICommand>(childNode.Attributes["Command"].Value) 
                            };
                            flexControl.BindEvents.Add(ev);
                            // The command gets its owner form and this control plus the event name
                            // after the event is stored in the list.
                            ev.Command.OwnerForm = form;
                            ev.Command.AddInvoker(control, ev.Name);
                            // Only the first child is checked for CommandArgs; inside it, each
                            // CommandArg adds a name/value pair and other elements are skipped.
                            if (childNode.HasChildNodes && childNode.FirstChild.Name == "CommandArgs" && childNode.FirstChild.HasChildNodes)
                            {
                                foreach (XmlNode argNode in childNode.FirstChild.ChildNodes)
                                {
                                    if (argNode.Name == "CommandArg")
                                    {                                        
                                        ev.Command.CommandArgs.Add(argNode.Attributes["Name"].Value, argNode.Attributes["Value"].Value);
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the control itself if it is a Form; otherwise it moves to the control's
        /// container and recurses until it finds a Form, or returns null when there is no
        /// container.
        /// </summary>
        public static Form FindParentForm(Control control)
        {
            if (control is Form)
            {
                return (Form)control;
            }
            Form parentForm = null;
            IContainerControl parentContainer = control.GetContainerControl();
            if (parentContainer is Form)
            {
                parentForm = (Form)parentContainer;
            }
            else if (parentContainer != null)
            {
                parentForm = FindParentForm((Control)parentContainer);
            }
            return parentForm;
        }
    }
}
