using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FlexGUI.Common;
using FlexGUI.Helper;

namespace FlexGUI.Controls
{
    /// <summary>
    /// A grid data source over the items of a list that shows just the given fields, in their
    /// order, as columns. Rows are the items themselves.
    /// </summary>
    public class BindingObjects<T> : BindingList<T>, ITypedList
    {
        private PropertyDescriptorCollection properties;

        public BindingObjects(BindingList<T> list, List<FieldMetaInfo> fields)
            : base(list)
        {
            List = list;
            properties = new PropertyDescriptorCollection(
                fields.Select(f => (PropertyDescriptor)new BasicPropertyDescriptor(f, typeof(T))).ToArray());
        }

        /// <summary>
        /// The list that was wrapped.
        /// </summary>
        public BindingList<T> List { get; private set; }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return properties;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }
    }
}
