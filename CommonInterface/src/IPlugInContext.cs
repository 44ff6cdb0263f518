/*
 * Host services a plug-in gets through Initial: two form-showing calls, the main form, current
 * user details and a settable style file string.
 */
using System;
using System.Windows.Forms;

namespace CommonInterface
{
    public interface IPlugInContext
    {
        void ShowMdiWindow(Form form);
        void ShowMdiWindowEx(Form form);
        Form Main { get; }
        String CurrentUserName { get; }
        Int64 CurrentUserID { get; }
        IUserInfo CurrentUser { get; }
        bool IsMacRight { get; }
        String StyleFile { get; set; }
    }
}
