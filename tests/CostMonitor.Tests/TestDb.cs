using System;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalroTec.Tests
{
    /// <summary>
    /// Reads the settings through C_Main, turns message boxes off and lays the tables the window
    /// and C_Main use anew: branches 1 and 2, no status rows, no stock rows, no schedules.
    /// </summary>
    static class TestDb
    {
        public static C_Common ObjC = new C_Common();

        public static C_Main Reset()
        {
            C_Main ObjM = new C_Main();
            C_Main.IsShowMsg = false;
            C_Main.IsScheduleService = false;
            ObjC.PgScript(@"TRUNCATE temp_stockdet, costing.stk_coststatus, comn_servicelog, costing.stk_costschedule, magento.sync_mailconfig, costing.stk_costschedule_db RESTART IDENTITY;
DELETE FROM branchmaster; DELETE FROM comn_erpsettings;
INSERT INTO branchmaster VALUES(1, 'Main Branch', TRUE), (2, 'Second Branch', TRUE);");
            return ObjM;
        }

        /// <summary>
        /// 250 stock rows of branch 1: item 1 bought at 10 x 5 and later 30 x 9, 248 rows of other items.
        /// </summary>
        public static void AddStock()
        {
            ObjC.PgScript(@"INSERT INTO temp_stockdet(branchid,itemid,docdate,qty,rate) VALUES(1, 1, current_date-30, 10, 5);
INSERT INTO temp_stockdet(branchid,itemid,docdate,qty,rate) SELECT 1, 2+g%5, current_date-30+g/10, 1, 10 FROM generate_series(1,248) g;
INSERT INTO temp_stockdet(branchid,itemid,docdate,qty,rate) VALUES(1, 1, current_date-1, 30, 9);");
        }

        public static int Count(string _Sql)
        {
            return Convert.ToInt32(ObjC.PgScaler(_Sql));
        }

        public static bool Logged(string _Msg)
        {
            return ObjC.GetDetDT("SELECT message FROM comn_servicelog;").Select().Any(Dr => Dr["message"].ToString().StartsWith(_Msg));
        }
    }
}
