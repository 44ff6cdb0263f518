/*
 * Folder picker built on the design-time FolderNameEditor.FolderBrowser dialog, which is created
 * on first use and reused afterwards. ShowFolderBrowser sets the description every time and
 * returns the dialog's result; SelectedFolder reads FlexGUIGlobal.Instance.StylesDirectory.
 */
namespace FlexGUI.Helper
{
    public class FolderBrowser : System.Windows.Forms.Design.FolderNameEditor
    {
        System.Windows.Forms.Design.FolderNameEditor.FolderBrowser _folderBrowserObject = null;
        /// <summary>
        /// 文件夹选择器
        /// </summary>
        public FolderBrowser()
        {
        }

        private System.Windows.Forms.Design.FolderNameEditor.FolderBrowser FolderBrowserObject
        {
            get
            {
                if (_folderBrowserObject == null) _folderBrowserObject = new System.Windows.Forms.Design.FolderNameEditor.FolderBrowser();
                return _folderBrowserObject;
            }
        }
        /// <summary>
        /// 获取当前选择的文件夹
        /// </summary>
        public string SelectedFolder
        {
            get
            {
                return FlexGUIGlobal.Instance.StylesDirectory;
            }
        }

        public System.Windows.Forms.DialogResult ShowFolderBrowser()
        {
            FolderBrowserObject.Description = "选择样式目录";
            return FolderBrowserObject.ShowDialog();
        }
    }
}
