/*
 * Adds a display policy title to the fields inherited from DataCurrency; the title is stored
 * without checks.
 */
using FlexGUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 陈列政策
    /// </summary>
    public class DisplayPolicy : DataCurrency
    {
        /// <summary>
        /// 陈列政策标题
        /// </summary>
        public string DisplayTitle
        {
            get { return _DisplayTitle; }
            set { _DisplayTitle = value; }
        }
        private string _DisplayTitle;
    }
}
