/*
 * Presents a list of FieldMetaInfo as component-model properties, wrapping each field in a
 * BasicPropertyDescriptor when GetProperties is called.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using System.ComponentModel;

namespace FlexGUI.Helper
{
    //包装成扩展属性时所需的类
    class BasicTypeDescriptor : CustomTypeDescriptor
    {
        private List<PropertyDescriptor> descList = null;
        /// <summary>
        /// Kept by reference, not copied.
        /// </summary>
        private List<FieldMetaInfo> fields;//属性字段集合

        public BasicTypeDescriptor(List<FieldMetaInfo> fields)
        {
            this.fields = fields;              
        }
        public override PropertyDescriptorCollection GetProperties()
        {
            FieldMetaInfo field = null;
            // Descriptors are built once on the first call and cached, so fields added to the list
            // afterwards do not appear; each call still returns a new collection over the cached
            // descriptors.
            if (descList == null)
            {
                descList = new List<PropertyDescriptor>();
                for (int i = 0; i < fields.Count; i++)
                {
                    field = fields[i];                   
                    BasicPropertyDescriptor BasicDesc = new BasicPropertyDescriptor(field);
                    descList.Add(BasicDesc);
                }
            }
            return new PropertyDescriptorCollection(descList.ToArray());
        }
    }
}
