/*
 * Checks the schedule query and the mail sender that a scheduling caller uses. Schedules are
 * seeded by SQL for today and tomorrow. Mail goes to an in-process netDumbster SMTP server on its
 * own port, so each delivered header can be read back.
 */
using System.Data;
using System.IO;
using System.Linq;
using netDumbster.smtp;
using Xunit;

namespace JalroTec.Tests
{
    /// <summary>
    /// The public calls a scheduling caller makes: LoadSchedule and SendEmail.
    /// </summary>
    public class ScheduleMailTests
    {
        [Fact]
        public void LoadSchedule_ReturnsTodaysActiveScheduleWithItsMailOnceScheduleIsOn()
        {
            TestDb.Reset();
            // Three schedules are seeded: branch 1 active today, branch 1 active tomorrow, and
            // branch 2 today but inactive. The day names are built from current_date in the same
            // capitalised form the schedule stores.
            TestDb.ObjC.PgScript(@"INSERT INTO comn_erpsettings VALUES(817, '1');
INSERT INTO magento.sync_mailconfig(frommail,tomail,smtpport,isactive) VALUES('costing@example.com','owner@example.com',2525,TRUE);
INSERT INTO costing.stk_costschedule_db(erpclientid,clientid,dbname) VALUES(7,1,'costmonitor');
INSERT INTO costing.stk_costschedule(branchid,starthour,startminute,days,mailconfigid,erpclientid,isactive) VALUES
 (1,2,0,ARRAY[initcap(trim(to_char(current_date,'day')))],1,7,TRUE),
 (1,1,0,ARRAY[initcap(trim(to_char(current_date+1,'day')))],1,7,TRUE),
 (2,0,0,ARRAY[initcap(trim(to_char(current_date,'day')))],1,7,FALSE);");
            C_Main ObjM = new C_Main();
            // LoadSchedule answers null while the schedule service is off, which is how Reset
            // leaves it.
            Assert.Null(ObjM.LoadSchedule());

            // CheckCompany reads the now enabled setting 817 and turns the schedule service on.
            ObjM.CheckCompany();
            DataTable DT = ObjM.LoadSchedule();
            // Only today's active schedule comes back, carrying fields from the mail config and
            // the database row it refers to.
            Assert.Single(DT.Rows);
            Assert.Equal(1, DT.Rows[0]["branchid"]);
            Assert.Equal("owner@example.com", DT.Rows[0]["tomail"]);
            Assert.Equal(2525, DT.Rows[0]["smtpport"]);
            Assert.Equal("costmonitor", DT.Rows[0]["dbname"]);
        }

        [Fact]
        public void SendEmail_DeliversWrappedSubjectAndCopies_SendsAttachment_RefusesEmptyTo()
        {
            // Host and SSL are static, so they hold for every C_Mail; this is plain SMTP to the
            // local test server.
            C_Mail.SMTPServer = "localhost";
            C_Mail.SMTPSSL = false;
            C_Mail ObjMail = new C_Mail();
            using (SimpleSmtpServer Server = SimpleSmtpServer.Start())
            {
                // An empty To address is refused with false, and nothing reaches the server.
                Assert.False(ObjMail.SendEmail("costing@example.com", "", "secret", "Daily cost", "", "", "Costing done.", "", Server.Configuration.Port));
                Assert.Equal(0, Server.ReceivedEmailCount);

                Assert.True(ObjMail.SendEmail("costing@example.com", "owner@example.com", "secret", "Daily cost", "cc@example.com", "bcc@example.com", "Costing done.", "", Server.Configuration.Port));
                Assert.Equal(1, Server.ReceivedEmailCount);
                SmtpMessage Mail = Server.ReceivedEmail[0];
                // The subject given is wrapped as Auto Mail(...) from, followed by more text.
                Assert.StartsWith("Auto Mail(Daily cost) from ", Mail.Subject);
                Assert.Equal("costing@example.com", Mail.FromAddress.Address);
                Assert.Equal("owner@example.com", Mail.ToAddresses.Single().Address);
                Assert.Equal("cc@example.com", Mail.CcAddresses.Single().Address);
                Assert.Equal("bcc@example.com", Mail.BccAddresses.Single().Address);
                Assert.Equal("high", Mail.Importance);
                Assert.Contains("Costing done.", Mail.MessageParts[0].BodyData);
            }
            // netDumbster cannot parse an attachment under Mono, so this server only takes the mail.
            using (SimpleSmtpServer Server = SimpleSmtpServer.Start(false))
            {
                string Att = Path.Combine(Path.GetTempPath(), "CostReport.txt");
                File.WriteAllText(Att, "branch 1 costed");
                // An existing file is attached and the send succeeds. A missing file throws
                // FileNotFoundException out of SendEmail and does not return false.
                Assert.True(ObjMail.SendEmail("costing@example.com", "owner@example.com", "secret", "Daily cost", "", "", "Costing done.", Att, Server.Configuration.Port));
                Assert.Throws<FileNotFoundException>(() => ObjMail.SendEmail("costing@example.com", "owner@example.com", "secret", "Daily cost", "", "", "Costing done.", Att + ".none", Server.Configuration.Port));
            }
        }
    }
}
