/*
 * Closes the command's OwnerForm when one is set; Run returns 1 whether or not a form was closed.
 */
namespace FlexGUI.Command
{
    /// <summary>
    /// 关闭窗体的Command
    /// </summary>
    public class CloseFormCommand : AbstractCommand
    {

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <returns>返回1</returns>
        public override int Run()
        {
            if (null != this.OwnerForm)
                this.OwnerForm.Close();
            return 1;
        }
    }
}
