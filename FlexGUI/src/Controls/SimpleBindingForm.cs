using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace FlexGUI.Controls
{
    /// <summary>
    /// A form that edits one object, BindItem. Its editors are bound to BindItem's properties:
    /// those named by AddComponentsInfo and, by name, every editor whose name is a lower-case
    /// prefix plus a property name (TxtCommodityName, CboBrand, dtAdviseTime ...). Edits reach
    /// BindItem as they are made; save() accepts them and CloseWithOutSave() undoes them.
    /// </summary>
    public class SimpleBindingForm : FlexForm
    {
        private object bindItem;
        private List<ComponentMetaInfo> componentsInfo = new List<ComponentMetaInfo>();
        private List<Binding> bindings = new List<Binding>();
        private Dictionary<PropertyInfo, object> oldValues = new Dictionary<PropertyInfo, object>();

        public object BindItem
        {
            get { return bindItem; }
            set
            {
                bindItem = value;
                BindControls();
                SetOldBindItem();
            }
        }

        public void AddComponentsInfo(ComponentMetaInfo info)
        {
            componentsInfo.Add(info);
        }

        /// <summary>
        /// Takes BindItem as it is now as the state that dataChanged compares with and
        /// CloseWithOutSave returns to.
        /// </summary>
        public void SetOldBindItem()
        {
            oldValues = ValueProperties().ToDictionary(p => p, p => p.GetValue(bindItem, null));
        }

        /// <summary>
        /// True when a property of BindItem differs from the state last taken.
        /// </summary>
        protected bool dataChanged
        {
            get { return oldValues.Any(p => !Equals(p.Value, p.Key.GetValue(bindItem, null))); }
        }

        /// <summary>
        /// Writes what the editors hold into BindItem and checks the required fields.
        /// </summary>
        public bool ValidateData()
        {
            foreach (Binding binding in bindings)
                binding.WriteValue();
            return _RequiredValidator.Validate().IsValid;
        }

        /// <summary>
        /// Puts BindItem back as it was when last taken and closes the form.
        /// </summary>
        public void CloseWithOutSave()
        {
            foreach (KeyValuePair<PropertyInfo, object> old in oldValues)
                old.Key.SetValue(bindItem, old.Value, null);
            foreach (Binding binding in bindings)
                binding.ReadValue();
            Close();
        }

        /// <summary>
        /// Accepts the edits; forms that store BindItem override this and call it last.
        /// </summary>
        protected virtual void save()
        {
            SetOldBindItem();
        }

        private IEnumerable<PropertyInfo> ValueProperties()
        {
            if (bindItem == null) return Enumerable.Empty<PropertyInfo>();
            return bindItem.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite
                && p.GetIndexParameters().Length == 0 && IsValueType(p.PropertyType));
        }

        private static bool IsValueType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private void BindControls()
        {
            foreach (Binding binding in bindings)
                binding.Control.DataBindings.Remove(binding);
            bindings.Clear();
            if (bindItem == null) return;
            foreach (ComponentMetaInfo info in componentsInfo)
            {
                Control control = Controls.Find(info.ControlName, true).FirstOrDefault();
                if (control != null)
                    Bind(control, info.BindControlPath, info.BindPath);
            }
            BindByName(this);
        }

        private void BindByName(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Form)
                    continue;
                bool text = control is UltraTextEditor || control is TextBoxBase || control is ReferenceQueryTextBox;
                bool check = control is UltraCheckEditor || control is CheckBox;
                if (!text && !check && !(control is UltraComboEditor || control is UltraDateTimeEditor
                    || control is UltraNumericEditor || control is UltraCombo || control is ComboBox
                    || control is NumericUpDown || control is DateTimePicker))
                {
                    BindByName(control);
                    continue;
                }
                // "TxtCommodityName" -> "CommodityName": the first letter and the lower-case ones after it go.
                string name = new string(control.Name.Skip(1).SkipWhile(char.IsLower).ToArray());
                PropertyInfo property = name == "" ? null : bindItem.GetType().GetProperty(name) ?? PropertyNamedLike(name);
                if (property == null || !IsValueType(property.PropertyType))
                    continue;
                name = property.Name;
                if (check)
                {
                    if (property.PropertyType == typeof(bool))
                        Bind(control, "Checked", name);
                }
                else if (text || property.PropertyType == typeof(string) || System.ComponentModel.TypeDescriptor.GetProperties(control)["Value"] == null)
                    Bind(control, "Text", name);
                else
                    Bind(control, "Value", name);
            }
        }

        /// <summary>
        /// An editor named by a short form of the property: the one property that the name begins or
        /// ends ("TxtPhone" MobilePhone, "DtpBirth" Birthday, "TxtUserName" Name), or none.
        /// </summary>
        private PropertyInfo PropertyNamedLike(string name)
        {
            PropertyInfo[] like = ValueProperties().Where(p => p.Name.StartsWith(name) || p.Name.EndsWith(name)
                || name.EndsWith(p.Name)).ToArray();
            return like.Length == 1 ? like[0] : null;
        }

        private void Bind(Control control, string controlProperty, string path)
        {
            if (control.DataBindings[controlProperty] != null)
                return;
            Binding binding = new Binding(controlProperty, bindItem, path, true, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(binding);
            bindings.Add(binding);
        }
    }
}
