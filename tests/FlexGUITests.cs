using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FlexGUI;
using FlexGUI.Command;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Xunit;

namespace Tests
{
    public class FlexGUITests
    {
        public class Item : DataCurrency
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public decimal Price { get; set; }
        }

        public class ItemForm : SimpleBindingForm
        {
            public FlexTextBox TxtName = new FlexTextBox { Name = "TxtName" };
            public FlexTextBox TxtPrice = new FlexTextBox { Name = "TxtPrice" };
            public ItemForm() { Controls.Add(TxtName); Controls.Add(TxtPrice); }
            public bool Changed { get { return dataChanged; } }
        }

        static FlexDataGridView GridOnForm(string formName)
        {
            var grid = new FlexDataGridView { Name = "grid" };
            new Form { Name = formName }.Controls.Add(grid);
            return grid;
        }

        [Fact]
        public void GridShowsTheCaptionsAndHiddenColumnsOfItsLayoutFile()
        {
            Directory.CreateDirectory(FlexGUIGlobal.Instance.GridFieldsDirectory);
            File.WriteAllText(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "TestItems.xml"),
                "<ArrayOfFieldMetaInfo><FieldMetaInfo><ColName>Code</ColName><Visible>false</Visible></FieldMetaInfo>"
                + "<FieldMetaInfo><ColName>Name</ColName><ColDisplayName>名称</ColDisplayName><Width>120</Width></FieldMetaInfo></ArrayOfFieldMetaInfo>");
            var fields = FieldMetaService.LoadFieldsInfo("TestItems.xml");
            var grid = GridOnForm("LayoutFileForm");
            grid.DataSource = new BindingObjects<Item>(new BindingList<Item>(new[] { new Item { Code = "A1", Name = "苹果" } }), fields);
            GridFormater.ChangeColumnStyle(grid, fields);

            var columns = grid.DisplayLayout.Bands[0].Columns;
            Assert.Equal(2, columns.Count);
            Assert.True(columns["Code"].Hidden);
            Assert.Equal("名称", columns["Name"].Header.Caption);
            Assert.False(columns["Name"].Hidden);
            Assert.Equal("苹果", grid.Rows[0].Cells["Name"].Value);
            Assert.IsType<Item>(grid.Rows[0].ListObject);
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
            string path = Path.Combine(Path.Combine(FlexGUIGlobal.Instance.GridFieldsDirectory, "Custom"), key + ".xml");
            FieldMetaService.SaveCustomFields(path, grid);
            Assert.False(FieldMetaService.LoadFieldsInfo(path).Find(f => f.ColName == "Code").Visible);

            var again = GridOnForm("CustomLayoutForm");
            again.DataSource = new BindingObjects<Item>(new BindingList<Item>(), fields);
            GridFormater.ChangeColumnStyle(again, fields);
            Assert.Equal("品名", again.DisplayLayout.Bands[0].Columns["Name"].Header.Caption);
            Assert.Equal(222, again.DisplayLayout.Bands[0].Columns["Name"].Width);
        }

        [Fact]
        public void AddinFactoryCreatesAClassByShortName()
        {
            Assert.IsType<CloseFormCommand>(AddinFactory.TryCreateAddin<ICommand>("CloseFormCommand"));
            Assert.Null(AddinFactory.TryCreateAddin<ICommand>("NoSuchCommand"));
        }

        [Fact]
        public void SysConvertGivesDefaultsOnNullDbNullAndBadInput()
        {
            Assert.Equal("", SysConvert.TryToString(DBNull.Value));
            Assert.Equal(0, SysConvert.TryToInt32(DBNull.Value));
            Assert.Equal(0L, SysConvert.TryToInt64("abc"));
            Assert.Equal(0m, SysConvert.TryToDecimal(null));
            Assert.Equal(Consts.NullDate, SysConvert.TryToDateTime("not a date"));
            Assert.Equal(3, SysConvert.TryToInt32("3.00"));
            Assert.Equal(42L, ((object)" 42").TryToString().TryToInt64());
            Assert.Equal("2024-03-05 14:07:09", new DateTime(2024, 3, 5, 14, 7, 9).DateToString());
        }

        [Fact]
        public void BindingFormEditsItsItemAndUndoesOnCloseWithoutSave()
        {
            var item = new Item { Name = "old", Price = 1.5m };
            var form = new ItemForm { BindItem = item };
            form.Show();
            Assert.Equal("old", form.TxtName.Text);

            form.TxtName.Text = "new";
            form.TxtPrice.Text = "2.25";
            Assert.True(form.ValidateData());
            Assert.Equal("new", item.Name);
            Assert.Equal(2.25m, item.Price);
            Assert.True(form.Changed);

            form.CloseWithOutSave();
            Assert.Equal("old", item.Name);
            Assert.Equal(1.5m, item.Price);
        }
    }
}
