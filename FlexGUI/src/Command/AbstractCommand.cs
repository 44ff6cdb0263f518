using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using FlexGUI.Interface;

namespace FlexGUI.Command
{
    /// <summary>
    /// Command抽象类，实现ICommand接口
    /// </summary>
    /// <remarks>具体的命令继承此抽象类。</remarks>
    public abstract class AbstractCommand : ICommand
    {
        /// <summary>
        /// 事件发起对象
        /// </summary>
        protected object eventSender;

        /// <summary>
        /// 事件参数
        /// </summary>
        protected object eventArgs { get; set; }

        private object owner;

        /// <summary>
        /// 事件拥有者
        /// </summary>
        public virtual object Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// 构造Command的传送参数
        /// </summary>
        /// <value>字典类型.</value>
        public Dictionary<string, object> CommandArgs
        {
            get { return commandArgs; }
            set { commandArgs = value; }
        }

        /// <summary>
        /// 传送参数
        /// </summary>
        private Dictionary<string, object> commandArgs = new Dictionary<string, object>();

        /// <summary>
        /// 拥有Command的窗体,当这个值为空时Command无法执行
        /// </summary>
        /// <value>
        /// The own form.
        /// </value>
        public Form OwnerForm { get; set; }

        /// <summary>
        /// 初始化 <see cref="AbstractCommand"/> 类的新实例
        /// </summary>
        protected AbstractCommand()
        {
        }

        #region Command 接口 ICommand

        /// <summary>
        /// 将invoker与command交互
        /// </summary>
        /// <param name="invoker">the command 触发对象</param>
        /// <param name="eventName">事件名字</param>
        public void AddInvoker(object invoker, string eventName)
        {
            // The invoker must not be null, since its runtime type is read here.
            Type invokerElementType = invoker.GetType();
            // The event is looked up by name. If the invoker has no public event by that name,
            // nothing is attached and no error is raised.
            EventInfo eventInfo = invokerElementType.GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);

            if (eventInfo != null)
            {
                // HandleCommand's (object, EventArgs) signature must fit the event's delegate
                // type, or CreateDelegate throws. Each call adds another handler, so adding the
                // same invoker twice runs Run twice per event.
                Delegate delegateHandler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, "HandleCommand");
                eventInfo.AddEventHandler(invoker, delegateHandler);
            }
        }

        /// <summary>
        /// 处理命令
        /// </summary>
        /// <param name="sender">触发组件</param>
        /// <param name="e">事件参数</param>
        protected void HandleCommand(object sender, EventArgs e)
        {
            // Sender and arguments are stored before Run, so overrides can read them during that
            // call.
            this.eventSender = sender;
            this.eventArgs = e;
            Run();
        }

        #endregion

        /// <summary>
        /// 运行
        /// </summary>
        /// <returns>返回是否成功执行</returns>
        public abstract int Run();
    }
}
