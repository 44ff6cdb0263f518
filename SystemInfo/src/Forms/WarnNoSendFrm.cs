/*
 * Shows a fixed-size reminder dialog with the number of undelivered orders and of sea-shipment
 * delivery notes not yet picked up. Clicking flexLabel4 closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI;
using FlexGUI.Controls;
using FlexGUI.Service;
using CommonUI;
using CommonUI.Common;
using CommonUI.BaseForm;

namespace SystemInfo.Forms
{
    public partial class WarnNoSendFrm : FlexForm
    {
        public WarnNoSendFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both counts arrive as strings, are placed before their label text and coloured blue.
        /// </summary>
        public WarnNoSendFrm(string Number, string portNumber)
        {
            InitializeComponent();
            lblOrder.Text = Number + "笔订单未配送";
            lblOrder.ForeColor = Color.Blue;
            lblPort.Text = portNumber+"笔海运送货单未提货";
            lblPort.ForeColor = Color.Blue;
            // A label is hidden only when its string is exactly "0"; "00" or " 0" still shows.
            if (portNumber == "0")
            {
                lblPort.Visible = false;
            }
            if (Number == "0")
            {
                lblOrder.Visible = false;
            }
        }

        private void flexLabel4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void WarnNoSendFrm_Load(object sender, EventArgs e)
        {

        }
    }
}
