/*
 * Lets the initialization form open from the menu, with the user picking the warehouse in a combo
 * box on the form. It chains to the ID constructor with 0, then lists only the warehouses the
 * current user is authorized for. A "请选择..." entry sits at index 0. Each change of selection
 * writes the chosen ObjectID into WareID.
 */
using System.Collections.Generic;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;

namespace StorageManage.Forms
{
    public partial class WareInitiaForm
    {
        /// <summary>
        /// 从菜单打开：在对话框上选择要初始化的仓库
        /// </summary>
        public WareInitiaForm()
            : this(0)
        {
            // The list comes from the user's authorized warehouses, so the combo box offers no
            // other warehouse.
            List<WareHouseInfo> list = WareHouseDAO.GetAuthWareHouse(StorageManageModule._context.CurrentUser);
            list.Insert(0, new WareHouseInfo { CName = "请选择..." });
            FlexComboBox CboStorage = new FlexComboBox { Location = new System.Drawing.Point(183, 12), Size = new System.Drawing.Size(139, 21), DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList };
            FlexLabel LblStorage = new FlexLabel { Text = "初始化仓库：", AutoSize = true, Location = new System.Drawing.Point(97, 16) };
            LblStorage.Appearance.BackColor = System.Drawing.Color.Transparent;
            Controls.Add(LblStorage);
            Controls.Add(CboStorage);
            CboStorage.DataSource = list;
            CboStorage.DisplayMember = "CName";
            CboStorage.ValueMember = "ObjectID";
            CboStorage.SelectedIndex = 0;
            // Choosing the placeholder writes its ObjectID back into WareID as well.
            CboStorage.ValueChanged += (sender, e) => WareID = SysConvert.TryToInt64(CboStorage.Value);
        }
    }
}
