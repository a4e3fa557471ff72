/*
 * Checks clsDataConnect's static helpers against a fresh project database that TestProject.Create
 * makes at the start of each fact, so every fact begins with empty tables and IDs counting from 1.
 * The facts cover what getIdentity, getData and ExceSql return on success, on no rows and on
 * failure. One fact holds the gm1 mutex by hand to show that calls from other threads queue behind
 * the owner of the shared oleCommand.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// The rules of clsDataConnect, over the Jet stand-in, that every job rests on.
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void GetIdentityGivesTheNewRowsIdAndIntegersComeBackAsInt32()
        {
            TestProject.Create();
            // sZone is empty after Create, so the first insert gets identity 1 and the second gets
            // 2.
            Assert.Equal(1, clsDataConnect.getIdentity("insert into sZone(zoneName,backimage) values('Hall','')", "sZone"));
            Assert.Equal(2, clsDataConnect.getIdentity("insert into sZone(zoneName,backimage) values('Bath','')", "sZone"));
            // A failing statement rolls back and gives -1.
            Assert.Equal(-1, clsDataConnect.getIdentity("insert into noSuchTable(a) values(1)", "noSuchTable"));
            // Only two rows exist because the failed insert added none; each row is an object
            // array with the columns in select order.
            object[][] rows = clsDataConnect.getData("select ID,zoneName from sZone order by ID");
            Assert.Equal(2, rows.Length);
            // The ID comes back boxed as int, so callers can unbox it straight to int.
            Assert.IsType<int>(rows[1][0]);
            Assert.Equal("Bath", rows[1][1]);
        }

        [Fact]
        public void OneCallAtATimeUsesTheSharedCommandAndARowThatCannotBeReadLetsTheNextCallIn()
        {
            TestProject.Create();
            // While this thread is in the middle of a statement, getIdentity on another thread
            // waits, and leaves the shared command alone.
            clsDataConnect.gm1.WaitOne();
            // The test thread now owns gm1. Marking CommandText lets the check below see whether
            // the other thread touched the shared command.
            clsDataConnect.oleCommand.CommandText = "select zoneName from sZone";
            Task<int> other = Task.Run(() => clsDataConnect.getIdentity("insert into sZone(zoneName,backimage) values('Hall','')", "sZone"));
            // Half a second without finishing shows the insert is blocked on gm1.
            Assert.False(other.Wait(500));
            Assert.Equal("select zoneName from sZone", clsDataConnect.oleCommand.CommandText);
            // The mutex is released by the thread that took it, which lets the queued insert run;
            // it adds the first row, so its identity is 1.
            clsDataConnect.gm1.ReleaseMutex();
            Assert.True(other.Wait(5000));
            Assert.Equal(1, other.Result);
            // 3000000000 does not fit Jet's Long, so reading the row throws; the next call, from
            // another thread, still runs.
            Assert.ThrowsAny<Exception>(() => clsDataConnect.getData("select 3000000000"));
            // The failing getData ran on the test thread. If it had kept gm1, this call from a
            // pool thread could not finish within five seconds.
            Task<object[][]> next = Task.Run(() => clsDataConnect.getData("select zoneName from sZone"));
            Assert.True(next.Wait(5000));
            Assert.Equal("Hall", next.Result[0][0]);
        }

        [Fact]
        public void NoRowsAndFailingQueriesGiveNull()
        {
            TestProject.Create();
            // An empty table and a missing table both give null rather than an empty array, so
            // callers must check for null before reading Length.
            Assert.Null(clsDataConnect.getData("select * from sZone"));
            Assert.Null(clsDataConnect.getData("select * from noSuchTable"));
            // ExceSql reports failure as false instead of throwing.
            Assert.False(clsDataConnect.ExceSql("insert into noSuchTable(a) values(1)"));
        }

        [Fact]
        public void FieldAndTableChecksAnswerFromTheDatabase()
        {
            TestProject.Create();
            // The table name comes first and the column name second; the next line shows that both
            // match regardless of case.
            Assert.True(clsDataConnect.fieldExitsOrNot("yuyinName", "sZoneID"));
            Assert.True(clsDataConnect.fieldExitsOrNot("YUYINNAME", "szoneid"));
            Assert.False(clsDataConnect.fieldExitsOrNot("yuyinName", "noSuchColumn"));
            // A missing table gives false rather than an exception.
            Assert.False(clsDataConnect.fieldExitsOrNot("noSuchTable", "sZoneID"));
            Assert.True(clsDataConnect.tableExitsOrNot("sZone"));
            Assert.False(clsDataConnect.tableExitsOrNot("noSuchTable"));
        }

        [Fact]
        public void CreateEmptyTableKeepsTheVoiceTablesAndTheirRows()
        {
            TestProject.Create();
            // The row goes into the voice table before createEmptyTable, so the test can tell
            // whether that call drops or empties the table.
            Assert.True(clsDataConnect.ExceSql("insert into yuyinName(yuyinName,sZoneID) values('lights on',3)"));
            ControlTableObject.createEmptyTable();
            object[][] rows = clsDataConnect.getData("select yuyinName,sZoneID from yuyinName");
            Assert.Single(rows);
            Assert.Equal(3, rows[0][1]);
        }

        [Fact]
        public void ParametersTakeTheValuesInOrderAndDoNotOutliveTheirStatement()
        {
            TestProject.Create();
            // The values after the SQL bind to the ? markers by position. The apostrophes in the
            // name need no escaping because they travel as a parameter value.
            Assert.True(clsDataConnect.ExceSql("insert into sZone(zoneName,backimage,autoID) values(?,?,?)", "O'Neil's room", "", 7));
            Assert.Equal("O'Neil's room", clsDataConnect.getData("select zoneName from sZone where autoID=?", 7)[0][0]);
            // A select with no parameters still returns the one row, which shows the parameters
            // bound for the previous calls were not left on the shared command.
            Assert.Single(clsDataConnect.getData("select * from sZone"));
        }

        [Fact]
        public void TheAccessSqlThatTheProgramSendsRuns()
        {
            TestProject.Create();
            // A table name that starts with a digit, Access column types and "delete *".
            Assert.True(clsDataConnect.ExceSql("create table 232fenqu3(ID AutoIncrement not null primary key,remark string,memos memo,num int not null default 0)"));
            // The table has an AutoIncrement ID, so the first insert gets 1.
            Assert.Equal(1, clsDataConnect.getIdentity("insert into 232fenqu3(remark,num) values('000000',7)", "232fenqu3"));
            object[][] rows = clsDataConnect.getData("select * from 232fenqu3");
            // The columns come back in creation order (ID, remark, memos, num), so index 1 is
            // remark and index 3 is num; a string column keeps the leading zeros.
            Assert.Equal("000000", rows[0][1]);
            Assert.Equal(7, rows[0][3]);
            Assert.True(clsDataConnect.ExceSql("update 232fenqu3 set num=8"));
            // The update set num to 8 on the only row, so this delete empties the table, which
            // getData then reports as null.
            Assert.True(clsDataConnect.ExceSql("delete * from 232fenqu3 where num=8"));
            Assert.Null(clsDataConnect.getData("select * from 232fenqu3"));
        }
    }
}
