/*
 * Drives the update window. Main splits one semicolon-joined argument into service URL, version,
 * application name and description. On load the form synchronously asks the update web service for
 * the update infos of that version. If any are returned, they go to a Threads worker on a
 * background thread. The worker reports text, progress and completion through delegates that are
 * marshalled to the UI thread with BeginInvoke; completion starts a one-second countdown timer
 * that closes the form. On closing, if the worker began replacing files but did not finish, the
 * files it recorded are restored from the temp backup folder, and that folder is deleted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using DevComponents.DotNetBar;

namespace WebUpdateClient
{
	/// <summary>
	/// Form1 的摘要说明。
	/// </summary>
	public class Form1 : DevComponents.DotNetBar.Office2007Form
	{
        #region Variables
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Empty unless the four-argument constructor fills it. It is assigned to the service
        /// proxy's Url before the first call.
        /// </summary>
        private string webServiceURL = "";
        private string version = "";
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX LabInfo;
        private Threads m_updateObj;
        private DevComponents.DotNetBar.ButtonX btnExit;
        /// <summary>
        /// Countdown in seconds, consumed by updateTimer_Tick.
        /// </summary>
        private int m_aliveTime = 5;
        private System.Windows.Forms.Timer updateTimer;
        private Thread m_updateThread;
        /// <summary>
        /// Kept so that EndUpdate, which runs on the worker thread, can post it to the UI thread.
        /// Only the four-argument constructor assigns it.
        /// </summary>
        private EndUpdateDelegate m_OnEndUpdate;
        private string m_appName;
        private string m_appDescription;
        private DevComponents.DotNetBar.LabelX labelX1;
       #endregion
        #region Init
        public Form1()
		{

			InitializeComponent();
		}

        /// <summary>
        /// 清理所有正在使用的资源。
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
        /// Chains to the parameterless constructor, so the controls exist before the fields are
        /// set.
        /// </summary>
        public Form1(string webServiceURL, string version, string appName, string appDescription)
            :this()
        {
            this.webServiceURL = webServiceURL;
            this.version = version;
            m_appName = appName;
            m_appDescription = appDescription;

            m_OnEndUpdate = OnEndUpdate;
        }

        /// <summary>
        /// Runs on the UI thread via BeginInvoke. It starts the 1000 ms timer that drives the
        /// auto-close countdown.
        /// </summary>
        private void OnEndUpdate()
        {
            updateTimer.Enabled = true;
            updateTimer.Start();
        }
		#region Windows 窗体设计器生成的代码
        /// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.LabInfo = new DevComponents.DotNetBar.LabelX();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.btnExit);
            this.panelEx1.Controls.Add(this.LabInfo);
            this.panelEx1.Controls.Add(this.progressBarX1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(508, 124);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 8;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 23);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(461, 23);
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "正在进行 监控终端 的在线更新：";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.Location = new System.Drawing.Point(217, 96);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "退出(&E)";
            this.btnExit.Click += new System.EventHandler(this.button2_Click);
            // 
            // LabInfo
            // 
            this.LabInfo.Location = new System.Drawing.Point(15, 76);
            this.LabInfo.Name = "LabInfo";
            this.LabInfo.Size = new System.Drawing.Size(480, 16);
            this.LabInfo.TabIndex = 9;
            this.LabInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // progressBarX1
            // 
            this.progressBarX1.Location = new System.Drawing.Point(10, 47);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(488, 23);
            this.progressBarX1.TabIndex = 8;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // updateTimer
            // 
            this.updateTimer.Interval = 1000;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(508, 124);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线更新";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
        #region Entry

        [STAThread]
		static void Main(string[] args) 
        {
            // With no arguments the form runs with an empty URL and version.
            if (args.Length == 0)
            {
                System.Windows.Forms.Application.Run(new Form1());
            }
            // Separate checks, so two or more arguments start no form at all.
            if (args.Length == 1)
            {
                string arg = args[0];
                // For example, "U;V;N;D" gives realArgs U (service URL), V (version), N
                // (process/exe name) and D (description), in that order. Any extra parts are
                // ignored.
                string[] realArgs = arg.Split(';');

                System.Windows.Forms.Application.Run(new Form1(realArgs[0], realArgs[1], realArgs[2], realArgs[3]));
            }
        }

        #endregion
        #region Method
        private void startupdate()
        {
            this.Cursor = Cursors.WaitCursor;
            LabInfo.Text = "正在搜索新的组件 ... ";
            // Lets the label and cursor repaint before the blocking web-service call below.
            System.Windows.Forms.Application.DoEvents();

            Object[] obj = null;
            try
            {
                WebUpdateClient.ws_update.Update wsUp = new WebUpdateClient.ws_update.Update();
                wsUp.Url = webServiceURL;
                // A synchronous call on the UI thread during Load, so the window stays
                // unresponsive until the server answers.
                obj = wsUp.GetAllUpdateInfosCompressed(version);
                wsUp.Dispose();
            }
            catch (Exception )
            {
                MessageBox.Show("连接更新服务器失败!");
                LabInfo.Text = "连接更新服务器失败! ";
                btnExit.Enabled = true;
                this.Cursor = Cursors.Arrow;
                // Exit ends the process at once, so the following return is never reached.
                System.Environment.Exit(0);

                return;
            }
            // A null result means the server offered nothing. The process exits instead of showing
            // an empty window.
            if (obj == null)
            {
                MessageBox.Show("更新服务器上没有文件!");
                System.Environment.Exit(0);
            }
            else
            {
                // The worker gets the startup folder as its install target, plus the three
                // callbacks it uses to report back.
                m_updateObj = new Threads(obj, webServiceURL,
                    System.Windows.Forms.Application.StartupPath, version,
                    new OutputDelegate(UpdateText), new ProgressDelegate(UpdateProgress),
                    new EndUpdateDelegate(EndUpdate), m_appName);
                // Do runs on its own thread, so this method returns right away and the form keeps
                // pumping messages.
                m_updateThread = new System.Threading.Thread(new ThreadStart(m_updateObj.Do));
                m_updateThread.Start();

                this.Cursor = Cursors.Default;
                btnExit.Enabled = true;
            }
        }

        private void EndUpdate()
        {
            // Called from the worker thread. BeginInvoke queues OnEndUpdate on the UI thread
            // without waiting for it.
            this.BeginInvoke(m_OnEndUpdate);
        }

        private void UpdateText(string appendText)
        {
            // When called from the worker, the method re-posts itself to the UI thread with the
            // same text. The label is then set there.
            if (this.InvokeRequired)
            {
                OutputDelegate d = new OutputDelegate(UpdateText);
                this.BeginInvoke(d, new object[] { appendText });
            }
            else
            {
                LabInfo.Text = appendText;

                
            }
            System.Windows.Forms.Application.DoEvents();
        }

        private void UpdateProgress(int current, int total)
        {
            if (this.InvokeRequired)
            {
                ProgressDelegate d = new ProgressDelegate(UpdateProgress);
                // Queued rather than waited on, so the worker keeps going while the bar updates
                // later.
                this.BeginInvoke(d, new object[] { current, total });
            }
            else
            {
                // For example, (3, 10) shows three of ten files done.
                progressBarX1.Value = current;
                progressBarX1.Maximum = total;
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            labelX1.Text = "正在进行 " + m_appDescription + " 的在线更新：";
            // The download starts from inside Load, so the form appears only after the server
            // query returns.
            startupdate();
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // Stops a still-running worker before its partial work is rolled back.
            if (m_updateThread.IsAlive)
                m_updateThread.Abort();

            // Must match the temp and backup folders used in Threads.Do.
            string sRealPath = System.IO.Path.GetTempPath() + "Terminal";
            string sBackPath = sRealPath + "\\Backup";
            // 恢复备份 获取所有实时链表的更新文件(只有可能还原更新的，未更新的不会被更改)
            if (m_updateObj.m_hasUpdate && !m_updateObj.IsEnd)
            {
                string AppPath = System.Windows.Forms.Application.StartupPath;
                // updatedFiles lists only files that were written to the temp folder. A file that
                // had no installed copy has no backup and is left in place.
                foreach (WebUpdateClient.ws_update.UpdateInfos oUpdateInfo in m_updateObj.updatedFiles)
                {
                    string realPath = AppPath + oUpdateInfo.filepath;
                    string backPath = sBackPath + oUpdateInfo.filepath;
                    if (System.IO.File.Exists(backPath))
                    {
                        string fileDir = System.IO.Path.GetDirectoryName(realPath);
                        if (!System.IO.Directory.Exists(fileDir))
                            System.IO.Directory.CreateDirectory(fileDir);

                        DateTime create = System.IO.File.GetCreationTimeUtc(backPath); // 保存备份文件时间
                        // Overwrites the installed file with its backup. The creation time is then
                        // restored, so the staleness check still sees the older version.
                        System.IO.File.Copy(backPath, realPath, true);
                        System.IO.File.SetCreationTimeUtc(realPath, create);// 还原时间
                    }
                }
            }

            // 删除备份文件
            if (System.IO.Directory.Exists(sBackPath))
                System.IO.Directory.Delete(sBackPath, true);
        }


        private void updateTimer_Tick(object sender, System.EventArgs e)
        {
            // Post-decrement compares the old value and then shows the new one. Starting at 5, the
            // ticks show 4, 3, 2, 1, 0, and the sixth tick closes the form.
            if ((m_aliveTime--) > 0)
            {
                LabInfo.Text = "窗口将在" + m_aliveTime.ToString() + "秒后自动关闭.";
            }
            else
            {
                updateTimer.Stop();
                // The timer is disposed before Close, so no further Tick can arrive.
                updateTimer.Dispose();
                Close();
            }
        }
        /// <summary>
        /// These three delegate types are the callback contract that Threads uses to report to this
        /// form.
        /// </summary>
        public delegate void OutputDelegate(string appendText);
        public delegate void ProgressDelegate(int current, int total);
        public delegate void EndUpdateDelegate();
        #endregion
    }
}
