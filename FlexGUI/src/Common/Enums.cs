/*
 * Declares option enums for config field kinds, how bindings are defined and how forms are laid
 * out.
 */
using System.Collections.Generic;

namespace FlexGUI.Common
{
    //配置类型的枚举
    public enum ConfigFieldType
    {
        Common,
        List,
        Property,
        Dict,
    }

    /// <summary>
    /// 定制的绑定类型：什么样的方式来绑定
    /// </summary>
    public enum BindingType
    {
        Default,
        Xml,
        PropAttr
    }

    /// <summary>
    /// 布局类型
    /// </summary>
    public enum BindingLayoutType
    {
        AutoLayout,
        BindingLayout,
        /// <summary>
        /// Default is the last member here, so default(BindingLayoutType) is AutoLayout, not
        /// Default.
        /// </summary>
        Default
    }
}
