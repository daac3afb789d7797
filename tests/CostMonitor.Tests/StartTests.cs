/*
 * Checks what C_Main reads at start: the settings file, the company and its schedule setting, and
 * the logging and message calls it shares through C_Common. The settings live in static fields of
 * C_Main, and each test first lays the tables anew through TestDb.Reset.
 */
using System;
using System.IO;
using Xunit;

namespace JalroTec.Tests
{
    public class StartTests
    {
        [Fact]
        public void Settings_AreReadAndPasswordDecoded()
        {
            TestDb.Reset();
            // Client, branch and user must be 1, and the connection string must carry costmonitor
            // as both user and password.
            Assert.Equal(1, C_Main.ClientId);
            Assert.Equal(1, C_Main.BranchId);
            Assert.Equal(1, C_Main.CurrUser);
            Assert.Contains("User ID=costmonitor;Password=costmonitor;", C_Main.PGConStr);
        }

        [Fact]
        public void MissingSettingsFile_FailsStartAndWritesServiceLog()
        {
            string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.ini");
            // The settings file is moved aside, and finally always moves it back because every
            // other test needs it.
            File.Move(Ini, Ini + ".away");
            try
            {
                // Without the file, the constructor fails with a NullReferenceException after
                // writing File Not Exists to ServiceLog.txt, not to the dated log.
                Assert.Throws<NullReferenceException>(() => new C_Main());
                Assert.Contains("File Not Exists", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceLog.txt")));
            }
            finally
            {
                File.Move(Ini + ".away", Ini);
            }
        }

        [Fact]
        public void CheckCompany_NamesCompanyTurnsScheduleOnAndRefusesUnknownClient()
        {
            C_Main ObjM = TestDb.Reset();
            ObjM.CheckCompany();
            Assert.Equal("Company", C_Main.ClientName);
            Assert.False(C_Main.IsScheduleService);
            // Setting 817 is absent after Reset, so the schedule service stays off and the refusal
            // is logged.
            Assert.True(TestDb.Logged("Error: Cost service setting(817) disabled."));

            TestDb.ObjC.PgScript("INSERT INTO comn_erpsettings VALUES(817, '1');");
            ObjM.CheckCompany();
            Assert.True(C_Main.IsScheduleService);

            // A client id with no company makes CheckCompany throw with this message.
            C_Main.ClientId = 999;
            Exception Ex = Assert.Throws<Exception>(() => ObjM.CheckCompany());
            Assert.Equal("Company name not found!Invalid ClientId!", Ex.Message);
        }

        [Fact]
        public void WriteLogAndShowMsg_LogToTextAndTable()
        {
            TestDb.Reset();
            // With IsShowMsg off, a Yes/No question answers yes and is logged.
            Assert.True(TestDb.ObjC.ShowMsg("Do you want to load data for selected branch?", 2));
            Assert.True(TestDb.Logged("Do you want to load data for selected branch?"));
            TestDb.ObjC.WriteLog(new InvalidOperationException("boom"), "LoadData()");
            string TxtLog = Path.Combine(C_Main.LogDirectory, "ServiceLog_" + DateTime.Today.ToString("yyyyMMdd") + ".txt");
            // The text line holds the message, a space, then the exception's ToString, which
            // begins with its type and message.
            Assert.Contains("LoadData() System.InvalidOperationException: boom", File.ReadAllText(TxtLog));
            Assert.Equal(1, TestDb.Count("SELECT count(*) FROM comn_servicelog WHERE message='LoadData()' AND errordetail LIKE '%boom%';"));

            // With both flags off, WriteLog keeps nothing.
            C_Main.DBLogFlag = false;
            C_Main.TxtLogFlag = false;
            TestDb.ObjC.WriteLog(null, "not kept");
            Assert.False(TestDb.Logged("not kept"));
            Assert.DoesNotContain("not kept", File.ReadAllText(TxtLog));
        }
    }
}
