/*
 * Calls the library's logging and reads the lines back from today's dated log files through
 * Pwa.ReadLog. It also checks the values that Variables reads from configuration, and the defaults
 * it uses for the numbers the config lacks.
 */
using System;
using Xunit;

namespace RALDEVEX.PWAUtility.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void LogToExceptionFile_WritesMessagesAndExceptions()
        {
            // The Guid keeps each text unique, so Contains matches this run's lines and not an
            // earlier line already appended to the same day's file.
            string sMessage = "Queue stalled " + Guid.NewGuid();
            Exception exThrown;
            // The exception is actually thrown and caught so that its StackTrace is filled in for
            // the stack-trace assertion below.
            try
            {
                throw new InvalidOperationException("Publish " + Guid.NewGuid());
            }
            catch (Exception ex)
            {
                exThrown = ex;
            }

            ErrorLog.LogToExceptionFile(sMessage);
            ErrorLog.LogToExceptionFile(exThrown);

            string sLog = Pwa.ReadLog(Variables.ErrorLogFileName);
            Assert.Contains(sMessage, sLog);
            Assert.Contains(exThrown.Message, sLog);
            Assert.Contains("Stack Trace:\n" + exThrown.StackTrace, sLog);
        }

        [Fact]
        public void Variables_ReadTheConfig()
        {
            Assert.Equal("http://localhost/pwa", Variables.PwaUrl);
            Assert.Equal("PWALog", Variables.ProcessName);
            Assert.Equal(new[] { "22", "49X", "52A" }, Variables.CodesThatRequireApproval);
        }

        [Fact]
        public void Variables_NumbersTheConfigLacks_GiveTheirDefaults()
        {
            Assert.Equal(2, Variables.NumberOfAttempts);
            Assert.Equal(300, Variables.MaxTimeOutInSeconds);
            Assert.Equal(8.0m, Variables.WorkDayHours);
        }

        [Fact]
        public void Logger_TracesBeginAndEnd()
        {
            // The leading 7 before the dash is what the End line reports as iTasksId. Both lines
            // are written only when Variables.WriteTrace is on.
            string sTaskName = "7-Trace " + Guid.NewGuid();

            Utilities.ConvertActivityCodeToInt(sTaskName);

            string sTrace = Pwa.ReadLog(Variables.TraceLogFileName);
            Assert.Contains("Begin ConvertActivityCodeToInt:  sTaskName  " + sTaskName, sTrace);
            Assert.Contains("End ConvertActivityCodeToInt:  sTaskName:  " + sTaskName + "  iTasksId:  7", sTrace);
        }
    }
}
