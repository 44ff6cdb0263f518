/*
 * Lists the MAC addresses of network adapters that have IP enabled and saves them as a fixed-width
 * text table. When the form loads, a WMI query fills an in-memory table with one numbered row per
 * adapter, and a save dialog then opens straight away. If the user confirms, each column name and
 * each cell is padded to 25 byte-columns and written line by line in the system default encoding.
 * A message box reports either success or the exception message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;

using System.Management;
using FlexGUI.Service;
namespace CrmClient
{
    public class ImportMacFrm : System.Windows.Forms.Form
    {
        #region Protocol
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 184);
            this.Name = "ImportMacFrm";
            this.Text = "ImportMacFrm";
            this.Load += new System.EventHandler(this.ImportMacFrm_Load);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Two-column table filled in the Load handler; the column names given to it there become
        /// the header line of the export.
        /// </summary>
        System.Data.DataTable dtInfo = new DataTable();
        public ImportMacFrm()
        {
            InitializeComponent();
        }

        private void ImportMacFrm_Load(object sender, EventArgs e)
        {
            // The first column numbers the rows by itself starting at 1, so each row only needs
            // its address set; with two adapters the rows get 1 and 2.
            DataColumn[] dataCols 
                = new DataColumn[] { new DataColumn("index", typeof(String)) { AutoIncrement = true, AutoIncrementSeed = 1, AutoIncrementStep = 1 }
                    , new DataColumn("mac", typeof(String)) }; //定义数据表列
            dtInfo.Columns.AddRange(dataCols);//数据加至数据表列集合

            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();

            DataRow dataRow;
            foreach (ManagementObject mo in moc)
            {
                // Only adapters with IP enabled are exported; the property value is cast straight
                // to bool.
                if ((bool)mo["IPEnabled"])//启用IP协议
                {
                    dataRow = dtInfo.NewRow();
                    dataRow["mac"] = mo["MacAddress"].ToString();
                    dtInfo.Rows.Add(dataRow);
                }
                mo.Dispose();
            }
            // Columns are renamed only after the rows are added, and the export reads these names
            // for its header.
            dtInfo.Columns[0].ColumnName = "序号";
            dtInfo.Columns[1].ColumnName = "mac地址";

            //加载导出文件
            this.SaveAS();
            //任务栏不显示图标
            this.ShowInTaskbar = false;

        } 
        private void SaveAS()
        {
            SaveFileDialog f = new SaveFileDialog();
            //设置文件类型 
            //设置默认文件类型显示顺序 
            //保存对话框是否记忆上次打开的目录 
            //点了保存按钮进入 
            
            f.FileName = "MAC地址信息(" + DateTime.Now.ToString("yyyy-MM-dd") + ")";// 默认文件名称
            f.Filter = "文本文件(*.txt)|*.txt";
            f.FilterIndex = 0;
            f.RestoreDirectory = true;
            // Asks the user before creating a file that does not exist yet.
            f.CreatePrompt = true;
            f.Title = "Expot txt file to";

            // Nothing is written if the dialog is cancelled.
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.openwritemessage(f);
            }
        }

        private void openwritemessage(SaveFileDialog sfd)
        {
            Stream myStream = null;
            StreamWriter sw = null;
            try
            {
                myStream = sfd.OpenFile();
                sw = new StreamWriter(myStream, System.Text.Encoding.Default);
                int count = dtInfo.Columns.Count;
                string head = string.Empty;
                for (int i = 0; i < count; i++)
                {
                    // Headers and cells are padded to 25 columns and joined with no separator, so
                    // the columns line up only while values stay within that width.
                    head += this.alignmentStrFunc(dtInfo.Columns[i].ColumnName, 25);
                }

                sw.WriteLine(head);
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    string data = "";
                    for (int j = 0; j < count; j++)
                    {
                        data += this.alignmentStrFunc(dtInfo.Rows[i][j].ToString(), 25);
                    }

                    sw.WriteLine(data);
                }
                sw.Close();
                myStream.Close();

                MessageService.ShowInformation("导出成功！");
            
            }
            catch (Exception e)
            {
                MessageService.ShowWarningOK(e.Message);
            }
            finally
            {
                if (sw != null) sw.Close();
                if (myStream != null) myStream.Close();
            }
        }

        /// <summary>
        /// Builds a string of the given number of spaces; zero or a negative length gives an empty
        /// string.
        /// </summary>
        private string SpaceStrFunc(int length)
        {
            string str = string.Empty;
            if (length > 0)
            {
                for (int i = 0; i < length; i++)
                {
                    str += " ";
                }
            }
            return str;
        }

        private string alignmentStrFunc(string strTemp, int length)
        {
            // Width is counted in bytes of the trimmed text in the default code page, so a
            // character stored in two bytes takes two columns. For example, "ab" is 2 bytes, 25 -
            // 2 leaves 23, and the result is "ab" followed by 23 spaces; text longer than the
            // width gets no padding.
            byte[] byteTemp = System.Text.Encoding.Default.GetBytes(strTemp.Trim());
            int temp = byteTemp.Length;
            int less = length - temp;
            byte[] byteSpace = System.Text.Encoding.Default.GetBytes(" ");
            // Turns the leftover byte count into a count of spaces by dividing by the byte size of
            // one space in the default code page.
            less = less / byteSpace.Length;
            string strSp = SpaceStrFunc(less);
            return strTemp + strSp;
        }

    }
}
