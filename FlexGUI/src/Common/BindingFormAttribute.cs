/*
 * Class-level attribute that records a form's layout mode, which starts as automatic layout until
 * LayoutType is set where the attribute is applied.
 */
using System;

namespace FlexGUI.Common
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BindingFormAttribute : Attribute
    {
        public BindingFormAttribute()
        {
            LayoutType = BindingLayoutType.AutoLayout;
        }

        BindingLayoutType layoutType;

        /// <summary>
        /// 布局模式
        /// </summary>
        public BindingLayoutType LayoutType
        {
            get { return layoutType; }
            set { layoutType = value; }
        }
    }
}
