/*
 * Tests CommonUI helpers: the six-month bill-date check, rights by function key and by a form's
 * Auth attribute, storage of a class node with its stale-edit guard, and the caption of a
 * related-bill link. Only the class-node test uses the database; it and the rights test both
 * replace AuthHelper.currentUser.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.Controls;
using CommonUI.DAO;
using CommonUI.Model;
using Xunit;

namespace Tests
{
    public class CommonUITests
    {
        /// <summary>
        /// Carries an Auth key for the rights test to grant or withhold.
        /// </summary>
        [Auth(FunctionKey = "FORM-KEY", FunctionSummary = "测试窗体")]
        public class GuardedForm : Form { }

        [Fact]
        public void BillDateIsTooLateBeyondSixMonthsOfTheServerDate()
        {
            // Dates two years apart and eight months apart count as too late; dates about four
            // months apart do not.
            Assert.True(PublicDAO.CompareBillDateToSvcDate(new DateTime(2022, 1, 1), new DateTime(2024, 1, 1)));
            Assert.True(PublicDAO.CompareBillDateToSvcDate(new DateTime(2023, 1, 1), new DateTime(2023, 9, 1)));
            Assert.False(PublicDAO.CompareBillDateToSvcDate(new DateTime(2023, 9, 30), new DateTime(2024, 2, 1)));
            // exactly six months: the day of the month decides
            Assert.True(PublicDAO.CompareBillDateToSvcDate(new DateTime(2023, 8, 5), new DateTime(2024, 2, 10)));
            // Aug 5 to Feb 10 is six months and five days, so true; Aug 10 to Feb 10 is exactly
            // six months, so false.
            Assert.False(PublicDAO.CompareBillDateToSvcDate(new DateTime(2023, 8, 10), new DateTime(2024, 2, 10)));
        }

        [Fact]
        public void RightsAreGrantedToAdministratorsAndHoldersOfTheKey()
        {
            var user = new UserInfo();
            user.MenuPopedomList.Add(new MenuPopedomInfo { GUID = "FORM-KEY" });
            // A plain user passes only for a key in its MenuPopedomList; an administrator passes
            // for any key.
            Assert.True(AuthHelper.JudgeAuth(user, "FORM-KEY"));
            Assert.False(AuthHelper.JudgeAuth(user, "OTHER-KEY"));
            Assert.True(AuthHelper.JudgeAuth(new UserInfo { IsAdministrator = true }, "OTHER-KEY"));

            AuthHelper.currentUser = user;
            // The key is taken from the form type's Auth attribute; the plain Form, which has no
            // attribute, is refused for a user with no keys.
            Assert.True(AuthHelper.JudgeFormAuth<GuardedForm>());
            AuthHelper.currentUser = new UserInfo();
            Assert.False(AuthHelper.JudgeFormAuth<GuardedForm>());
            Assert.False(AuthHelper.JudgeFormAuth<Form>());
        }

        [Fact]
        public void ClassNodeIsStoredReadBackAndGuardedAgainstStaleEdits()
        {
            Db.Connect();
            AuthHelper.currentUser = new UserInfo { ObjectID = 1, FranchiserID = 1, AccountID = 1 };
            long id = Structure.StructureAdd(new StructureInfo { ObjectName = "饮料", StructureID = StructureType.Commodity });
            Assert.True(id > 0);

            StructureInfo node = Structure.GetStructureByObjectID(id);
            Assert.Equal("饮料", node.ObjectName);

            node.ObjectName = "冷饮";
            Structure.StructureEdit(node);
            Assert.Equal("冷饮", Structure.GetStructureByObjectID(id).ObjectName);
            node.ObjectName = "热饮";
            node.ModifyDate = node.ModifyDate.AddMinutes(-1); // someone else saved it since
            // -2 is the stale-edit answer, the same one the goods tests expect.
            Assert.Equal("-2", Structure.StructureEdit(node));
        }

        [Fact]
        public void RelatedBillLinkShowsTheBillTypesOwnName()
        {
            var t = new DataTable();
            t.Columns.Add("ObjectID", typeof(long));
            t.Columns.Add("BillCode");
            t.Columns.Add("BillType");
            // The code has spaces at both ends; the text is expected trimmed, with the type name
            // in 【】, and the type name parsed to its enum member.
            DataRow row = t.Rows.Add(7L, " XS001 ", "销售出库");
            var link = new RefBillLinkLabel("出入库单", row);
            Assert.Equal("【销售出库】XS001", link.Text);
            Assert.Equal(EnumReceiptType.销售出库, link.ShowBillType);
        }
    }
}
