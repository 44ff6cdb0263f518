/*
 * Shows a list of product batches in an editable grid so the user can set how much to send from
 * each one. Each batch has a production date, its stock (SellAmount) and the quantity to send
 * (Amount). The constructor picks a field layout by type, binds the list and marks the batch with
 * the oldest production date that still has stock. For type 2 it also shows the quantity controls
 * and pre-fills Amount through doDistrAmount. Cell edits pass through grid_BeforeCellUpdate and
 * CellChange, which block the date and stock columns and cap Amount at the row's stock. The caller
 * reads the edited list and totals back through GetList, GetTotalAmount and GetSellAmount.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonInterface;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using SaleManage.Model;

namespace CommonUI.BaseForm
{
    public partial class DateListForm : SimpleBindingForm
    {
        /// <summary>
        /// Column metadata from the XML chosen in the constructor; each rebind reuses it.
        /// </summary>
        List<FieldMetaInfo> fields = null;

        /// <summary>
        /// The batch list that binding, distribution, reset and the totals all act on. Each rebind
        /// wraps this same list, so edits in the grid change these objects.
        /// </summary>
        List<DataListProduct> lst = null;

        List<DataListProduct> Oldlst = null;

        /// <summary>
        /// Type 1 lets Amount go negative when it is capped; type 2 turns on the distribution
        /// controls.
        /// </summary>
        int type = 0;


        public bool IsWareHouseOver = false;

        /// <summary>
        /// amount is used only for type 2, as the starting value of the quantity box and the first
        /// distribution.
        /// </summary>
        public DateListForm(List<DataListProduct> lsts, int type, decimal amount = 0)
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(this.grid);
            if (!IsWareHouseOver)
                this.lst = lsts;

            this.type = type;

            // A type of 1 loads DataList.xml; any other value loads DataList2.xml.
            fields = FieldMetaService.LoadFieldsInfo(type == 1 ? "DataList.xml" : "DataList2.xml");

            GridFormater.ClearCustomeField(this.grid);
            GridFormater.SetGridDefaultStyle(this.grid);
            GridFormater.SetGridEditable(this.grid);
            this.grid.CellChange += new CellEventHandler(CellChange);
            this.grid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(grid_BeforeCellUpdate);
            DataBind();

            this.grid.DisplayLayout.Bands[0].Override.AllowAddNew = AllowAddNew.No;

            if (type == 2)
            {
                this.numericUpDown1.Visible = true;
                this.label1.Visible = true;
                this.btn_Reset.Visible = true;
                this.btn_DistAmount.Visible = true;
                this.numericUpDown1.Value = amount;

                // Runs right after binding, so a type 2 dialog opens with quantities already
                // filled. If amount exceeds the total stock, a message is shown and every Amount
                // keeps its value.
                this.doDistrAmount(amount);
            }
            else
            {
                this.numericUpDown1.Visible = false;
                this.label1.Visible = false;
                this.btn_Reset.Visible = false;
                this.btn_DistAmount.Visible = false;
            }
        }

        /// <summary>
        /// A null list is replaced by an empty one, so the later methods can always iterate lst.
        /// </summary>
        void DataBind()
        {
            if (lst == null)
            {
                lst = new List<DataListProduct>();
            }
            int index = 0;
            // Takes the earliest date among batches with stock above zero. The loop below marks
            // the first row in list order with that same date, even if that row has no stock
            // itself. For example, with dates and stock [Mar/0, Jan/0, Feb/5], Feb is the oldest
            // and row 2 is marked.
            DataListProduct oldest = (from p in lst where p.SellAmount > 0 orderby p.ProductionDate select p).FirstOrDefault();
            if (lst.Count > 0 && oldest != null)
            {
                for (index = 0; index < lst.Count; index++)
                {
                    if (lst[index].ProductionDate == oldest.ProductionDate)
                    {
                        lst[index].Note = "该批次为最长货龄，请优先发出";
                        break;
                    }
                }
            }
            else
            {
                // A value of -1 means the list is empty or no batch has stock, so no row is
                // highlighted.
                index = -1;
            }


            BindingObjects<DataListProduct> obj = new BindingObjects<DataListProduct>(new System.ComponentModel.BindingList<DataListProduct>(lst), fields);
            grid.DataSource = obj;
            UltraGridColumn col = grid.DisplayLayout.Bands[0].Columns["ProductionDate"];
            // Grid rows are looked up by list index, which relies on the rows being in the same
            // order as the list.
            if (obj.List.Count > 0 && index >= 0)
            {
                grid.Rows[index].Appearance.ForeColor = System.Drawing.Color.Red;
                grid.Rows[index].Cells[0].ToolTipText = "该批次为最长货龄，请优先发出！";
                grid.Rows[index].Cells[3].Appearance.BackColor = System.Drawing.Color.LightGray;
            }

            GridFormater.ChangeColumnStyle(grid, fields);
        }

        public List<DataListProduct> GetList()
        {
            return lst;
        }

        /// <summary>
        /// Sums the quantities to send; an empty list gives 0.
        /// </summary>
        public decimal GetTotalAmount()
        {
            decimal d = 0;
            foreach (DataListProduct p in lst)
            {
                d += p.Amount;
            }

            return d;
        }

        /// <summary>
        /// Sums the stock of all batches; doDistrAmount checks each request against this sum.
        /// </summary>
        public decimal GetSellAmount()
        {
            decimal d = 0;
            foreach (DataListProduct p in lst)
            {
                d += p.SellAmount;
            }
            return d;
        }


        /// <summary>
        /// Any exception from cellbinddata is caught and discarded here, including one from
        /// Convert.ToDecimal when the cell text is not a number.
        /// </summary>
        protected void CellChange(object sender, CellEventArgs e)
        {
            try
            {
                cellbinddata(e);
            }
            catch
            {
            }
        }

        void cellbinddata(CellEventArgs e)
        {
            // The date and stock columns are read-only. This handler cancels edits to them, and
            // grid_BeforeCellUpdate also cancels them.
            if (this.grid.ActiveCell.Column.ToString() == "ProductionDate")
            {
                e.Cell.CancelUpdate();
            }

            if (this.grid.ActiveCell.Column.ToString() == "SellAmount")
            {
                e.Cell.CancelUpdate();
            }


            DataListProduct p = e.Cell.Row.ListObject as DataListProduct;
            if (this.grid.ActiveCell.Column.ToString() == "Amount")
            {
                //判断总数量是否超出
                decimal sellamount = this.lst.Sum(s => s.SellAmount);

                // Outside type 1, a negative entry is turned into 0. Type 1 keeps the sign, and
                // its cap below is written as a negative value.
                if (type != 1)
                {
                    //判断是否小于0
                    if (SysConvert.TryToDecimal(e.Cell.Text) < 0)
                    {
                        (this.grid.ActiveCell.Row.ListObject as DataListProduct).Amount = 0;
                        e.Cell.SetValue("0", true);
                    }
                }

                foreach (DataListProduct d in this.lst)
                {
                    // Finds the list item behind the active row by reference, not by value.
                    if (ReferenceEquals(this.grid.ActiveCell.Row.ListObject as DataListProduct, d))
                    {
                        // sellamount is the total stock of all batches, not the stock of this row.
                        if (sellamount < 0)
                        {
                            e.Cell.SetValue("0", true);
                            MessageService.ShowWarningOK("温馨提示: 库存不足,请重新填写!");
                        }
                        else
                        {
                            // The typed value is compared by absolute size with the row's stock
                            // rounded to two places. For example, stock 10.004 rounds to 10.00;
                            // typing 12 or -12 exceeds it, so the cell becomes 10.004, or -10.004
                            // for type 1, and a warning is shown.
                            if (Math.Round(Convert.ToDecimal(d.SellAmount), 2, MidpointRounding.AwayFromZero) < Math.Abs(Convert.ToDecimal(e.Cell.Text))
                                && Math.Round(Convert.ToDecimal(d.SellAmount), 2, MidpointRounding.AwayFromZero) > 0)
                            {
                                if (type == 1)
                                {
                                    e.Cell.SetValue("-" + d.SellAmount, true);
                                    this.grid.Rows[e.Cell.Row.Index].Cells["Amount"].SetValue("-" + d.SellAmount, true);
                                }
                                else
                                {
                                    e.Cell.SetValue(d.SellAmount, true);
                                    this.grid.Rows[e.Cell.Row.Index].Cells["Amount"].SetValue(d.SellAmount, true);
                                }

                                MessageService.ShowWarningOK("温馨提示: 库存不足,请重新填写!");
                                break;
                            }
                            // A batch whose rounded stock is zero or less can only send 0.
                            if (Math.Round(Convert.ToDecimal(d.SellAmount), 2, MidpointRounding.AwayFromZero) <= 0)
                            {
                                e.Cell.SetValue("0", true);
                                break;
                            }
                            // Only values that pass both checks reach the bound object.
                            d.Amount = SysConvert.TryToDecimal(e.Cell.Text);
                        }
                    }
                }

                grid.Update();
                grid.Refresh();
            }
        }


        /// <summary>
        /// Cancels any update to the date or stock column before the grid commits it.
        /// </summary>
        void grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (this.grid.ActiveCell.Column.ToString() == "ProductionDate")
            {
                e.Cancel = true;
            }
            if (this.grid.ActiveCell.Column.ToString() == "SellAmount")
            {
                e.Cancel = true;
            }
        }


        private void btn_DistAmount_Click(object sender, EventArgs e)
        {
            this.doDistrAmount(this.numericUpDown1.Value);
        }

        /// <summary>
        /// Fills Amount greedily in list order, not date order, after clearing all quantities. For
        /// example, stocks [5, 3, 4] with a request of 7 give Amounts [5, 2, 0]. A request of zero
        /// or less leaves every Amount at 0.
        /// </summary>
        protected void doDistrAmount(decimal sellAmount)
        {
            if (sellAmount > this.GetSellAmount())
            {
                MessageBox.Show("库存不足，请重新分配！");
            }
            else
            {
                this.doResetAmount();

                foreach (var p in this.lst)
                {
                    if (sellAmount > 0)
                    {
                        if (sellAmount >= p.SellAmount)
                        {
                            sellAmount = sellAmount - p.SellAmount;

                            p.Amount = p.SellAmount;
                        }
                        else
                        {
                            p.Amount = sellAmount;

                            sellAmount = 0;
                        }
                    }
                }

                BindingObjects<DataListProduct> obj = new BindingObjects<DataListProduct>(new System.ComponentModel.BindingList<DataListProduct>(lst), fields);
                grid.DataSource = obj;

                grid.Update();
                grid.Refresh();
            }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            this.doResetAmount();
        }

        /// <summary>
        /// Sets every Amount to 0 and rebinds so the grid shows the cleared values.
        /// </summary>
        protected void doResetAmount()
        {
            foreach (var p in this.lst)
            {
                p.Amount = 0;
            }

            BindingObjects<DataListProduct> obj = new BindingObjects<DataListProduct>(new System.ComponentModel.BindingList<DataListProduct>(lst), fields);
            grid.DataSource = obj;

            grid.Update();
            grid.Refresh();
        }

    }
}
