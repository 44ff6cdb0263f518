/*
 * Contract for commands: owner form and owner object, a name-keyed argument dictionary, Run
 * returning an int, and AddInvoker taking an invoker and an event name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FlexGUI.Interface
{
    public interface ICommand
    {
        Form OwnerForm
        {
            get;
            set;
        }
        Object Owner
        {
            get;
            set;
        }
        int Run();
        /// <summary>
        /// 命令参数
        /// </summary>
        Dictionary<string, object> CommandArgs
        {
            get;
            set;
        }
        void AddInvoker(Object invoker, string eventName);
    }
}
