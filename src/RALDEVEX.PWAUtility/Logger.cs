using System;
using System.IO;

namespace RALDEVEX.PWAUtility
{
    public static class Logger
    {
        #region Trace Logging

        /// <summary>
        ///  Writes the begin line of a method to the trace log
        /// </summary>
        public static void BeginLog(string sMethodName, string sParameters, string sValues)
        {
            WriteToTraceFile("Begin " + sMethodName + ":  " + sParameters + "  " + sValues);
        }

        /// <summary>
        ///  Writes the end line of a method, with its results, to the trace log
        /// </summary>
        public static void EndLog(string sMethodName, string sParameters, string sResults)
        {
            WriteToTraceFile("End " + sMethodName + ":  " + sParameters + "  " + sResults);
        }

        /// <summary>
        ///  Appends a time-stamped line to the dated trace log when WriteTrace is on
        /// </summary>
        private static void WriteToTraceFile(string sMessage)
        {
            try
            {
                if (Variables.WriteTrace)
                {
                    DirectoryInfo di = new DirectoryInfo(Variables.ErrorLogFilePath);

                    if (!di.Exists)
                    {
                        di.Create();
                    }
                    using (StreamWriter sw = new StreamWriter(Path.Combine(di.FullName, DateTime.Now.ToString("yyyyMMdd") + "_" + Variables.TraceLogFileName), true))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + " - " + sMessage);
                    }
                }
            }
            catch (Exception ex) // the trace never stops the caller
            {
                ErrorLog.LogToExceptionFile(ex);
            }
        }

        #endregion
    }
}
