/*
 * The constructor resolves the column's property once, either directly or through a two-part $
 * path. GetValue and SetValue then try three sources in turn: that cached property when the item
 * fits its declaring type, a property found by name on the item's own type, and finally the item's
 * ValueDict. Resetting and serialization are switched off, and every SetValue raises ValueChanged
 * for the item passed in.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Helper
{
    /// <summary>
    /// A column described by a FieldMetaInfo: it reads and writes the item's property named
    /// ColName or, when the item has none, the entry of that name in its ValueDict. A ColName such as
    /// "Commodity$CommodityName" names the CommodityName of the item's Commodity.
    /// </summary>
    public class BasicPropertyDescriptor : PropertyDescriptor
    {
        private FieldMetaInfo field;
        private Type componentType;
        private PropertyInfo property;
        private PropertyInfo owner;

        /// <summary>
        /// With the item type given, the column takes the type of the item's property.
        /// </summary>
        public BasicPropertyDescriptor(FieldMetaInfo field, Type componentType = null)
            : base(field.ColName, null)
        {
            this.field = field;
            // With no item type given, the type is object, which has no public properties, so all
            // lookups happen per item in Find.
            this.componentType = componentType ?? typeof(object);
            property = this.componentType.GetProperty(field.ColName);
            string[] path = field.ColName.Split('$');
            // For "Commodity$CommodityName" on a type with a Commodity property, owner becomes
            // Commodity and property becomes CommodityName on Commodity's type.
            if (property == null && path.Length == 2 && (owner = this.componentType.GetProperty(path[0])) != null)
                property = owner.PropertyType.GetProperty(path[1]);
            // Owner is assigned inside the condition even when the nested lookup fails, so it is
            // cleared here to stop reads from stepping into a sub-object.
            if (property == null)
                owner = null;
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
            // Unresolved columns count as writable because their values go to ValueDict.
            get { return property != null && !property.CanWrite; }
        }

        public override object GetValue(object component)
        {
            // If the sub-object is null, Find returns null, the IDataCurrency cast yields null,
            // and the value is null.
            if (owner != null)
                component = owner.GetValue(component, null);
            PropertyInfo pi = Find(component);
            if (pi != null && pi.CanRead) return pi.GetValue(component, null);
            IDataCurrency dc = component as IDataCurrency;
            object value;
            // The dictionary key is the full ColName, $ included.
            if (dc != null && dc.ValueDict.TryGetValue(field.ColName, out value)) return value;
            return null;
        }

        public override void SetValue(object component, object value)
        {
            // A null sub-object leaves nothing written, but ValueChanged is still raised.
            object target = owner != null ? owner.GetValue(component, null) : component;
            PropertyInfo pi = Find(target);
            if (pi != null)
            {
                // A read-only property is skipped without error.
                if (pi.CanWrite) pi.SetValue(target, value, null);
            }
            else if (target is IDataCurrency)
            {
                ((IDataCurrency)target).ValueDict[field.ColName] = value;
            }
            // Raised for the outer item, not the sub-object that was written.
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
            // The DeclaringType test also accepts derived items. Otherwise the name is looked up
            // on the runtime type, and a $ name never matches there.
            if (property != null && property.DeclaringType.IsInstanceOfType(component)) return property;
            return component.GetType().GetProperty(field.ColName);
        }
    }
}
