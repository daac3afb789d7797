/*
 * Drives C_Main's costing calls against the test database, then checks the stored status, stock
 * rows and log. Each test starts from TestDb.Reset. Most add the 250 stock rows from
 * TestDb.AddStock, and some seed status rows by SQL first. One test holds row locks from a second
 * connection so that a batch stays in flight while other calls are tried against it.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using Xunit;

namespace JalroTec.Tests
{
    /// <summary>
    /// Start, Pause, Resume and Stop/Reset through C_Main, as the window's buttons call it.
    /// </summary>
    public class CostingTests
    {
        /// <summary>
        /// Joins iscosting, ispaused, startrow and maxrow into one text for branch 1, such as
        /// "false,false,250,250"; other branches are read by replacing the WHERE. A NULL startrow
        /// or maxrow makes the whole text NULL, which PgScaler returns as null.
        /// </summary>
        const string Status = "SELECT iscosting::text||','||ispaused::text||','||startrow||','||maxrow FROM costing.stk_coststatus WHERE branchid=1;";

        [Fact]
        public void Start_CostsEveryRowInBatchesAndEndsCosting()
        {
            C_Main ObjM = TestDb.Reset();
            TestDb.AddStock();
            // The token comes from a source that is never cancelled, so only the code under test
            // ends the run; it is passed by ref because the signature asks for that.
            CancellationToken Tkn = new CancellationTokenSource().Token;
            ObjM.LoadData(1, "0", "0", false, ref Tkn);

            // Every one of the 250 rows must be marked done and given a cost.
            Assert.Equal(250, TestDb.Count("SELECT count(*) FROM temp_stockdet WHERE isdone AND cost IS NOT NULL;"));
            // Item 1 is bought 10 at 5 and later 30 at 9, so the weighted average after the second
            // row is (50 + 270) / 40 = 8; in date order the costs read 5.00 then 8.00.
            Assert.Equal("5.00,8.00", TestDb.ObjC.PgScaler("SELECT string_agg(round(cost,2)::text, ',' ORDER BY docdate) FROM temp_stockdet WHERE itemid=1;"));
            // The costing and pause flags are cleared, and startrow has reached maxrow at 250 of
            // 250.
            Assert.Equal("false,false,250,250", TestDb.ObjC.PgScaler(Status));
            // lastdocdate must equal the latest stock row's date, current_date-1, and the updater
            // must be user 1 from the settings.
            Assert.Equal(1, TestDb.Count("SELECT count(*) FROM costing.stk_coststatus WHERE lastdocdate=current_date-1 AND costupdatedby='1';"));
            // Logged matches by prefix in comn_servicelog, which receives the message because
            // IsShowMsg is off.
            Assert.True(TestDb.Logged("Costing completed sucessfully!"));
        }

        [Fact]
        public void Start_IsRefusedWhileAnotherBranchIsCosting()
        {
            C_Main ObjM = TestDb.Reset();
            TestDb.AddStock();
            // Branch 2 is marked as costing, and that must block a start for branch 1.
            TestDb.ObjC.PgScript("INSERT INTO costing.stk_coststatus(branchid,iscosting) VALUES(2,TRUE);");
            CancellationToken Tkn = new CancellationTokenSource().Token;
            ObjM.LoadData(1, "0", "0", false, ref Tkn);

            // The refusal names the other branch by its branchmaster name.
            Assert.True(TestDb.Logged("Costing already started(Branch:Second Branch)"));
            // No stock row was touched and no status row was made for branch 1.
            Assert.Equal(0, TestDb.Count("SELECT count(*) FROM temp_stockdet WHERE isdone IS NOT NULL;"));
            Assert.Equal(0, TestDb.Count("SELECT count(*) FROM costing.stk_coststatus WHERE branchid=1;"));
        }

        [Fact]
        public void RunningCalc_ShowsRunning_RefusesResume_PauseEndsIt_OtherBranchesSpareIt()
        {
            C_Main ObjM = TestDb.Reset();
            TestDb.AddStock();
            // Branch 12 costs; branch 1, whose id begins branch 12's, is costing but paused.
            TestDb.ObjC.PgScript("INSERT INTO branchmaster VALUES(12, 'Twelfth Branch', TRUE); UPDATE temp_stockdet SET branchid=12; INSERT INTO costing.stk_coststatus(branchid,iscosting,ispaused) VALUES(1,TRUE,TRUE);");
            // Prepares branch 12 through the server function, as the resume test does for branch
            // 1, so that CalculateCost has a status row to go on from.
            TestDb.ObjC.PgExecute("SELECT * FROM fun_updatecost(12,TRUE,1,0,0);");
            // Reads LoadStatus's isrunning column for one branch; the [0] throws when the branch
            // has no row.
            Func<int, bool> IsRunning = _Id => Convert.ToBoolean(ObjM.LoadStatus().Select("branchid=" + _Id)[0]["isrunning"]);
            using (NpgsqlConnection Lock = new NpgsqlConnection(C_Main.PGConStr))
            {
                // Rows held by another transaction keep the first batch waiting on the server.
                Lock.Open();
                NpgsqlTransaction Tx = Lock.BeginTransaction();
                // Locks every stock row inside the open transaction until the rollback below.
                new NpgsqlCommand("SELECT id FROM temp_stockdet FOR UPDATE;", Lock, Tx).ExecuteNonQuery();
                CancellationToken Tkn = new CancellationTokenSource().Token;
                // CalculateCost runs on a pool thread because it stays blocked while its batch
                // waits on the locked rows.
                Task Run = Task.Run(() => ObjM.CalculateCost(12, "0", false, ref Tkn));
                Stopwatch Watch = Stopwatch.StartNew();
                // Polls for up to 10 seconds until the status shows branch 12 as running.
                while (!IsRunning(12) && Watch.ElapsedMilliseconds < 10000)
                {
                    Thread.Sleep(100);
                }
                Assert.True(IsRunning(12));
                // Branch 1's paused costing must not be reported as running.
                Assert.False(IsRunning(1));

                // A second C_Main stands for another monitor; resuming the same branch while it
                // runs must be refused and logged.
                C_Main ObjOther = new C_Main();
                // Set after the new C_Main is made, as Reset also does, so that the refusal goes
                // to the log and not to a message box.
                C_Main.IsShowMsg = false;
                ObjOther.CalculateCost(12, "0", false, ref Tkn);
                Assert.True(TestDb.Logged("Costing already running! refresh and monitor."));

                // Pausing and resetting branch 1 must leave branch 12's run going, so it has not
                // ended one second later.
                ObjM.Pause(1);
                ObjM.StopReset(1);
                Assert.False(Run.Wait(1000));
                // Pausing branch 12 itself must end the run within 10 seconds while its rows are
                // still locked; the lock is released only afterwards.
                ObjM.Pause(12);
                Assert.True(Run.Wait(10000));
                Tx.Rollback();
            }
            Assert.True(ObjM.IsPaused(12));
            // Branch 12 stays costing and paused, at startrow 1 of 250.
            Assert.Equal("true,true,1,250", TestDb.ObjC.PgScaler(Status.Replace("branchid=1;", "branchid=12;")));
            Assert.Equal(0, TestDb.Count("SELECT count(*) FROM temp_stockdet WHERE isdone;"));
            Assert.False(IsRunning(12));
        }

        [Fact]
        public void Resume_GoesOnFromStoredStartRowAndFinishes()
        {
            C_Main ObjM = TestDb.Reset();
            TestDb.AddStock();
            // Stands for a run paused after 100 rows: the server function makes the status, then
            // startrow is moved to 101 and the row is marked paused.
            TestDb.ObjC.PgScript("SELECT * FROM fun_updatecost(1,TRUE,1,0,0); UPDATE costing.stk_coststatus SET startrow=101, ispaused=TRUE;");
            CancellationToken Tkn = new CancellationTokenSource().Token;
            ObjM.CalculateCost(1, "0", false, ref Tkn);

            Assert.Equal("false,false,250,250", TestDb.ObjC.PgScaler(Status));
            // Rows 101 to 250 are costed, 150 in all. The first 100 by docdate and id stay undone,
            // which shows the resume began at the stored row.
            Assert.Equal(150, TestDb.Count("SELECT count(*) FROM temp_stockdet WHERE isdone;"));
            Assert.Equal(0, TestDb.Count("SELECT count(*) FROM (SELECT isdone FROM temp_stockdet ORDER BY docdate,id LIMIT 100) f WHERE isdone;"));
        }

        [Fact]
        public void Resume_WithoutCostingRowChangesNothing()
        {
            C_Main ObjM = TestDb.Reset();
            TestDb.AddStock();
            // A status row with iscosting off is not a run that can be resumed.
            TestDb.ObjC.PgScript("INSERT INTO costing.stk_coststatus(branchid,iscosting,startrow,maxrow) VALUES(1,FALSE,1,250);");
            CancellationToken Tkn = new CancellationTokenSource().Token;
            ObjM.CalculateCost(1, "0", false, ref Tkn);

            Assert.True(TestDb.Logged("Data not found. please reset and start!"));
            // The refused resume leaves the status row as it was.
            Assert.Equal("false,false,1,250", TestDb.ObjC.PgScaler(Status));
            Assert.Equal(0, TestDb.Count("SELECT count(*) FROM temp_stockdet WHERE isdone IS NOT NULL;"));
        }

        [Fact]
        public void StopReset_EndsCostingAndSetsLastDocDateByItsRule()
        {
            C_Main ObjM = TestDb.Reset();
            // Branch 1 has no stock rows. Branch 2 has a done row five days back and an undone row
            // two days back.
            TestDb.ObjC.PgScript(@"INSERT INTO costing.stk_coststatus(branchid,iscosting,coststartdate,lastdocdate) VALUES
 (1,TRUE,current_date-30,current_date-31), (2,TRUE,current_date-30,current_date);
INSERT INTO temp_stockdet(branchid,itemid,docdate,qty,rate,isdone) VALUES(2,1,current_date-5,1,1,TRUE),(2,1,current_date-2,1,1,FALSE);");
            ObjM.StopReset(1);
            ObjM.StopReset(2);

            Assert.Equal(0, TestDb.Count("SELECT count(*) FROM costing.stk_coststatus WHERE iscosting;"));
            // Branch 1 keeps its lastdocdate. Branch 2's becomes current_date-6, the day before
            // its done row.
            Assert.Equal(1, TestDb.Count("SELECT count(*) FROM costing.stk_coststatus WHERE branchid=1 AND lastdocdate=current_date-31;"));
            Assert.Equal(1, TestDb.Count("SELECT count(*) FROM costing.stk_coststatus WHERE branchid=2 AND lastdocdate=current_date-6;"));
        }
    }
}
