/*
 * Lets an operator load an account's bound MAC addresses, edit that list and write it back. The
 * form-level DataTable dt is the one state that every handler shares, and it is the grid's
 * DataSource. Query refills dt from UserMacSetDAO through MacStrToDataTable. Add validates and
 * appends one address, and the link column deletes a row. Confirm joins the remaining addresses
 * with commas and sends them to UpdateLoginMacAddress, whose status code chooses the message
 * shown.
 */
using System;
using System.Collections.Generic;
using FlexGUI;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinTabControl;
using System.Data;
using Infragistics.Win.UltraWinTree;
using FlexGUI.Service;
using System.Text.RegularExpressions;

namespace SystemInfo.Forms
{
    public partial class UserMacSetForm : FlexForm
    {
        public UserMacSetForm()
        {
            InitializeComponent();

            // These column names match the grid columns' DataPropertyName values, so the grid
            // binds to them. index numbers new rows 1, 2, 3 and so on.
            DataColumn[] dataColumn = new DataColumn[]
            {
                new DataColumn("index",typeof(string))
                {
                    AutoIncrement=true,
                    AutoIncrementSeed=1,
                    AutoIncrementStep=1
                },
                new DataColumn("mac",typeof(string)),
                  new DataColumn("opetator",typeof(string))
            };
            dt.Columns.AddRange(dataColumn);
        }

        /// <summary>
        /// 查询MAC地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Query_Click(object sender, EventArgs e)
        {
            if (this.txt_LoginName.Text.ToString().Trim() == "")
            {
                MessageService.ShowWarningOK("请输入用户名！");
                return;
            }
            string loginName = this.txt_LoginName.Text.ToString().Trim();
            DataTable dataTable = SystemInfo.Dao.UserMacSetDAO.QueryUserOldMacAddress(loginName);
            // dt is cleared first, so each query replaces the earlier list instead of adding to
            // it.
            dt.Rows.Clear();
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                  // The first column of each returned row is taken as one MAC string.
                  MacStrToDataTable( dataTable.Rows[i][0].ToString());
                }

                this.dataGridView1.DataSource = dt;
            }
            else
            {
                dt.Rows.Clear();
            }
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            if (this.txt_LoginName.Text.ToString().Trim() == "")
            {
                MessageService.ShowWarningOK("请输入用户名！");
                return;
            }
            // The t_pss account is refused before anything is sent to the DAO.
            if (this.txt_LoginName.Text.ToString().Trim() == "t_pss")
            {
                MessageService.ShowWarningOK("t_pss帐户不可进行修改！");
                return;
            }

            string loginName = this.txt_LoginName.Text.ToString().Trim();
            string loginMac = "";
            // Builds a comma list with a trailing comma that is cut off below; for example, rows A
            // and B give "A,B," and then "A,B". An empty grid sends "".
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    loginMac += dt.Rows[i][1].ToString() + ",";
                }
            }
            DataTable update = SystemInfo.Dao.UserMacSetDAO.UpdateLoginMacAddress(loginName, loginMac == "" ? "" : loginMac.Substring(0, loginMac.Length - 1));
            // Reads only row 0. Code 1 means success and clears the new-MAC box, 2 means an
            // unknown user, and 0 means a MAC that is bound elsewhere, named in column 1. Any
            // other value means failure.
            int ret = Convert.ToInt32(update.Rows[0][0]);
            if (ret == 1)
            {
                txt_NewMAC.Text = "";
                MessageService.ShowInformation("修改成功！");
            }
            else if (ret == 2)
            {
                MessageService.ShowWarningOK("用户名【" + txt_LoginName.Text.ToString().Trim() + "】不存在，请调整！");
            }
            else
                if (ret == 0)
                {
                    MessageService.ShowWarningOK("MAC地址【" + update.Rows[0][1] + "】无法绑定多个帐户，请调整！");
                }
                else
                {
                    MessageService.ShowWarningOK("修改失败！");
                }

        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridView1_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Column 2 is the unbind link column. A RowIndex of -1 is the header row, so header
            // clicks are ignored.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                ((DataRowView)this.dataGridView1.Rows[e.RowIndex].DataBoundItem).Delete();
            }
        }

        private void btn_addMac_Click(object sender, EventArgs e)
        {
            //是否为MAC地址
            string pattern = @"^[0-9a-fA-F]{2}[/\s:-][0-9a-fA-F]{2}[/\s:-][0-9a-fA-F]{2}[/\s:-][0-9a-fA-F]{2}[/\s:-][0-9a-fA-F]{2}[/\s:-][0-9a-fA-F]{2}$";
            // The pattern needs six hex pairs split by '/', whitespace, ':' or '-'. For example,
            // "00-1A-2B-3C-4D-5E" passes and is stored as "00:1A:2B:3C:4D:5E".
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            Match m = regex.Match(this.txt_NewMAC.Text.Trim());
            if (!m.Success)
            {
                MessageService.ShowWarningOK("MAC地址格式不正确！");
                return;
            }
            string macAdress = this.txt_NewMAC.Text.Trim().Replace("-", ":");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The duplicate check is an exact, case-sensitive compare made after hyphens
                // become colons.
                if (dt.Rows[i][1].ToString() == macAdress)
                {
                    MessageService.ShowWarningOK("该MAC地址已存在，请检查！");
                    return;
                }
            }
            
            MacStrToDataTable(macAdress);
            // Binding here lets the grid show added rows even when no query has been run.
            this.dataGridView1.DataSource = dt;
        }

        /// <summary>
        /// Only mac and the link text are set, and index is filled by auto-increment. Rows added
        /// this way have not been accepted, so deleting one removes it from dt outright.
        /// </summary>
        public  void MacStrToDataTable( string macStr)
        {
            DataRow dataRow = dt.NewRow();
            dataRow["mac"] = macStr;
            dataRow["opetator"] = "解除绑定";           
            dt.Rows.Add(dataRow);
        }

   
    }
}
