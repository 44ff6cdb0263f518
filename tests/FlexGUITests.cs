/*
 * Checks that a user's column changes on a grid are saved and applied again. The test styles a
 * grid from field metadata, then edits a caption, a width and a column's visibility. It saves
 * those edits with FieldMetaService to the custom layout file for that form and grid name. A fresh
 * grid on a new form with the same name must come back with the edits, so the layout is found by
 * the form and grid names, not by the instance.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FlexGUI;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Service;
using Xunit;

namespace Tests
{
    public class FlexGUITests
    {
        /// <summary>
        /// The bound row type. Only Code and Name appear in the field metadata below.
        /// </summary>
        public class Item : DataCurrency
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public decimal Price { get; set; }
        }

        /// <summary>
        /// The grid sits on a named form because the layout file's name comes from the form's name
        /// and the grid's name together.
        /// </summary>
        static FlexDataGridView GridOnForm(string formName)
        {
            var grid = new FlexDataGridView { Name = "grid" };
            new Form { Name = formName }.Controls.Add(grid);
            return grid;
        }

        [Fact]
        public void UsersColumnLayoutIsSavedAndAppliedWhenTheGridIsStyledAgain()
        {
            var fields = new System.Collections.Generic.List<FieldMetaInfo> {
                new FieldMetaInfo { ColName = "Code", ColDisplayName = "编码" },
                new FieldMetaInfo { ColName = "Name", ColDisplayName = "名称" } };
            var grid = GridOnForm("CustomLayoutForm");
            grid.DataSource = new BindingObjects<Item>(new BindingList<Item>(), fields);
            GridFormater.ChangeColumnStyle(grid, fields);
            grid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = "品名";
            grid.DisplayLayout.Bands[0].Columns["Name"].Width = 222;
            grid.DisplayLayout.Bands[0].Columns["Code"].Hidden = true;

            // The file GridFormater reads for this form and grid: GridFields/Custom/MD5("form@grid").xml
            string key = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("CustomLayoutForm@grid"))).Replace("-", "");
            // BitConverter gives upper-case hex pairs joined by dashes; the dashes are removed,
            // and the file goes in the Custom folder under GridFieldsDirectory.
            string path = Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), key + ".xml");
            FieldMetaService.SaveCustomFields(path, grid);
            // Reading the file back shows the hidden Code column saved with Visible false.
            Assert.False(FieldMetaService.LoadFieldsInfo(path).Find(f => f.ColName == "Code").Visible);

            var again = GridOnForm("CustomLayoutForm");
            again.DataSource = new BindingObjects<Item>(new BindingList<Item>(), fields);
            // The same ChangeColumnStyle call that styled the first grid now finds the saved file
            // and restores the caption and width.
            GridFormater.ChangeColumnStyle(again, fields);
            Assert.Equal("品名", again.DisplayLayout.Bands[0].Columns["Name"].Header.Caption);
            Assert.Equal(222, again.DisplayLayout.Bands[0].Columns["Name"].Width);
        }

    }
}
