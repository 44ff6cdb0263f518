/*
 * Handles the events of a dialog that edits each user's data permissions over four kinds of
 * object: warehouses, suppliers, clients and commodities. Each list-view item carries a UserInfo
 * in its Tag, userCacheList holds one cached UserInfo per list position, and userCache is the
 * entry for the single selected user. Grid edits flip Check flags in userCache and then re-sync
 * the matching trees, while copy and paste move Check flags from one cloned user onto others.
 * Saving walks every user, turns changed flags into grant and revocation strings, and sends them
 * in size-limited batches. The tree builders first load the shared strlist field and then add
 * nodes from it recursively.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;
using CommonUI.Model;
using FlexGUI.Service;
using CommonUI.DAO;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using CommonUI.Authorization;

namespace SystemInfo.Forms
{
    public partial class DataLimitFrm : BaseDialog
    {

        #region CopyAndPaster

        private void CMSCopyAndPaste_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu items are matched by their display text, so renaming either context-menu item
            // in the designer stops its branch from running.
            switch (e.ClickedItem.Text)
            {
                case "复制授权":
                    copyUserAuthorityCache = null;
                    // Clone gives the copy its own data, so later grid edits to userCache do not
                    // change what gets pasted.
                    copyUserAuthorityCache = userCache.Clone();
                    break;

                case "粘贴授权":
                    // Paste only copies Check flags. For each target entry it finds the copied
                    // entry with the same ObjectID. Entries the copied user lacks are left
                    // untouched, and the copied user's extra entries are ignored.
                    foreach (UltraListViewItem item in flexListViewEx1.SelectedItems)
                    {
                        //粘贴仓库权限
                        foreach (WareHouseInfo whiCache in (item.Tag as UserInfo).WareHouseList)
                        {
                            // The inner scan is linear, so pasting costs target size times copied
                            // size for each list. The break stops at the first ObjectID match.
                            foreach (WareHouseInfo copy_whiCache in copyUserAuthorityCache.WareHouseList)
                            {
                                if (copy_whiCache.ObjectID == whiCache.ObjectID)
                                {
                                    whiCache.Check = copy_whiCache.Check;
                                    break;
                                }
                            }
                        }
                        //粘贴供应商权限
                        foreach (ContactUnitInfo sinfoCache in (item.Tag as CommonUI.Model.UserInfo).SupplierList)
                        {
                            ContactUnitInfo csInfoCache = sinfoCache;
                            foreach (ContactUnitInfo copy_sinfoCache in copyUserAuthorityCache.SupplierList)
                            {
                                ContactUnitInfo copy_csInfoCache = copy_sinfoCache;
                                if (copy_csInfoCache.ObjectID == csInfoCache.ObjectID)
                                {
                                    csInfoCache.Check = copy_csInfoCache.Check;
                                    break;
                                }
                            }
                        }
                        //粘贴客户权限
                        foreach (ContactUnitInfo sinfoCache in (item.Tag as CommonUI.Model.UserInfo).ClientList)
                        {
                            ContactUnitInfo csInfoCache = sinfoCache;
                            foreach (ContactUnitInfo copy_sinfoCache in copyUserAuthorityCache.ClientList)
                            {
                                ContactUnitInfo copy_csInfoCache = copy_sinfoCache;
                                if (copy_csInfoCache.ObjectID == csInfoCache.ObjectID)
                                {
                                    csInfoCache.Check = copy_csInfoCache.Check;
                                    break;
                                }
                            }
                        }
                        //粘贴商品权限
                        foreach (CommodityInfo comditityCache in (item.Tag as CommonUI.Model.UserInfo).CommodityList)
                        {
                            foreach (CommodityInfo copy_comditityCache in copyUserAuthorityCache.CommodityList)
                            {
                                if (copy_comditityCache.ObjectID == comditityCache.ObjectID)
                                {
                                    comditityCache.Check = copy_comditityCache.Check;
                                    break;
                                }
                            }
                        }
                        // Replaces the cached entry at the same list position, because
                        // userCacheList is indexed by list-view item index.
                        userCacheList[item.Index] = (item.Tag as UserInfo).Clone();
                        checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
                        checkContactTreeByGrid(userCache.ClientList, FtvContactU2, false);
                        checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                        checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
                    }
                    // The grids are rebound and committed once, after every selected user has been
                    // updated.
                    DataBinding();
                    gridWareHouse.UpdateData();
                    gridContactU1.UpdateData();
                    gridContactU2.UpdateData();
                    gridCommodity.UpdateData();
                    break;
            }
        }
        #endregion



        #region 工具栏事件
        private void flexToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            #region 保存
            switch (e.Tool.Key)
            {
                // The key is matched exactly, including the two spaces between the characters.
                case "保  存":
                    StringBuilder grants = new StringBuilder();
                    StringBuilder revocations = new StringBuilder();
                    string Result = "";
                    // Every user in the list is scanned, not just the selected ones. A user who
                    // was edited earlier and then deselected is still saved.
                    foreach (UltraListViewItem item in flexListViewEx1.Items)
                    {
                        #region 仓库权限
                        foreach (WareHouseInfo wareModel in (item.Tag as UserInfo).WareHouseList)
                        {
                            // Only entries whose Check differs from CheckChanged are sent. A flag
                            // that is off produces a revocation by its DataAuthID, and a flag that
                            // is on produces a grant record.
                            if (wareModel.Check != wareModel.CheckChanged)
                            {
                                if (wareModel.Check == false)
                                {
                                    revocations.Append(wareModel.DataAuthID + ",");
                                }
                                else if (wareModel.Check == true)
                                {
                                    // A grant record is user ObjectID, kind code, object ObjectID,
                                    // four literal null fields, then the current user's
                                    // FranchiserID and AccountID, ending with ';'. The kind code
                                    // is 0 here, and 1, 2 and 3 for supplier, client and
                                    // commodity.
                                    grants.Append((item.Tag as CommonUI.Model.UserInfo).ObjectID + ",0," + wareModel.ObjectID + ",null,null,null,null,"
                                        + AuthHelper.currentUser.FranchiserID + "," + AuthHelper.currentUser.AccountID + ";");
                                }
                            }
                        }
                        #endregion
                        #region 供应商权限
                        foreach (ContactUnitInfo conUModel in (item.Tag as CommonUI.Model.UserInfo).SupplierList)
                        {
                            if (conUModel.Check != conUModel.CheckChanged)
                            {
                                if (conUModel.Check == false)
                                {
                                    revocations.Append(conUModel.DataAuthID + ",");
                                }
                                else if (conUModel.Check == true)
                                {
                                    grants.Append((item.Tag as CommonUI.Model.UserInfo).ObjectID + ",1," + conUModel.ObjectID + ",null,null,null,null,"
                                        + AuthHelper.currentUser.FranchiserID + "," + AuthHelper.currentUser.AccountID + ";");
                                }
                            }
                        }
                        #endregion
                        #region 客户权限
                        foreach (ContactUnitInfo conUM in (item.Tag as CommonUI.Model.UserInfo).ClientList)
                        {
                            if (conUM.Check != conUM.CheckChanged)
                            {
                                if (conUM.Check == false)
                                {
                                    revocations.Append(conUM.DataAuthID + ",");
                                }
                                else if (conUM.Check == true)
                                {
                                    grants.Append((item.Tag as CommonUI.Model.UserInfo).ObjectID + ",2," + conUM.ObjectID + ",null,null,null,null,"
                                        + AuthHelper.currentUser.FranchiserID + "," + AuthHelper.currentUser.AccountID + ";");
                                }
                            }
                        }
                        #endregion
                        #region 品类权限
                        foreach (CommodityInfo items in (item.Tag as CommonUI.Model.UserInfo).CommodityList)
                        {
                            if (items.Check != items.CheckChanged)
                            {
                                if (items.Check == false)
                                {
                                    revocations.Append(items.DataAuthID + ",");
                                }
                                else if (items.Check == true)
                                {
                                    grants.Append((item.Tag as CommonUI.Model.UserInfo).ObjectID + ",3," + items.ObjectID + ",null,null,null,null,"
                                        + AuthHelper.currentUser.FranchiserID + "," + AuthHelper.currentUser.AccountID + ";");
                                }
                            }
                        }
                        #endregion
                    }

                    // Drops the trailing ';' from the grants or ',' from the revocations. An empty
                    // builder becomes null to mark that there is nothing to send.
                    if (grants.Length > 0)
                    {
                        grants.Remove(grants.Length - 1, 1);
                    }
                    else
                    {
                        grants = null;
                    }
                    if (revocations.Length > 0)
                    {
                        revocations.Remove(revocations.Length - 1, 1);
                    }
                    else
                    {
                        revocations = null;
                    }

                    // When no flag changed, it returns without calling the database or showing any
                    // message.
                    if (grants == null && revocations == null)
                    {
                        return;
                    }

                    Result = UpdateData(FlexGUI.Common.SysConvert.TryToString(grants), FlexGUI.Common.SysConvert.TryToString(revocations));
                    // "0_0" is the success code passed back from UpdateData. On success the
                    // current user's permission list is reloaded and the user list is queried
                    // again, so the saved flags become the new baseline.
                    if (Result == "0_0")
                    {
                        CommonUI.DAO.UserInfoDAO.GetDataPopedomList(CommonUI.Authorization.AuthHelper.currentUser);
                        QueryAllUser();
                        MessageService.ShowWarningOK("保存成功!");
                    }
                    else
                    {
                        MessageService.ShowWarningOK("保存失败，可能是与数据库的交互不稳定，请稍候再试!");
                    }
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 判断权限字符串长度
        /// </summary>
        private string UpdateData(string AddStr, string DelStr)
        {
            string ResultStr = "";
            string inStr = "";
            string delStr = "";
            // ji and dj hold the cut positions. They stay -1 when that string was sent whole, and
            // the remainder step below relies on this.
            int ji = -1;
            int dj = -1;
            // When both strings fit, everything is sent in one call. The remainder step then finds
            // ji and dj at -1 and sends nothing more.
            if (AddStr.Length < 2500 && DelStr.Length < 3000)
            {
                ResultStr = CommonUI.DAO.UserInfoDAO.SaveUserAuthority(SysConvert.TryToString(AddStr), SysConvert.TryToString(DelStr));
            }
            else
            {
                // A grants string exactly 2500 long still takes this else branch but is sent
                // whole, because this test is strict. Example: a 6000-character string is cut to
                // 2500, the last ';' sits at 2480, and the first 2480 characters go without that
                // separator.
                if (AddStr.Length > 2500)
                {
                    inStr = AddStr.Substring(0, 2500);
                    ji = inStr.LastIndexOf(";");
                    inStr = inStr.Substring(0, ji);
                }
                else
                {
                    inStr = AddStr;
                }
                // Revocations are cut at the last ',' inside the first 3000 characters, so no ID
                // is split between batches.
                if (DelStr.Length > 3000)
                {
                    delStr = DelStr.Substring(0, 3000);
                    dj = delStr.LastIndexOf(",");
                    delStr = delStr.Substring(0, dj);
                }
                else
                {
                    delStr = DelStr;
                }
                ResultStr = CommonUI.DAO.UserInfoDAO.SaveUserAuthority(SysConvert.TryToString(inStr), SysConvert.TryToString(delStr));
            }
            if (ResultStr == "0_0")
            {
                if (ji != -1)
                {
                    // The remainder starts after the separator at ji. Its length is the total
                    // minus the sent part minus the separator. Example: 6000 - 2480 - 1 = 3519
                    // characters, which is more than 2500, so the method recurses.
                    inStr = AddStr.Substring(ji + 1, AddStr.Length - inStr.Length - 1);
                }
                else
                {
                    // A string that was sent whole in this call leaves nothing behind, so it is
                    // not sent again with the other string's remainder.
                    inStr = "";
                }
                if (dj != -1)
                {
                    delStr = DelStr.Substring(dj + 1, DelStr.Length - delStr.Length - 1);
                }
                else
                {
                    delStr = "";
                }
                // Recursion runs while either remainder is still too long. A remainder that fits
                // is sent directly, and an empty pair makes no further call.
                if (inStr.Length > 2500 || delStr.Length > 3000)
                {
                    ResultStr = UpdateData(inStr, delStr);
                }
                else if (inStr.Length != 0 || delStr.Length != 0)
                {
                    ResultStr = CommonUI.DAO.UserInfoDAO.SaveUserAuthority(inStr, delStr);
                }
            }
            else
            {
                // A failed first batch stops the chain, so later batches are not attempted.
                // Batches sent earlier in the chain stay saved.
                ResultStr = "-0_0";
            }
            return ResultStr;
        }

        #endregion

        #region 用户视图事件
        private void flexListViewEx1_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            // The handler only reloads when exactly one user is selected. With several users
            // selected, the views keep showing the last single selection.
            if (e.SelectedItems.Count == 1)
            {
                // The trees are cleared before they are re-checked. Otherwise marks from the
                // previously shown user would stay on nodes the new user lacks.
                clearCheck(FtvContactU1);
                clearCheck(FtvContactU2);
                clearCheck(FtvCommodity);
                clearCheck(FtvCommodity2);
                // This looks up the cached UserInfo by list index, which assumes userCacheList is
                // in the same order as the list-view items.
                userCache = userCacheList[e.SelectedItems[0].Index];
                checkWareHouseByGrid();
                checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
                checkContactTreeByGrid(userCache.ClientList, FtvContactU2, false);
                checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
                DataBinding();
            }
        }
        private void flexListViewEx1_MouseDown(object sender, MouseEventArgs e)
        {
            Point mp = new Point(e.X, e.Y);
            // Hit-tests the click point. A click on empty space does nothing.
            UltraListViewItem palette = flexListViewEx1.ItemFromPoint(mp);
            if (palette == null) return;

            //点击右键
            if (e.Button == MouseButtons.Right)
            {
                // Right-click on an unselected item replaces the selection with it, so copying
                // always takes that user.
                if (!palette.IsSelected)
                {
                    flexListViewEx1.SelectedItems.Clear();
                    flexListViewEx1.SelectedItems.Add(palette);
                }
                //保证list视图的activeitem会随右键作用而变化
                flexListViewEx1.ActiveItem = palette;
                //根据工具栏的显示状态确定右键菜单的项
                if (flexToolbarsManager1.Visible)
                {
                    //当选中项超过了1项时  只显示“粘贴”
                    if (flexListViewEx1.SelectedItems.Count > 1)
                    {
                        // Items[0] is the copy entry and Items[1] is the paste entry. Copy is
                        // hidden when several users are selected, because only one user can be the
                        // source.
                        CMSCopyAndPaste.Items[0].Visible = false;
                        CMSCopyAndPaste.Items[1].Visible = true;
                        if (copyUserAuthorityCache == null)
                        {
                            // Paste stays disabled until something has been copied in this dialog.
                            CMSCopyAndPaste.Items[1].Enabled = false;
                        }
                        else
                        {
                            CMSCopyAndPaste.Items[1].Enabled = true;
                        }
                    }
                    else
                    {
                        //当只选中了一项时  显示“复制”和“粘贴”
                        CMSCopyAndPaste.Items[0].Visible = true;
                        CMSCopyAndPaste.Items[1].Visible = true;
                        if (copyUserAuthorityCache == null)
                        {
                            CMSCopyAndPaste.Items[1].Enabled = false;
                        }
                        else
                        {
                            CMSCopyAndPaste.Items[1].Enabled = true;
                        }
                    }





                    //在光标处显示右键菜单
                    CMSCopyAndPaste.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            //左键按下  即是树视图选中单击
            else if (e.Button == MouseButtons.Left)
            {

            }
        }
        #endregion

        #region 仓库视图事件

        private void gridWareHouse_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the Check column is handled. Edits in other columns are ignored here.
            if (e.Cell.Column.Key == "Check")
            {
                // UpdateData commits the pending cell edit before the handler reads the bound
                // object. The cell text "True" is then turned into the bool, so any other text
                // means unchecked.
                gridWareHouse.UpdateData();
                WareHouseInfo cell = e.Cell.Row.ListObject as WareHouseInfo;
                cell.Check = e.Cell.Text == "True";
                // The new flag is mirrored onto the userCache entry with the same ObjectID,
                // because saving reads the flags from the users' lists.
                foreach (WareHouseInfo whi in userCache.WareHouseList)
                {
                    if (whi.ObjectID == cell.ObjectID)
                    {
                        whi.Check = cell.Check;
                        break;
                    }
                }
                gridWareHouse.Refresh();
                // Re-syncs the warehouse view with the updated flags in userCache.
                checkWareHouseByGrid();
            }
        }

        #endregion

        #region 往来单位权限设置部分事件

        private void gridContactU1_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Check")
            {
                gridWareHouse.UpdateData();
                ContactUnitInfo cell = e.Cell.Row.ListObject as ContactUnitInfo;
                cell.Check = e.Cell.Text == "True";
                // Only the first entry with a matching ObjectID is updated.
                foreach (ContactUnitInfo whi in userCache.SupplierList)
                {
                    if (whi.ObjectID == cell.ObjectID)
                    {
                        whi.Check = cell.Check;
                        break;
                    }
                }
                // Refreshes the grid and then re-checks the supplier tree from the updated list.
                // The final true argument selects supplier handling, as opposed to false for
                // clients.
                gridContactU1.Refresh(); checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
            }
        }

        private void gridContactU2_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Check")
            {
                gridWareHouse.UpdateData();
                ContactUnitInfo cell = e.Cell.Row.ListObject as ContactUnitInfo;
                cell.Check = e.Cell.Text == "True";
                foreach (ContactUnitInfo whi in userCache.ClientList)
                {
                    if (whi.ObjectID == cell.ObjectID)
                    {
                        whi.Check = cell.Check;
                        break;
                    }
                }
            }
            // This refresh and tree re-sync sit outside the Check test, so they also run after
            // edits to other columns.
            gridContactU2.Refresh(); checkContactTreeByGrid(userCache.ClientList, FtvContactU2, false);
        }

        #endregion

        #region 商品视图部分事件

        private void gridCommodity_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Check")
            {
                gridWareHouse.UpdateData();
                CommodityInfo cell = e.Cell.Row.ListObject as CommodityInfo;
                cell.Check = e.Cell.Text == "True";
                // Both commodity trees are re-checked below from the same CommodityList, so the
                // brand/category view and the structure view stay in step.
                foreach (CommodityInfo whi in userCache.CommodityList)
                {
                    if (whi.ObjectID == cell.ObjectID)
                    {
                        whi.Check = cell.Check;
                        break;
                    }
                }
                gridCommodity.Refresh();
                checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
            }
        }
        /// <summary>
        /// 初始化品类视图
        /// </summary>
        private void InitialCommodityTree()
        {
            // Remembers the active node so it can be restored after the tree is rebuilt.
            UltraTreeNode oldNode = null;
            if (FtvCommodity.ActiveNode != null)
            {
                oldNode = FtvCommodity.ActiveNode;
            }
            FtvCommodity.Nodes.Clear();
            StructureInfo rootNode = CommonUI.DAO.Structure.GetRootNode();
            UltraTreeNode utnBrand = new UltraTreeNode(SysConvert.TryToString(rootNode.ObjectID), rootNode.ObjectName);
            // RootKey keeps the root's ObjectID so the restore step below can tell whether the
            // remembered node was the root.
            RootKey = rootNode.ObjectID;
            utnBrand.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.商品1;
            FtvCommodity.Nodes.Add(utnBrand);
            UltraTreeNode brunode = null;
            List<DataDictionary> edlist = CommonUI.DAO.Structure.GetGoodsTreeList();//获取品牌品类
            if (edlist.Count > 0)
            {
                // Each entry adds a brand node keyed "商品_" + KeyWord the first time that KeyWord
                // appears, then a category child keyed KeyWord + "_" + DisplayName. Example:
                // entries (A, X) and (A, Y) give one brand "商品_A" with children "A_X" and "A_Y".
                foreach (DataDictionary li in edlist)
                {
                    brunode = FtvCommodity.GetNodeByKey("商品_" + li.KeyWord);
                    if (brunode == null)
                    {
                        brunode = new UltraTreeNode("商品_" + li.KeyWord, li.KeyWord);
                        brunode.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.品牌1;
                        utnBrand.Nodes.Add(brunode);
                    }
                    UltraTreeNode ultd = new UltraTreeNode(li.KeyWord + "_" + li.DisplayName, li.DisplayName);
                    ultd.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.品类1;
                    brunode.Nodes.Add(ultd);
                }
            }


            FtvCommodity.ExpandAll();
            // The old node is looked up again by key because the old node objects were discarded
            // by Nodes.Clear. If that key no longer exists, the lookup gives no node to select.
            if (oldNode != null && (oldNode.Key != RootKey.ToString()))
            {
                FtvCommodity.GetNodeByKey(oldNode.Key).Selected = true;
                FtvCommodity.ActiveNode = FtvCommodity.GetNodeByKey(oldNode.Key);
            }
            else
            {
                FtvCommodity.ActiveNode = FtvCommodity.TopNode;
            }




        }
        /// <summary>
        /// 初始化商品视图
        /// </summary>
        private void Trvdatabind()
        {
            // strlist is a shared field that AddNotes also reads, so it has to be loaded before
            // any nodes are added. Kind 0 is the commodity structure here.
            strlist = CommonUI.DAO.Structure.GetAllStructure(0);
            UltraTreeNode oldNode = null;
            if (FtvCommodity2.ActiveNode != null)
            {
                oldNode = FtvCommodity2.ActiveNode;
            }
            FtvCommodity2.Nodes.Clear();
            foreach (StructureInfo li in strlist)
            {

                // Roots are the entries whose PObjectID is -1. Each root's whole subtree is built
                // by AddNotes.
                if (li.PObjectID == -1)
                {
                    UltraTreeNode utnBrand = FtvCommodity2.Nodes.Add(li.ObjectName);
                    if (utnBrand.Level == 0)
                    {
                        utnBrand.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.商品1;
                    }
                    utnBrand.Tag = li;
                    utnBrand.Key = li.ObjectID.ToString();
                    AddNotes(utnBrand);

                    FtvCommodity2.ExpandAll();
                }
            }
            // The old active node is restored by key, with no root exception, unlike the category
            // tree. If it is missing, the top node becomes active.
            if (oldNode != null)
            {
                FtvCommodity2.GetNodeByKey(oldNode.Key).Selected = true;
                FtvCommodity2.ActiveNode = FtvCommodity2.GetNodeByKey(oldNode.Key);
            }
            else
            {
                FtvCommodity2.ActiveNode = FtvCommodity2.TopNode;
            }
        }

        /// <summary>
        /// 初始化往来单位权限视图
        /// </summary>
        /// <param name="ChName">往来单位类型</param>
        private void InitialContactUTree(string ChName)
        {
            // Kind 1 is loaded into the shared strlist, which replaces whatever the commodity tree
            // loaded before. The target tree is not cleared here, so each call appends another set
            // of roots.
            strlist =CommonUI.DAO.Structure.GetAllStructure(1);
            UltraTreeNode tmpnote;
            foreach (StructureInfo li in strlist)
            {
                if (li.PObjectID == -1)
                {
                    // The exact string "供应商" sends roots to the supplier tree. Any other ChName
                    // goes to the client tree.
                    if (ChName == "供应商")
                    {
                        tmpnote = FtvContactU1.Nodes.Add(li.ObjectName);
                        tmpnote.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.往来单位1;
                        tmpnote.Tag = li;
                        tmpnote.Key = li.ObjectID.ToString();
                        ShowNotes(tmpnote, this.Name, ChName);
                        FtvContactU1.ExpandAll();
                    }
                    else
                    {
                        tmpnote = FtvContactU2.Nodes.Add(li.ObjectName);
                        tmpnote.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.往来单位1;
                        tmpnote.Tag = li;
                        tmpnote.Key = li.ObjectID.ToString();
                        ShowNotes(tmpnote, this.Name, ChName);
                        FtvContactU2.ExpandAll();
                    }
                }
            }

        }
        /// <summary>
        /// 添加往来单位权限的节点
        /// </summary>
        private void ShowNotes(UltraTreeNode parentNode, string Name, string ChName)
        {
            StructureInfo node = (StructureInfo)parentNode.Tag;
            UltraTreeNode tmpnode;
            foreach (StructureInfo li in strlist)
            {
                // A root's child is added when its name equals ChName, or when the root itself is
                // named ChName, in which case all of its children are added. Example: for ChName
                // "客户", a root with children "供应商" and "客户" keeps only "客户".
                if ((li.PObjectID == node.ObjectID && li.ObjectName == ChName) || (li.PObjectID == node.ObjectID && ChName == node.ObjectName))
                {
                    tmpnode = parentNode.Nodes.Add(li.ObjectName);
                    string headStr = li.ObjectName;
                    // Icons are set only for children named exactly "供应商" or "客户". Other names get
                    // the default image.
                    switch (headStr)
                    {
                        case "供应商":
                            tmpnode.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.供应1;
                            break;
                        case "客户":
                            tmpnode.Override.NodeAppearance.Image = SystemInfo.Properties.Resources.客户1;
                            break;
                    }
                    tmpnode.Tag = li;
                    tmpnode.Key = li.ObjectID.ToString();
                    // Everything below the matched child is added without any name filter.
                    AddNotes(tmpnode);
                }
            }
        }
        /// <summary>
        /// 添加下级节点
        /// </summary>
        private void AddNotes(UltraTreeNode parentNode)
        {
            // Builds the subtree depth-first. It scans the whole of strlist for each node, so the
            // cost grows with the square of the list size. The parent links must form a tree, or
            // the recursion would not end.
            StructureInfo node = (StructureInfo)parentNode.Tag;
            UltraTreeNode tmpnote;
            foreach (StructureInfo li in strlist)
            {
                if (li.PObjectID == node.ObjectID)
                {
                    tmpnote = parentNode.Nodes.Add(li.ObjectName);
                    tmpnote.Tag = li;
                    // The key is the ObjectID text, which GetNodeByKey uses in the restore steps
                    // above. Duplicate ObjectIDs in one tree would make those lookups ambiguous.
                    tmpnote.Key = li.ObjectID.ToString();
                    AddNotes(tmpnote);
                }
            }
        }
        #endregion
    }
}
