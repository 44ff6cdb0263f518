/*
 * A small fixed-size dialog for entering a new update server URL. On confirm, if the application's
 * config file sits beside the executable, it is replaced with a minimal XML configuration whose
 * single appSettings entry holds the typed text. The dialog then closes.
 */
namespace WebUpdateClient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;

	public class ChangeServer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public	ChangeServer()
		{
			//
			// Windows Form Designer 支持所必需的
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChangeServer));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(297, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "新服务器URL :";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(10, 26);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(364, 21);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "http://";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(259, 60);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(115, 26);
			this.button1.TabIndex = 2;
			this.button1.Text = "确定";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ChangeServer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(384, 92);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ChangeServer";
			this.Text = "配置更新服务器";
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			string serverSettingFile = System.Windows.Forms.Application.StartupPath + @"\WebUpdateClient.exe.config";
			// Only an existing config file is rewritten; if none exists, nothing is created and
			// the click just closes the dialog.
			if(File.Exists(serverSettingFile))
			{
				// 删除文件
				File.Delete(serverSettingFile);

				// 建立文件
				StreamWriter sw = File.CreateText(serverSettingFile);
				sw.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8""?><configuration>");
				// The whole previous file is replaced, so this key is the only setting left
				// afterwards. The URL is inserted exactly as typed.
				sw.WriteLine(@"<appSettings><add key=""WebUpdateClient.ws_update.Update"" value=""" + this.textBox1.Text + @"""/></appSettings></configuration>");
				sw.Close();
			}

			// Runs on both branches, so the dialog closes whether or not anything was written.
			Close();
		}
	}
}
