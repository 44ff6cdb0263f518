/*
 * Internal class with only an empty constructor, so it holds no state and does nothing.
 */
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace FlexGUI.Service
{
    class flexToolbarsManager
    {
        public flexToolbarsManager()
        {
        }
    }
}
