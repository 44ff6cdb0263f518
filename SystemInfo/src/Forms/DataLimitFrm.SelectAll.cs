/*
 * Loads and keeps in step the data-permission selections of this dialog. On load it shows a
 * status-bar message and a wait cursor while QueryAllUser runs. Clicking one of four checkboxes
 * sets isCheckedByMan. The FCBContactU2 and FCBCommodity CheckedChanged handlers then copy the
 * box's state to every grid row's bound object and to the entry with the same ObjectID in the
 * matching userCache list. Last, they refresh the grid and rebuild the trees from that list.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Service;
using CommonUI;
using CommonUI.Common;
using CommonUI.BaseForm;
using CommonUI.Authorization;
using CommonUI.Model;

namespace SystemInfo.Forms
{
    public partial class DataLimitFrm : BaseDialog
    {
        #region 单据事件

        /// <summary>
        /// The wait cursor and status message are set before the query runs. The finally block
        /// restores both whether QueryAllUser succeeds or throws, and any exception still reaches
        /// the caller of the Load event.
        /// </summary>
        private void DataLimitFrm_Load(object sender, EventArgs e)
        {
            StatusBarService.ShowStatusProcessBar("正在获取数据权限信息...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                QueryAllUser();
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
        }

        #endregion

        #region 生成控件clou事件

        /// <summary>
        /// Each of these Click handlers only sets isCheckedByMan. The CheckedChanged handlers below
        /// test that flag before touching any row, so a click on a box must have set it first.
        /// </summary>
        private void FCBCommodity_Click(object sender, EventArgs e)
        {
            isCheckedByMan = true;
        }

        private void FCBWareHouse_Click(object sender, EventArgs e)
        {
            isCheckedByMan = true;
        }

        private void FCBContactU1_Click(object sender, EventArgs e)
        {
            isCheckedByMan = true;
        }

        private void FCBContactU2_Click(object sender, EventArgs e)
        {
            isCheckedByMan = true;
        }

        #endregion

        #region 生成控件checkedChange事件

        /// <summary>
        /// Applies FCBContactU2's state to every row of gridContactU2. Rows already in the target
        /// state are skipped. Every other row gets Check set on its ContactUnitInfo and on the
        /// first userCache.ClientList entry with the same ObjectID. Example: rows A (checked) and B
        /// (unchecked) with the box ticked: only B and its ClientList entry change.
        /// </summary>
        private void FCBContactU2_CheckedChanged(object sender, EventArgs e)
        {
            if (isCheckedByMan)
            {
                if (FCBContactU2.Checked)
                {
                    foreach (UltraGridRow gridRow in gridContactU2.Rows)
                    {
                        gridContactU2.UpdateData();
                        ContactUnitInfo contactUnit = gridRow.ListObject as ContactUnitInfo;
                        if (!contactUnit.Check)
                        {
                            contactUnit.Check = true;
                            foreach (ContactUnitInfo kind in userCache.ClientList)
                            {
                                if (kind.ObjectID == contactUnit.ObjectID)
                                {
                                    kind.Check = contactUnit.Check;
                                    break;
                                }
                            }
                        }
                    }
                    // FtvContactU2 is rebuilt from userCache.ClientList, not from the grid, so the
                    // list has to be updated in the loop above before this call for the tree to
                    // match.
                    gridContactU2.Refresh();
                    checkContactTreeByGrid(userCache.ClientList, FtvContactU2,false);
                }
                else
                {
                    foreach (UltraGridRow gridRow in gridContactU2.Rows)
                    {
                        gridContactU2.UpdateData();
                        ContactUnitInfo contactUnit = gridRow.ListObject as ContactUnitInfo;
                        if (contactUnit.Check)
                        {
                            contactUnit.Check = false;
                            foreach (ContactUnitInfo kind in userCache.ClientList)
                            {
                                if (kind.ObjectID == contactUnit.ObjectID)
                                {
                                    kind.Check = contactUnit.Check;
                                    break;
                                }
                            }
                        }
                    }
                    gridContactU2.Refresh();
                    checkContactTreeByGrid(userCache.ClientList, FtvContactU2,false);
                }
            }
        }
        #endregion

        #region DataGridView checkedchange事件

        /// <summary>
        /// Uses the same select-all logic for gridCommodity against userCache.CommodityList. No
        /// UpdateData call is made here, and two trees, FtvCommodity and FtvCommodity2, are both
        /// rebuilt from the list afterwards.
        /// </summary>
        private void FCBCommodity_CheckedChanged(object sender, EventArgs e)
        {
            if (isCheckedByMan)
            {
                if (FCBCommodity.Checked)
                {
                    foreach (UltraGridRow gridRow in gridCommodity.Rows)
                    {
                        CommodityInfo commodity = gridRow.ListObject as CommodityInfo;
                        if (!commodity.Check)
                        {
                            commodity.Check = true;
                            // The search stops at the first matching ObjectID, so any later entry
                            // with the same ID keeps its old Check value.
                            foreach (CommodityInfo k in userCache.CommodityList)
                            {
                                if (k.ObjectID == commodity.ObjectID)
                                {
                                    k.Check = commodity.Check;
                                    break;
                                }
                            }
                        }
                    }
                    gridCommodity.Refresh();
                    checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                    checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
                }
                else
                {
                    foreach (UltraGridRow gridRow in gridCommodity.Rows)
                    {
                        CommodityInfo commodity = gridRow.ListObject as CommodityInfo;
                        if (commodity.Check)
                        {
                            commodity.Check = false;
                            foreach (CommodityInfo k in userCache.CommodityList)
                            {
                                if (k.ObjectID == commodity.ObjectID)
                                {
                                    k.Check = commodity.Check;
                                    break;
                                }
                            }
                        }
                    }
                    gridCommodity.Refresh();
                    checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                    checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
                }
            }
        }

        #endregion
    }
}
