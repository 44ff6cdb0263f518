/*
 * Checks that DatabaseHelper accepts SQL Server style calls against the MariaDB database: exec
 * with or without a dbo. prefix, N'' literals, @name=value arguments, bare procedure names and
 * getdate(). T_Echo returns two result sets: its arguments echoed back, then Num + 1 as Next.
 */
using System;
using System.Data;
using DBLibrary;
using Xunit;

namespace Tests
{
    public class DatabaseHelperTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the procedure is recreated each time.
        /// Dropping it first keeps CREATE from failing on an existing procedure.
        /// </summary>
        public DatabaseHelperTests()
        {
            Db.Connect();
            DatabaseHelper.ExecSql("DROP PROCEDURE IF EXISTS T_Echo");
            DatabaseHelper.ExecSql("CREATE PROCEDURE T_Echo(IN Name VARCHAR(50), IN Num INT) BEGIN SELECT Name, Num; SELECT Num + 1 AS Next; END");
        }

        [Fact]
        public void ExecWithPositionalArgumentsGivesOneTablePerResultSet()
        {
            // The first argument holds a doubled quote and a comma, so it must be read as one
            // value: it's, a test. The second argument is 41, which makes Next 42, and each of the
            // two result sets becomes its own table.
            DataSet ds = DatabaseHelper.GetTableNoName("exec dbo.T_Echo 'it''s, a test',41;");
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal("it's, a test", ds.Tables[0].Rows[0]["Name"]);
            Assert.Equal(41, Convert.ToInt32(ds.Tables[0].Rows[0]["Num"]));
            Assert.Equal(42, Convert.ToInt32(ds.Tables[1].Rows[0]["Next"]));
        }

        [Fact]
        public void ExecWithNamedArgumentsBindsThemByName()
        {
            // The arguments arrive out of order, yet each binds by its own name to the procedure's
            // parameter.
            DataSet ds = DatabaseHelper.GetTableNoName("EXEC T_Echo @Num=7,@Name=N'x'");
            Assert.Equal("x", ds.Tables[0].Rows[0]["Name"]);
            Assert.Equal(7, Convert.ToInt32(ds.Tables[0].Rows[0]["Num"]));
        }

        [Fact]
        public void ProcedureNameWithoutExecIsCalledToo()
        {
            // The result is the first column of the first result set, here Name = "y".
            Assert.Equal("y", DatabaseHelper.ExecuteScalar("T_Echo 'y',2;"));
        }

        [Fact]
        public void ValuesBesideTheTextBindInOrderAsTheyAre()
        {
            // Values passed after the text fill the parameters in order without quoting: "it's"
            // goes in unchanged, and 5 gives Next = 6.
            DataSet ds = DatabaseHelper.GetTableNoName("exec T_Echo", "it's", 5);
            Assert.Equal("it's", ds.Tables[0].Rows[0]["Name"]);
            Assert.Equal(6, Convert.ToInt32(ds.Tables[1].Rows[0]["Next"]));
        }

        [Fact]
        public void ScalarOfGetdateIsTheServerTime()
        {
            var now = Convert.ToDateTime(DatabaseHelper.ExecuteScalar("select getdate();"));
            Assert.True(Math.Abs((now - DateTime.Now).TotalMinutes) < 5);
        }

        [Fact]
        public void FailingStatementGivesNull()
        {
            // Neither an unknown procedure nor an unknown table throws here; both calls return
            // null.
            Assert.Null(DatabaseHelper.GetTableNoName("exec T_NoSuchProcedure 1"));
            Assert.Null(DatabaseHelper.GetTableNoName("select * from NoSuchTable"));
        }
    }
}
