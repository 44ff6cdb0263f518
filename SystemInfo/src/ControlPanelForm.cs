/*
 * Implements a dialog that lists Infragistics application-style library files (.isl) from the
 * configured styles directory and lets the user pick one. Choosing an item in the list loads that
 * style at once as a preview. Commit stores the chosen file name in the module's shared context
 * and closes with OK. Cancel reloads the style named in that context to undo the preview. The form
 * can also be dragged by its client area, and the folder picker, the background image and the
 * registry lookup are created only when first used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinListView;

//OS
using System.IO;

using System.Diagnostics;

using Microsoft.Win32;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;


namespace SystemInfo
{
    /// <summary>
    /// ControlPanelForm 的摘要描述。
    /// </summary>
    public class ControlPanelForm : CommonUI.BaseForm.BaseDialog
    {
        /// <summary>
        /// Holds designer-created components such as imageList1 so that Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Cached result of ControlPanelBackgroundBitmap; stays null until the embedded image is
        /// first read.
        /// </summary>
        private System.Drawing.Bitmap _backgroundBitmap = null;

        /// <summary>
        /// IsFolderSelected treats this text in the folder box the same as an empty box.
        /// </summary>
        private const string NO_FOLDER_SELECTED_LITERAL = "<Click folder graphic to select>";
        /// <summary>
        /// Value of the placeholder item; Commit and the selection handler use it to recognise an
        /// empty list.
        /// </summary>
        private const string NO_STYLE_LIBRARIES_LOADED_LITERAL = "<None>";

        //
        // For drag feature
        //
        bool _isDraggingForm = false;
        private Infragistics.Win.Misc.UltraButton cmdBrowserForFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFolderToBrowse;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Cursor position in client coordinates at mouse-down, kept so the grabbed point stays
        /// under the cursor while dragging.
        /// </summary>
        private Point _dragStartMouseOffset;
        private Infragistics.Win.UltraWinListView.UltraListView lvwStyleLibraries;
        /// <summary>
        /// Backing field for the FolderBrowser property, which creates it on first access.
        /// </summary>
        private FlexGUI.Helper.FolderBrowser _folderBrowser = null;


        /// <summary>
        /// The folder text must be set before LoadListWithStyleLibraries runs, because
        /// IsFolderSelected reads it to choose between the file list and the placeholder.
        /// </summary>
        public ControlPanelForm()
        {
            //
            // Windows Form 設計工具支援所需
            //
            InitializeComponent();
            this.HideDialogButton = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.txtFolderToBrowse.Text = FlexGUI.FlexGUIGlobal.Instance.StylesDirectory;
            LoadListWithStyleLibraries();
            this.BtnCommitClick += new EventHandler(ControlPanelForm_BtnCommitClick);
            this.BtnCancelClick += new EventHandler(ControlPanelForm_BtnCancelClick);
        }

        /// <summary>
        /// Selecting an item has already applied its style, so Cancel reloads the style file last
        /// committed to the shared context. If no file was ever committed, the previewed style
        /// stays in place.
        /// </summary>
        private void ControlPanelForm_BtnCancelClick(object sender, EventArgs e)
        {
            if (SystemInfoModule._context.StyleFile != null)
                StyleManager.Load(System.IO.Path.Combine(FlexGUI.FlexGUIGlobal.Instance.StylesDirectory, SystemInfoModule._context.StyleFile));

        }

        /// <summary>
        /// The two guards leave the dialog open when nothing is selected or only the placeholder is
        /// listed.
        /// </summary>
        private void ControlPanelForm_BtnCommitClick(object sender, EventArgs e)
        {
            if (this.lvwStyleLibraries.SelectedItems.Count < 1) return;
            if (this.lvwStyleLibraries.Items.Count == 1 && this.lvwStyleLibraries.Items[0].Value.ToString() == NO_STYLE_LIBRARIES_LOADED_LITERAL) return;

            FileInfo fi = this.lvwStyleLibraries.SelectedItems[0].Value as FileInfo;
            // Only the file name is stored; the Cancel handler rebuilds the path from
            // StylesDirectory, which matches because the list is always loaded from that
            // directory.
            if (fi != null) SystemInfoModule._context.StyleFile = fi.Name;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Because base.OnPaint is not called, Paint event handlers attached to this form are not
        /// raised from here.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
        }

        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPanelForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtFolderToBrowse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdBrowserForFolder = new Infragistics.Win.Misc.UltraButton();
            this.lvwStyleLibraries = new Infragistics.Win.UltraWinListView.UltraListView();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderToBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvwStyleLibraries)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // txtFolderToBrowse
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(156)))), ((int)(((byte)(201)))));
            appearance1.FontData.Name = "Tahoma";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.ForeColor = System.Drawing.Color.Gray;
            this.txtFolderToBrowse.Appearance = appearance1;
            this.txtFolderToBrowse.BackColor = System.Drawing.Color.White;
            this.txtFolderToBrowse.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtFolderToBrowse.Location = new System.Drawing.Point(80, 75);
            this.txtFolderToBrowse.Name = "txtFolderToBrowse";
            this.txtFolderToBrowse.ReadOnly = true;
            this.txtFolderToBrowse.Size = new System.Drawing.Size(176, 18);
            this.txtFolderToBrowse.TabIndex = 1;
            this.txtFolderToBrowse.TabStop = false;
            this.txtFolderToBrowse.UseAppStyling = false;
            this.txtFolderToBrowse.Visible = false;
            // 
            // cmdBrowserForFolder
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.cmdBrowserForFolder.Appearance = appearance2;
            this.cmdBrowserForFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdBrowserForFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdBrowserForFolder.Location = new System.Drawing.Point(272, 62);
            this.cmdBrowserForFolder.Name = "cmdBrowserForFolder";
            this.cmdBrowserForFolder.Size = new System.Drawing.Size(40, 32);
            this.cmdBrowserForFolder.TabIndex = 2;
            this.cmdBrowserForFolder.TabStop = false;
            this.cmdBrowserForFolder.UseAppStyling = false;
            this.cmdBrowserForFolder.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.cmdBrowserForFolder.Click += new System.EventHandler(this.cmdBrowseForFolder_Click);
            // 
            // lvwStyleLibraries
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.lvwStyleLibraries.Appearance = appearance3;
            this.lvwStyleLibraries.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lvwStyleLibraries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwStyleLibraries.ItemSettings.HideSelection = false;
            this.lvwStyleLibraries.Location = new System.Drawing.Point(0, 54);
            this.lvwStyleLibraries.Name = "lvwStyleLibraries";
            this.lvwStyleLibraries.Size = new System.Drawing.Size(344, 211);
            this.lvwStyleLibraries.TabIndex = 20;
            this.lvwStyleLibraries.UseAppStyling = false;
            this.lvwStyleLibraries.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.SmallIcon;
            this.lvwStyleLibraries.ViewSettingsIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.lvwStyleLibraries.ViewSettingsList.ImageList = this.imageList1;
            this.lvwStyleLibraries.ViewSettingsList.MultiColumn = false;
            this.lvwStyleLibraries.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvwStyleLibraries_ItemActivated);
            this.lvwStyleLibraries.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvwStyleLibraries_ItemSelectionChanged);
            // 
            // ControlPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(344, 302);
            this.Controls.Add(this.lvwStyleLibraries);
            this.Controls.Add(this.cmdBrowserForFolder);
            this.Controls.Add(this.txtFolderToBrowse);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormImage = global::SystemInfo.Properties.Resources.palette;
            this.FormTitle = "更换皮肤";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ControlPanelForm";
            this.Text = "更换皮肤";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ControlPanelForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPanelForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ControlPanelForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlPanelForm_MouseUp);
            this.Controls.SetChildIndex(this.txtFolderToBrowse, 0);
            this.Controls.SetChildIndex(this.cmdBrowserForFolder, 0);
            this.Controls.SetChildIndex(this.lvwStyleLibraries, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderToBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvwStyleLibraries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Entry point that runs this dialog as the main window on a single-threaded apartment
        /// thread, as Windows Forms requires.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new ControlPanelForm());
        }

        /// <summary>
        /// The list is reloaded only when the user confirms the dialog and a non-empty folder comes
        /// back. In every case focus returns to the list.
        /// </summary>
        private void cmdBrowseForFolder_Click(object sender, System.EventArgs e)
        {
            if (this.FolderBrowser.ShowFolderBrowser() == DialogResult.OK)
            {
                if (this.FolderBrowser.SelectedFolder != null &&
                    this.FolderBrowser.SelectedFolder != string.Empty)
                {
                    this.txtFolderToBrowse.Text = this.FolderBrowser.SelectedFolder;
                    LoadListWithStyleLibraries();
                }
            }
            this.lvwStyleLibraries.Focus();
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any mouse-down on the form itself starts a drag, and MouseUp ends it.
        /// </summary>
        private void ControlPanelForm_MouseDown(object sender, MouseEventArgs e)
        {
            _isDraggingForm = true;
            _dragStartMouseOffset = new Point(e.X, e.Y);
        }

        private void ControlPanelForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isDraggingForm == true)
            {
                // manipulate form's positions, so it appears as if
                // the form was dragged from starting mouse position
                // to _current_ mouse position
                Point ptCurrentMouse = PointToScreen(new Point(e.X, e.Y));
                // Subtracting the saved offset puts the grabbed point under the cursor, e.g.
                // grabbed at (10,5) with the cursor at screen (300,200) gives Location (290,195).
                this.Location = new Point(ptCurrentMouse.X - _dragStartMouseOffset.X, ptCurrentMouse.Y - _dragStartMouseOffset.Y);
            }
        }

        private void ControlPanelForm_MouseUp(object sender, MouseEventArgs e)
        {
            _isDraggingForm = false;
        }

        /// <summary>
        /// Previews the selection by loading the .isl file from its full path. The placeholder item
        /// is skipped because its Value is a string, not a FileInfo.
        /// </summary>
        private void lvwStyleLibraries_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            if (this.lvwStyleLibraries.SelectedItems.Count < 1) return;
            if (this.lvwStyleLibraries.Items.Count == 1 && this.lvwStyleLibraries.Items[0].Value.ToString() == NO_STYLE_LIBRARIES_LOADED_LITERAL) return;

            FileInfo fi = this.lvwStyleLibraries.SelectedItems[0].Value as FileInfo;

            if (fi != null)
                Infragistics.Win.AppStyling.StyleManager.Load(fi.FullName);
        }

        /// <summary>
        /// Reads the PNG from an embedded resource named relative to this class's namespace and
        /// caches it. If the resource is missing, null is returned and the read is tried again on
        /// the next access.
        /// </summary>
        internal System.Drawing.Bitmap ControlPanelBackgroundBitmap
        {
            get
            {
                if (null == _backgroundBitmap)
                {
                    System.IO.Stream imageStream = typeof(ControlPanelForm).Module.Assembly.GetManifestResourceStream(typeof(ControlPanelForm),
                        "Images.StyleLibraryBrowser_bg.png");

                    if (null != imageStream)
                        _backgroundBitmap = Image.FromStream(imageStream) as Bitmap;
                }

                return _backgroundBitmap;
            }
        }


        /// <summary>
        /// Returns the default value of the first of two registry keys that exists, as a directory.
        /// It returns null when neither key exists, the value is empty, or reading throws, and the
        /// key is closed in every case.
        /// </summary>
        private DirectoryInfo DefaultStyleLibrariesFolder
        {
            get
            {
                RegistryKey rk = null;
                try
                {
                    string keyValue = string.Empty;

                    rk = Registry.ClassesRoot.OpenSubKey(@"Infragistics\NetAdvantage\Net\Full\WinForms\CLR1x\Version6.2\AppStylingLibraryDir");
                    if (rk == null)
                        rk = Registry.ClassesRoot.OpenSubKey(@"Infragistics\NetAdvantage\Net\Full\WinForms\CLR2x\Version6.2\AppStylingLibraryDir");

                    if (rk != null)
                        keyValue = Convert.ToString(rk.GetValue(null, string.Empty));

                    if (keyValue != string.Empty)
                        return new DirectoryInfo(keyValue);
                }
                catch (Exception exc)
                {
                    Debug.WriteLine(exc.Message);
                }
                finally
                {
                    if (rk != null)
                        rk.Close();
                }

                return null;
            }
        }



       

        #region <Folder Browser/Selection Management>

        /// <remarks>
        /// We want to initialize this the first time it is accessed, and we want to refuse to let
        /// users set this property value directly.  (Controlling the access to the mutator this
        /// way should prevent us from getting a NullReferenceException somewhere along the way
        /// in the source.)
        /// </remarks>
        private FlexGUI.Helper.FolderBrowser FolderBrowser
        {
            get
            {
                if (_folderBrowser == null)
                    _folderBrowser = new FlexGUI.Helper.FolderBrowser();

                return _folderBrowser;
            }
        }

        /// <summary>
        /// True when the folder box holds neither an empty string nor the "click to select"
        /// placeholder.
        /// </summary>
        private bool IsFolderSelected
        {
            get
            {
                return (this.txtFolderToBrowse.Text != string.Empty && this.txtFolderToBrowse.Text != NO_FOLDER_SELECTED_LITERAL);
            }
        }
        #endregion




        /// <summary>
        /// Put a dummy entry in the control, in case during debugging we need to inspect the virtual
        /// list later.
        /// </summary>
        private void AddDummyStyleLibraryEntry()
        {
            UltraListViewItem item;

            item = new UltraListViewItem(NO_STYLE_LIBRARIES_LOADED_LITERAL, null);
            // An image index of -1 shows the placeholder with no icon.
            item.Appearance.Image = -1;
            lvwStyleLibraries.Items.Add(item);
        }

        /// <summary>
        /// Rebuilds the list from scratch each time. With no folder it shows only the placeholder;
        /// otherwise it shows one item per .isl file, or the placeholder when there are none.
        /// </summary>
        private void LoadListWithStyleLibraries()
        {
            if (!IsFolderSelected)
            {
                lvwStyleLibraries.Items.Clear();
                AddDummyStyleLibraryEntry();
            }
            else
            {
                // The box is reset to StylesDirectory here, so the files are listed from that
                // directory and not from the text the caller set.
                this.txtFolderToBrowse.Text = FlexGUI.FlexGUIGlobal.Instance.StylesDirectory;
                DirectoryInfo di = new DirectoryInfo(this.txtFolderToBrowse.Text);

                if (di != null)
                {
                    // Clear the list view and reload the collection.
                    lvwStyleLibraries.Items.Clear();


                    FileInfo[] files = di.GetFiles("*.isl");
                    UltraListViewItem item;
                    foreach (FileInfo fi in files)
                    {
                        item = new UltraListViewItem(fi, null);
                        // Index 0 is the only image in imageList1, used as the icon for every
                        // style file.
                        item.Appearance.Image = 0;
                        lvwStyleLibraries.Items.Add(item);
                    }

                    // We can also choose to clear the now loaded application style here, but it does
                    // not hurt anything to leave the last one in place while browsing.


                    lvwStyleLibraries.SelectedItems.Clear();
                    // Clearing the selection first means no style is previewed until the user
                    // picks one.
                    if (lvwStyleLibraries.Items.Count > 0)
                    {
                    }
                    else
                        AddDummyStyleLibraryEntry();
                }
            }
        }



        private void ControlPanelForm_Load(object sender, System.EventArgs e)
        {
        }

        private void lvwStyleLibraries_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {

        }


    }
}
