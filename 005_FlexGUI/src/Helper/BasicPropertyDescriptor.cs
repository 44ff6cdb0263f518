using System;
using System.ComponentModel;
using System.Reflection;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Helper
{
    /// <summary>
    /// A column described by a FieldMetaInfo: it reads and writes the item's property named
    /// ColName or, when the item has none, the entry of that name in its ValueDict.
    /// </summary>
    public class BasicPropertyDescriptor : PropertyDescriptor
    {
        private FieldMetaInfo field;
        private Type componentType;
        private PropertyInfo property;

        /// <summary>
        /// With the item type given, the column takes the type of the item's property.
        /// </summary>
        public BasicPropertyDescriptor(FieldMetaInfo field, Type componentType = null)
            : base(field.ColName, null)
        {
            this.field = field;
            this.componentType = componentType ?? typeof(object);
            property = this.componentType.GetProperty(field.ColName);
        }

        public override string DisplayName
        {
            get { return string.IsNullOrEmpty(field.ColDisplayName) ? field.ColName : field.ColDisplayName; }
        }

        public override Type ComponentType
        {
            get { return componentType; }
        }

        public override Type PropertyType
        {
            get { return property != null ? property.PropertyType : typeof(object); }
        }

        public override bool IsReadOnly
        {
            get { return property != null && !property.CanWrite; }
        }

        public override object GetValue(object component)
        {
            PropertyInfo pi = Find(component);
            if (pi != null && pi.CanRead) return pi.GetValue(component, null);
            IDataCurrency dc = component as IDataCurrency;
            object value;
            if (dc != null && dc.ValueDict.TryGetValue(field.ColName, out value)) return value;
            return null;
        }

        public override void SetValue(object component, object value)
        {
            PropertyInfo pi = Find(component);
            if (pi != null)
            {
                if (pi.CanWrite) pi.SetValue(component, value, null);
            }
            else if (component is IDataCurrency)
            {
                ((IDataCurrency)component).ValueDict[field.ColName] = value;
            }
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        private PropertyInfo Find(object component)
        {
            if (component == null) return null;
            if (property != null && property.DeclaringType.IsInstanceOfType(component)) return property;
            return component.GetType().GetProperty(field.ColName);
        }
    }
}
