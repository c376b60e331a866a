/*
 * Exercises the library's stand-alone helpers: business-day date arithmetic, parsing activity
 * codes from task names, date and e-mail validation, and CSV loading into a DataTable. It also
 * checks sending mail, by starting a local SMTP server on port 25 for each send and checking the
 * one message it receives.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using netDumbster.smtp;
using Xunit;

namespace RALDEVEX.PWAUtility.Tests
{
    public class UtilitiesTests
    {
        [Theory]
        [InlineData("2026-12-11", 1, "2026-12-14")]   // Friday + 1 is Monday
        [InlineData("2026-12-14", -1, "2026-12-11")]  // Monday - 1 is Friday
        public void AddBusinessDays_SkipsTheWeekend(string sStartDate, int iBusinessDays, string sExpectedDate)
        {
            // A negative count steps backwards over the weekend in the same way a positive count
            // steps forwards.
            Assert.Equal(DateTime.Parse(sExpectedDate), DateTime.Parse(sStartDate).AddBusinessDays(iBusinessDays));
        }

        [Fact]
        public void ConvertActivityCodeToInt_TakesTheDigitsBeforeTheDash()
        {
            // Only the digits before the dash are used, so the "A" in "12A" is dropped and the
            // result is 12.
            Assert.Equal(12, Utilities.ConvertActivityCodeToInt("12A-Design"));
        }

        [Fact]
        public void ConvertActivityCodeToInt_WithoutDash_GivesMinusOneAndLogs()
        {
            // A name without a dash gives -1, and the exception is caught and written to the error
            // log.
            Assert.Equal(-1, Utilities.ConvertActivityCodeToInt("Design"));
            Assert.Contains("Exception caught in ConvertActivityCodeToInt for sTaskName:  Design", Pwa.ReadLog(Variables.ErrorLogFileName));
        }

        [Fact]
        public void IsValidDateAndIsValidEmail()
        {
            Assert.True(Utilities.IsValidDate("2026-12-11"));
            // "1899-12-31" parses as a date but is still rejected as too early, while an
            // unparsable string is rejected too.
            Assert.False(Utilities.IsValidDate("1899-12-31"));
            Assert.False(Utilities.IsValidDate("not a date"));
            Assert.True(Utilities.IsValidEmail("pmo@raldevex.com"));
            Assert.False(Utilities.IsValidEmail("pmo.raldevex.com"));
        }

        [Fact]
        public void LoadDataTableFromCSVFile_ReadsColumnsRowsAndNulls()
        {
            string sCsvPath = Path.GetTempFileName();
            // The first row becomes the column names. The quoted value keeps its comma as a single
            // field, and both the empty field and the literal NULL are expected to load as DBNull.
            File.WriteAllText(sCsvPath, "ProjectName,ActivityCode,Owner\n\"Bridge Repair, Phase 1\",,NULL\nCulvert,22,pmo\n");

            DataTable csvData = Utilities.LoadDataTableFromCSVFile(sCsvPath);

            Assert.Equal(new[] { "ProjectName", "ActivityCode", "Owner" }, csvData.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, csvData.Rows.Count);
            Assert.Equal(new object[] { "Bridge Repair, Phase 1", DBNull.Value, DBNull.Value }, csvData.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Culvert", "22", "pmo" }, csvData.Rows[1].ItemArray);
            // A file that does not exist gives null rather than an empty table.
            Assert.Null(Utilities.LoadDataTableFromCSVFile(sCsvPath + ".missing"));
        }

        [Fact]
        public void SendEmails_ReachTheSmtpServer()
        {
            // SendEmail takes its recipients from configuration, while the two alert senders use
            // the address string they are given, which may be comma-separated.
            SmtpMessage mailError = Receive(() => Utilities.SendEmail("Publish failed.", "Publishing", "UPC-7"));
            SmtpMessage mailAlert = Receive(() => Utilities.SendAlertEmail("pm@localhost", "Alert", "<b>Late</b>"));
            SmtpMessage mailFormatted = Receive(() => Utilities.SendAlertFormattedEmail("pm@localhost,pde@localhost", "Formatted Alert", "<i>Due</i>"));

            Assert.Equal(new[] { "pmo@localhost", "scheduler@localhost" }, mailError.ToAddresses.Select(a => a.Address));
            // The subject puts the machine name first, then the process name, with two spaces
            // before "Process", then the code after a dash.
            Assert.Equal(Environment.MachineName + " Error Occured in Publishing  Process - UPC-7", mailError.Subject);
            Assert.Contains("Publish failed.", mailError.MessageParts[0].BodyData);
            Assert.Equal(new[] { "pm@localhost" }, mailAlert.ToAddresses.Select(a => a.Address));
            Assert.Equal("Alert", mailAlert.Subject);
            Assert.Contains("<b>Late</b>", mailAlert.MessageParts[0].BodyData);
            Assert.Equal(new[] { "pm@localhost", "pde@localhost" }, mailFormatted.ToAddresses.Select(a => a.Address));
            Assert.Equal("Formatted Alert", mailFormatted.Subject);
            Assert.Contains("<i>Due</i>", mailFormatted.MessageParts[0].BodyData);
        }

        /// <summary>
        ///  The one mail that a send delivers to an SMTP server on SmtpClient's port (one server a send:
        ///  the library leaves its connection open, and the server takes one connection at a time)
        /// </summary>
        private static SmtpMessage Receive(Action send)
        {
            // SmtpClient's port is 25, so the server must listen there. Disposing it after each
            // send frees the port for the next Receive.
            using (SimpleSmtpServer smtpServer = SimpleSmtpServer.Start(25))
            {
                send();
                // Single fails the test if the send delivered no message or more than one.
                return smtpServer.ReceivedEmail.Single();
            }
        }
    }
}
