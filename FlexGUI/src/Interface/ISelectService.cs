/*
 * Contract for a selection service that opens a chooser. Single-item selection can be preset with
 * a keyword filter and extra string arguments, and multi-item selection returns a list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FlexGUI.Interface
{
    public interface ISelectService
    {
        /// <summary>
        /// 打开选择窗体并返回单条选择记录数据集
        /// </summary>
        /// <returns>一个DataRow实例或null</returns>
        object SelectSingleItem();
        /// <summary>
        /// 预设置过滤条件
        /// </summary>
        object SelectSingleItem(string keyword);
        /// <summary>
        /// Same as the keyword overload, with an added kaUnitType argument.
        /// </summary>
        object SelectSingleItem(string keyword, string kaUnitType);
        /// <summary>
        /// Variant taking a second string alongside the keyword.
        /// </summary>
        object SelectSingleItemTwo(string keyword, string word);
        object SelectSingleItemTwo(string keyword, string word, string kaUnitType);
        /// <summary>
        /// 打开选择窗体并返回多条选择记录数据集
        /// </summary>
        /// <returns>一个DataRowCollection实例或null</returns>
        List<object> SelectMultiItems();
        /// <summary>
        /// 预设置过滤条件
        /// </summary>
        List<object> SelectMultiItems(string keyword);
    }
}
