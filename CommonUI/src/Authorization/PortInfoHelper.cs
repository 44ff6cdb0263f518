/*
 * Holds one static PortInfo, initially null, and one static object shared by every caller.
 */
using CommonUI.Model;
using FlexGUI.Common;

namespace CommonUI.Authorization
{
    public class PortInfoHelper
    {
        public PortInfoHelper()
        { }
        #region Fileds
        public static PortInfo curPortInfo = null;
        public static object asyObject = new object();
        #endregion
    }
}
