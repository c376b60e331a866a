using System;
using System.Diagnostics;
using System.IO;

namespace RALDEVEX.PWAUtility
{
    public static class ErrorLog
    {
        # region Error Handling

        /// <summary>
        ///  Returns a formatted string containing the message, stacktrace and inner exceptions of an exception)
        /// </summary>
        private static string BuildErrorString(Exception ex)
        {
            // Create a new StringBuilder object.
            System.Text.StringBuilder sbError = new System.Text.StringBuilder();

            // Only one level of inner exception is written; anything deeper is left out.
            Exception innerException = ex.InnerException;

            // Append the error message
            sbError.Append("\nMessage:\n");
            sbError.Append(ex.Message);
            sbError.Append("\n\n\n");

            // Error message when the exception has an innerException           
            if (innerException != null)
            {
                sbError.Append("InnerException:\n Message-\n");
                sbError.Append(innerException.Message);
                sbError.Append("\n Stack Trace-\n");
                sbError.Append(innerException.StackTrace);
                sbError.Append("\n\n\n");
            }

            // Append the stack trace
            if (ex.StackTrace != null)
            {
                // LoggingTests looks for this exact header followed directly by the trace, so keep
                // the text and the newline.
                sbError.Append("Stack Trace:\n");
                sbError.Append(ex.StackTrace);
            }

            // appends some blank spaces
            sbError.Append("\n\n\n");

            // Return the string that was constructed by the StringBuilder.
            return sbError.ToString();
        }

        /// <summary>
        ///  Logs the exception to the specified file path
        /// </summary>
        public static void LogToExceptionFile(Exception ex)
        {
            // Any failure, such as the day's file being open elsewhere, is swallowed so that
            // logging never throws into the caller; that entry is then lost.
            try
            {
                // Export exception to file
                DirectoryInfo di = new DirectoryInfo(Variables.ErrorLogFilePath);

                if (!di.Exists)
                {
                    // StreamWriter does not create missing folders, so the folder must exist
                    // before the file is opened.
                    di.Create();
                }
                // One file per day, such as "20261211_" plus ErrorLogFileName; append is true, so
                // each call adds to that day's file. Pwa.ReadLog in the tests builds the same
                // name.
                using (StreamWriter sw = new StreamWriter(Path.Combine(di.FullName, DateTime.Now.ToString("yyyyMMdd") + "_" + Variables.ErrorLogFileName), true))
                {
                    // DateTime.Now.ToString() uses the current culture, so the stamp format
                    // follows the machine's settings.
                    sw.WriteLine(DateTime.Now.ToString() + " - " + Process.GetCurrentProcess().ProcessName + " : " + BuildErrorString(ex));
                    sw.Close();
                }
            }
            catch (Exception) // exception will be thrown if the file is open
            { } // Errors from the log would not be logged
        }

        /// <summary>
        ///  Writes an error entry in the application log
        /// </summary>
        private static void WriteToApplicationLog(string errorString)
        {
            try
            {
                // Export exception to Application Log
                if (!EventLog.SourceExists(Variables.ProcessName))
                {
                    // CreateEventSource(source, logName) registers source "PWA" in the log named
                    // by ProcessName, which the EventLog below opens.
                    EventLog.CreateEventSource("PWA", Variables.ProcessName);
                }
                EventLog appLog = new EventLog(Variables.ProcessName)
                {
                    Source = "PWA"
                };
                appLog.WriteEntry(errorString, EventLogEntryType.Error);
            }
            catch (Exception eLog)
            {
                // The file gets the event-log exception, not errorString.
                LogToExceptionFile(eLog);
            }
        }

        /// <summary>
        ///  Logs the error to the specified file path
        /// </summary>
        public static void LogToExceptionFile(string errorMessage)
        {
            try
            {
                // Export exception to file
                errorMessage = DateTime.Now.ToString() + " - " + Process.GetCurrentProcess().ProcessName + " : " + errorMessage;

                DirectoryInfo di = new DirectoryInfo(Variables.ErrorLogFilePath);

                if (!di.Exists)
                {
                    di.Create();
                }
                using (StreamWriter sw = new StreamWriter(Path.Combine(di.FullName, DateTime.Now.ToString("yyyyMMdd") + "_" + Variables.ErrorLogFileName), true))
                {
                    sw.WriteLine(errorMessage);
                    sw.Close();
                }
            }
            catch (Exception) // exception will be thrown if the file is open
            { } // Errors from the log would not be logged
        }

        #endregion
    }
}
