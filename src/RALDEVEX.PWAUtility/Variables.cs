/*
 * Reads application settings by key and exposes each one as a typed static property, so the rest
 * of the program gets its configuration through one class. Every getter looks its key up again on
 * each access and converts it in one of several ways: text as stored, int.Parse, decimal.Parse,
 * Convert.ToInt32, or a comparison with "1". If anything throws, the getter logs the exception
 * through ErrorLog.LogToExceptionFile and returns a fixed fallback instead of throwing. No state
 * is kept between calls, so the order of access does not matter, and a bad setting is logged again
 * each time it is read. The nested structs hold compile-time string and int codes for baseline,
 * publish, template and migration processing that callers compare against.
 */
using System;
using System.Configuration;
using System.Linq;

namespace RALDEVEX.PWAUtility
{
    /// <summary>
    /// Static so that callers read settings as Variables.Name without an instance. It has no fields
    /// and no constructor, and every setting is a read-only getter that goes back to AppSettings on
    /// each use.
    /// </summary>
    public static class Variables
    {
        #region Constants

        /// <summary>
        /// Compile-time constant in upper case with spaces between the words. Because it is const,
        /// its text is copied into every assembly that references it, so changing it means
        /// rebuilding those callers as well.
        /// </summary>
        public const string PROJECT_CLOSE_OUT_COMPLETE = "PROJECT CLOSEOUT COMPLETE";

        #endregion Constants

        #region InProgressQueueWaitTime

        /// <summary>
        /// InProgressQueueWaitTime
        /// </summary>
        /// <returns>int</returns>
        public static int InProgressQueueWaitTime
        {
            // Recomputed on every read, with nothing cached here. Two reads can therefore differ
            // only if the underlying configuration changes between them.
            get
            {
                try
                {
                    // int.Parse throws on a missing key (null), on text such as "24h" or "1.5",
                    // and on a number outside the int range. Each of these cases lands in the
                    // catch below. Leading and trailing whitespace and a leading sign are
                    // accepted, so " -3 " parses as -3, and nothing rejects zero or negative
                    // values.
                    return int.Parse(ConfigurationManager.AppSettings["InProgressQueueWaitTime"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    // The fallback is also used when the value is present but malformed. The
                    // exception is logged on every read, so a bad setting adds a log entry for
                    // each access rather than once per run.
                    return 24; //default value
                }
            }
        }

        #endregion

        #region BusinessDaysToWait

        /// <summary>
        /// Same parse-or-fallback pattern as InProgressQueueWaitTime, with a fallback of 5. The raw
        /// integer is returned as configured, and any counting of days is left to the caller.
        /// </summary>
        public static int BusinessDaysToWait
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["BusinessDaysToWait"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 5; //default value
                }
            }
        }

        #endregion

        #region SendMismatchReport

        /// <summary>
        /// Unlike the int.Parse properties, this one uses Convert.ToInt32, which returns 0 for a
        /// null string. A missing key therefore yields 0 with nothing logged. Only text that is not
        /// a valid int reaches the catch, which also returns 0, so a caller cannot tell a missing
        /// key from an explicit 0.
        /// </summary>
        public static int SendMismatchReport
        {
            get
            {
                try
                {
                    return Convert.ToInt32(ConfigurationManager.AppSettings["SendMismatchReport"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 0; //Default value
                }
            }
        }

        #endregion

        #region CloseQuitPublishAttempts

        /// <summary>
        /// Fallback 2. Because int.Parse is used, a missing key is logged and replaced by 2, while
        /// a configured 0 or negative number is passed through unchanged.
        /// </summary>
        public static int CloseQuitPublishAttempts
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["CloseQuitPublishAttempts"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 2; //Default value
                }
            }
        }

        #endregion

        #region CodesThatRequireApproval

        /// <summary>
        /// Returns the comma-separated setting as an array, or null on failure, so callers must
        /// check for null before iterating or testing membership.
        /// </summary>
        public static string[] CodesThatRequireApproval
        {
            get
            {
                try
                {
                    // AppSettings gives null for a missing key, and calling ToString on null
                    // throws NullReferenceException. The catch turns that into two log entries and
                    // a null result.
                    string codesThatRequireApproval = ConfigurationManager.AppSettings["CodesThatRequireApproval"].ToString();
                    // Split keeps empty and untrimmed pieces: "A, B,," gives "A", " B", "" and "".
                    // An empty setting still produces a one-element array holding an empty string.
                    // Callers that match codes exactly will therefore see any spaces as part of a
                    // code.
                    string[] codesArray = codesThatRequireApproval.Split(',');
                    // Count() is the LINQ extension over the array, which is why System.Linq is
                    // imported. It gives the same number as the array's Length.
                    if (codesArray.Count() > 0)
                    {
                        return codesArray;
                    }
                    else
                    {
                        RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile("Error:  RALDEVEX.PWAUtility.CodesThatRequireApproval:  CodesThatRequireApproval string[] Empty.  Review web.config AppSettings");
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Writes a fixed message naming the property first and then the exception
                    // itself, so the two entries sit next to each other in the log.
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile("Exception caught:  RALDEVEX.PWAUtility.CodesThatRequireApproval");
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return null;
                }
            }
        }

        #endregion

        #region CodesThatRequireStatusApproval

        /// <summary>
        /// Same split and null-on-failure rules as CodesThatRequireApproval, but with its own key
        /// and its own log messages. The two lists are read independently, so a code may appear in
        /// both or in only one.
        /// </summary>
        public static string[] CodesThatRequireStatusApproval
        {
            get
            {
                try
                {
                    string codesThatRequireApproval = ConfigurationManager.AppSettings["CodesThatRequireStatusApproval"].ToString();
                    string[] codesArray = codesThatRequireApproval.Split(',');
                    if (codesArray.Count() > 0)
                    {
                        return codesArray;
                    }
                    else
                    {
                        RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile("Error:  RALDEVEX.PWAUtility.CodesThatRequireStatusApproval:  CodesThatRequireStatusApproval string[] Empty.  Review web.config AppSettings");
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile("Exception caught:  RALDEVEX.PWAUtility.CodesThatRequireStatusApproval");
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return null;
                }
            }
        }

        #endregion

        #region ConnectionString

        /// <summary>
        /// Gets ConnectionString
        /// </summary>
        public static string ConnectionString
        {
            // String settings are returned exactly as stored, including an empty value or
            // surrounding spaces. Only a missing key throws, from ToString on null, and that
            // becomes an empty string. Callers cannot tell a missing key from an empty one without
            // looking at the log.
            get
            {
                try
                {
                    // Indexing AppSettings never throws for an unknown key. The exception comes
                    // from ToString on the null it returns.
                    return ConfigurationManager.AppSettings["ConnectionString"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region POLUserName

        /// <summary>
        /// Gets POL User name
        /// </summary>
        public static string POLUserName
        {
            // Empty string when the key is missing. The value reaches its users unchanged, with no
            // trimming or validation.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["POLUserName"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region POLUserPwd

        /// <summary>
        /// Gets POL User password
        /// </summary>
        public static string POLUserPwd
        {
            // Same lookup and empty-string fallback as POLUserName, under its own key. On failure
            // only the exception is logged, never any setting text.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["POLUserPwd"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PoolLink

        /// <summary>
        /// Unlike most string settings, a missing key here falls back to a fixed built-in link
        /// rather than an empty string, so an unconfigured system still gets non-empty text. An
        /// empty configured value is still returned as empty.
        /// </summary>
        public static string PoolLink
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PoolLink"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "http://pool.example/";
                }
            }
        }

        #endregion

        #region DBPoolTimeInMinutes

        /// <summary>
        /// The name gives minutes, and the fallback is 5. No conversion is done here, so a caller
        /// that needs milliseconds must multiply: 5 minutes is 300000 ms.
        /// </summary>
        public static int DBPoolTimeInMinutes
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["DBPoolTimeInMinutes"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 5; //Default value
                }
            }
        }

        #endregion

        #region DurationUpdatesPending

        /// <summary>
        /// Plain text setting, empty when the key is missing. No formatting or placeholder
        /// substitution happens here.
        /// </summary>
        public static string DurationUpdatesPending
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["DurationUpdatesPending"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region HasFutureActuals

        /// <summary>
        /// Gets HasFutureActuals
        /// </summary>
        public static string HasFutureActuals
        {
            // Returned as text, not as a bool. Values such as "true", "1" or a sentence all pass
            // through unchanged, and callers decide what they mean.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["HasFutureActuals"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region NumberOfAttempts

        /// <summary>
        /// Gets NumberOfAttempts
        /// </summary>
        public static int NumberOfAttempts
        {
            // Fallback 2. A configured 0 or negative count is passed through, so any retry loop
            // using it must decide what fewer than one attempt means.
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["NumberOfAttempts"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 2; //Default value
                }
            }
        }

        #endregion

        #region EndpointUrl

        /// <summary>
        /// Gets EndpointUrl
        /// </summary>
        public static string EndpointUrl
        {
            // Returned as stored, with no check that it is a well-formed URI. A missing key gives
            // an empty string, which carries no host for a request built from it.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["EndpointUrl"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ScopingRevisionMessage

        /// <summary>
        /// Gets ScopingRevisionMessage
        /// </summary>
        public static string ScopingRevisionMessage
        {
            // Message text passed straight through, empty when the key is missing.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ScopingRevisionMessage"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ClientId

        /// <summary>
        /// Gets ClientId
        /// </summary>
        public static string ClientId
        {
            // ClientId, ClientSecret, GrantType, Scope and TokenRequestUrl are each read on their
            // own, with their own empty-string fallback. A partly configured set can therefore
            // come back with some values filled and others empty, and nothing here checks that
            // they are consistent.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ClientId"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ClientSecret

        /// <summary>
        /// Gets ClientSecret
        /// </summary>
        public static string ClientSecret
        {
            // The stored value is returned in full. A failure logs only the exception, not the
            // setting's contents.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ClientSecret"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region GrantType

        /// <summary>
        /// Gets GrantType
        /// </summary>
        public static string GrantType
        {
            // Taken verbatim. No default grant type is supplied, so a missing key yields an empty
            // string rather than any standard value.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["GrantType"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region Scope

        /// <summary>
        /// Gets Scope
        /// </summary>
        public static string Scope
        {
            // Verbatim text. Several scopes, if configured, stay together in one string exactly as
            // written.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["Scope"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region TokenRequestUrl

        /// <summary>
        /// Gets TokenRequestUrl
        /// </summary>
        public static string TokenRequestUrl
        {
            // Verbatim and not validated as a URI. Empty when the key is missing.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["TokenRequestUrl"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }
        #endregion

        #region IsModernAuth

        /// <summary>
        /// Gets IsModernAuth
        /// </summary>
        public static string IsModernAuth
        {
            // A flag kept as a string, unlike the bool properties further down. Callers decide
            // which text means on, and a missing key gives an empty string rather than false.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["IsModernAuth"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }
        #endregion
        #region PSSEDBCS

        /// <summary>
        /// Gets PSSEDBCS
        /// </summary>
        public static string PSSEDBCS
        {
            // Connection text returned without parsing. When it is missing, the result is an empty
            // string, so any failure to connect shows up at the caller rather than here.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PSSEDBCS"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PWAStagingDBCS

        /// <summary>
        /// Gets PWAStagingDBCS
        /// </summary>
        public static string PWAStagingDBCS
        {
            // Same treatment as PSSEDBCS for its own key. The two are independent settings, and
            // either may be configured without the other.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PWAStagingDBCS"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ErrorLogFilePath

        /// <summary>
        /// Returns the path text as configured, with no check that the folder exists. A missing key
        /// is reported through ErrorLog.LogToExceptionFile like any other and yields an empty
        /// string.
        /// </summary>
        public static string ErrorLogFilePath
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ErrorLogFilePath"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishLog

        /// <summary>
        /// Gets PublishLog name
        /// </summary>
        public static string PublishLog
        {
            // Verbatim text, empty when the key is missing.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishLog"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ExportPath

        /// <summary>
        /// Path text as configured. No trailing separator is added, so callers combining it with a
        /// file name need Path.Combine or their own separator.
        /// </summary>
        public static string ExportPath
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ExportPath"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region SourcePath

        /// <summary>
        /// Same treatment as ExportPath, under its own key.
        /// </summary>
        public static string SourcePath
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["SourcePath"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ErrorLogFileName

        /// <summary>
        /// Only the file name text is read here. Joining it with ErrorLogFilePath is left to the
        /// caller.
        /// </summary>
        public static string ErrorLogFileName
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ErrorLogFileName"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ExceptionMessage

        /// <summary>
        /// Message text, empty when the key is missing.
        /// </summary>
        public static string ExceptionMessage
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ExceptionMessage"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region IncrementalSleepTime

        /// <summary>
        /// Get incremental sleep time in seconds after unsuccessfull attempts.
        /// </summary>
        public static int IncrementalSleepTime
        {
            // Only one number is read, the base step, with a fallback of 2. How the wait grows
            // across repeated attempts is computed by the caller, not here.
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["IncrementalSleepTime"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 2;
                }
            }
        }

        #endregion

        #region InternalOverrideOnPublishingEventHandler

        /// <summary>
        /// Gets InternalOverrideOnPublishingEventHandler
        /// </summary>
        public static string InternalOverrideOnPublishingEventHandler
        {
            // This and the Internal* properties that follow each return a configured string
            // unchanged, or empty when the key is missing. None of them looks up or validates what
            // the string names.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalOverrideOnPublishingEventHandler"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalAwaitingApproval

        /// <summary>
        /// Gets InternalAwaitingApproval
        /// </summary>
        public static string InternalAwaitingApproval
        {
            // Empty string on a missing key, like the other Internal* settings.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalAwaitingApproval"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalComments

        /// <summary>
        /// Gets InternalComments
        /// </summary>
        public static string InternalComments
        {
            // Verbatim text for its own key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalComments"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalDescription

        /// <summary>
        /// Gets InternalDescription
        /// </summary>
        public static string InternalDescription
        {
            // Verbatim, and empty when absent.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalDescription"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalIsDistrictProjectCloseoutComplete

        /// <summary>
        /// Gets InternalIsDistrictProjectCloseoutComplete
        /// </summary>
        public static string InternalIsDistrictProjectCloseoutComplete
        {
            // Returns text. EnabledDistrictProjectCloseoutCompleteVlidation near the end is a
            // separate bool setting, and reading one does not read the other.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalIsDistrictProjectCloseoutComplete"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region RecCountToProcess

        /// <summary>
        /// Gets RecCountToProcess
        /// </summary>
        public static string RecCountToProcess
        {
            // Returned as text even though the fallback is a number. A missing key gives "50",
            // which callers must parse themselves, and a configured non-numeric value is passed
            // through without any check.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["RecCountToProcess"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "50";
                }
            }
        }

        #endregion

        #region InternalIsProjectSynched

        /// <summary>
        /// Gets InternalIsProjectSynched
        /// </summary>
        public static string InternalIsProjectSynched
        {
            // Verbatim, and empty on a missing key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalIsProjectSynched"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalIsTask22Baselined

        /// <summary>
        /// Gets InternalIsTask22Baselined
        /// </summary>
        public static string InternalIsTask22Baselined
        {
            // The number in the key is just part of the key text and is not parsed. The value is
            // returned verbatim.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalIsTask22Baselined"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalPDE

        /// <summary>
        /// Gets InternalPDE
        /// </summary>
        public static string InternalPDE
        {
            // Verbatim text for its own key, empty when missing.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalPDE"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalPIM

        /// <summary>
        /// Gets InternalPIM
        /// </summary>
        public static string InternalPIM
        {
            // Same treatment as InternalPDE, under its own key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalPIM"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region FarmAdminAccount

        /// <summary>
        /// Gets FarmAdminAccount
        /// </summary>
        public static string FarmAdminAccount
        {
            // Account text as configured, with no format check. Empty on a missing key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["FarmAdminAccount"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalPMTL

        /// <summary>
        /// Gets InternalPMTL
        /// </summary>
        public static string InternalPMTL
        {
            // Verbatim, and empty when absent.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalPMTL"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalProgramManager

        /// <summary>
        /// Gets InternalProgramManager
        /// </summary>
        public static string InternalProgramManager
        {
            // Verbatim text for its own key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalProgramManager"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalProjectStatus

        /// <summary>
        /// Gets InternalProjectStatus
        /// </summary>
        public static string InternalProjectStatus
        {
            // Returned as text. Status values are not checked against the nested status structs
            // below.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalProjectStatus"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalResponsibleDivision

        /// <summary>
        /// Gets InternalResponsibleDivision
        /// </summary>
        public static string InternalResponsibleDivision
        {
            // Verbatim, and empty on a missing key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalResponsibleDivision"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalTask

        /// <summary>
        /// Gets InternalTask
        /// </summary>
        public static string InternalTask
        {
            // Verbatim text for its own key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalTask"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalTaskID

        /// <summary>
        /// Gets InternalTaskID
        /// </summary>
        public static string InternalTaskID
        {
            // Returned as a string and not parsed into a number, so a non-numeric configured value
            // passes through.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalTaskID"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalTaskName

        /// <summary>
        /// Gets InternalTaskName
        /// </summary>
        public static string InternalTaskName
        {
            // Verbatim, and empty when absent.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalTaskName"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalRaldevexComments

        /// <summary>
        /// Gets InternalRaldevexComments
        /// </summary>
        public static string InternalRaldevexComments
        {
            // Verbatim text for its own key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalRaldevexComments"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region InternalWorkflowStatus

        /// <summary>
        /// Gets InternalWorkflowStatus
        /// </summary>
        public static string InternalWorkflowStatus
        {
            // Returned as text. Nothing compares it with the status structs in this class.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["InternalWorkflowStatus"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region LoginNamePrefix

        /// <summary>
        /// Returned with every character intact, including trailing ones. A missing key gives an
        /// empty prefix, so putting it in front of a name leaves the name unchanged.
        /// </summary>
        public static string LoginNamePrefix
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["LoginNamePrefix"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ManualEntry

        /// <summary>
        /// Verbatim, and empty on a missing key.
        /// </summary>
        public static string ManualEntry
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ManualEntry"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region MaxTimeOutInSeconds

        /// <summary>
        /// Seconds, with a fallback of 300, which is 5 minutes. APIs that take milliseconds need it
        /// multiplied by 1000, so 300 becomes 300000.
        /// </summary>
        public static int MaxTimeOutInSeconds
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["MaxTimeOutInSeconds"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 300;
                }
            }
        }

        #endregion

        #region WaitTimeForNextAttemptInMilliSec

        /// <summary>
        /// Milliseconds, with a fallback of 300000: 300 seconds, or 5 minutes. Anything above
        /// int.MaxValue, 2147483647 ms or roughly 24.8 days, overflows int.Parse and falls back to
        /// 300000.
        /// </summary>
        public static int WaitTimeForNextAttemptInMilliSec
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["WaitTimeForNextAttemptInMilliSec"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 300000;
                }
            }
        }

        #endregion

        #region PmoEmail

        /// <summary>
        /// Address text as configured, not validated. Empty on a missing key.
        /// </summary>
        public static string PmoEmail
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PmoEmail"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ProcessName

        /// <summary>
        /// Falls back to the literal "PWALog" rather than an empty string, so a name is present
        /// even without configuration.
        /// </summary>
        public static string ProcessName
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ProcessName"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "PWALog";
                }
            }
        }

        #endregion

        #region ProgrammingDivision

        /// <summary>
        /// Verbatim, and empty when absent.
        /// </summary>
        public static string ProgrammingDivision
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ProgrammingDivision"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishArchive

        /// <summary>
        /// Verbatim text for its own key.
        /// </summary>
        public static string PublishArchive
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishArchive"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishingSubmittedforProcess

        /// <summary>
        /// Message text, empty when the key is missing.
        /// </summary>
        public static string PublishingSubmittedforProcess
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishingSubmittedforProcess"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishingErrorInsertQueue

        /// <summary>
        /// Gets PublishingErrorInsertQueue
        /// </summary>
        public static string PublishingErrorInsertQueue
        {
            // Verbatim, and empty on a missing key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishingErrorInsertQueue"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishingErrorOccurred

        /// <summary>
        /// Gets PublishingErrorOccurred
        /// </summary>
        public static string PublishingErrorOccurred
        {
            // The fallback here, and in the next three publishing-error properties, is fixed
            // English text. A missing key therefore still gives a message that a caller can show
            // or store.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishingErrorOccurred"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "Pubishing error config missing";
                }
            }
        }

        #endregion

        #region PublishingErrorFutureActuals

        /// <summary>
        /// Gets PublishingErrorFutureActuals
        /// </summary>
        public static string PublishingErrorFutureActuals
        {
            // Falls back to its own fixed text when the key is missing.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishingErrorFutureActuals"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "Future Actuals Error";
                }
            }
        }

        #endregion

        #region PublishingErrorDuplicates

        /// <summary>
        /// Gets PublishingErrorDuplicates
        /// </summary>
        public static string PublishingErrorDuplicates
        {
            // Fixed text fallback, like the other publishing-error messages.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishingErrorDuplicates"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "Duplicate tasks Error";
                }
            }
        }

        #endregion

        #region PublishingError95

        /// <summary>
        /// Gets PublishingError95
        /// </summary>
        public static string PublishingError95
        {
            // The 95 is part of the key and the fallback text and is never parsed.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishingError95"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "Draft 95 Error";
                }
            }
        }

        #endregion

        #region PublishProjectCheckedOut

        /// <summary>
        /// Has a fixed text fallback like the publishing errors above, unlike the empty fallbacks
        /// that follow.
        /// </summary>
        public static string PublishProjectCheckedOut
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishProjectCheckedOut"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return "Project checked out";
                }
            }
        }

        #endregion

        #region PublishRevisionCreated

        /// <summary>
        /// Verbatim, and empty when absent.
        /// </summary>
        public static string PublishRevisionCreated
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishRevisionCreated"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ProjectInactive

        /// <summary>
        /// Returned as text, not as a bool. Empty on a missing key.
        /// </summary>
        public static string ProjectInactive
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ProjectInactive"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PsData

        /// <summary>
        /// Verbatim text for its own key.
        /// </summary>
        public static string PsData
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PsData"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishRevisionPending

        /// <summary>
        /// Verbatim, and empty on a missing key.
        /// </summary>
        public static string PublishRevisionPending
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishRevisionPending"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishSetBaseline

        /// <summary>
        /// Message text, empty when absent.
        /// </summary>
        public static string PublishSetBaseline
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishSetBaseline"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PublishStatusRevisionCreated

        /// <summary>
        /// Verbatim text for its own key.
        /// </summary>
        public static string PublishStatusRevisionCreated
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PublishStatusRevisionCreated"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PwaLoginName

        /// <summary>
        /// Login text as configured. It is not combined with LoginNamePrefix here, so any joining
        /// happens at the caller.
        /// </summary>
        public static string PwaLoginName
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PwaLoginName"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region RejectActualBusinessDaysToWait

        /// <summary>
        /// The fallback is -3, a negative number, unlike the other day and count fallbacks. Callers
        /// receive the sign as it is, and a configured value can also be negative because int.Parse
        /// accepts a leading minus.
        /// </summary>
        public static int RejectActualBusinessDaysToWait
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["RejectActualBusinessDaysToWait"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return -3; //Default value
                }
            }
        }

        #endregion

        #region PwaUrl

        /// <summary>
        /// Returned as stored. Whether it ends with a slash is not normalised here.
        /// </summary>
        public static string PwaUrl
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PwaUrl"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PSSEUrl

        /// <summary>
        /// Same treatment as PwaUrl, under its own key.
        /// </summary>
        public static string PSSEUrl
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["PSSEUrl"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion


        #region ScopingActivityCodes

        /// <summary>
        /// Returned as one unsplit string, unlike CodesThatRequireApproval, which splits on commas.
        /// A caller that wants a list must split it itself.
        /// </summary>
        public static string ScopingActivityCodes
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ScopingActivityCodes"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region SenderAddress

        /// <summary>
        /// Gets SenderAddress
        /// </summary>
        public static string SenderAddress
        {
            // Address text as configured, and empty when the key is missing.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["SenderAddress"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region SendMail

        /// <summary>
        /// Gets SendMail
        /// </summary>
        public static int SendMail
        {
            // An int rather than a bool, with a fallback of 5, read with int.Parse so that a
            // missing key is logged. The caller decides what each number means.
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["SendMail"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 5; //Default value
                }
            }
        }

        #endregion

        #region SMTPServer

        /// <summary>
        /// Gets SMTPServer
        /// </summary>
        public static string SMTPServer
        {
            // The key read is "SmtpServer", not the property name, so the configuration entry must
            // use that key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["SmtpServer"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region ThreadWaitInMS

        /// <summary>
        /// Gets how long thread must awaut before sending the mail
        /// </summary>
        public static int ThreadWaitInMS
        {
            // A configured 0 or negative value passes through unchanged. If the value is given to
            // Thread.Sleep, -1 means wait forever and any other negative number throws.
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["ThreadWaitInMS"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return 10000; //default 10 seconds.
                }
            }
        }

        #endregion

        #region ToAddress

        /// <summary>
        /// A single string as configured. A list of several recipients stays in one string for the
        /// caller to split.
        /// </summary>
        public static string ToAddress
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ToAddress"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region TraceLogFileName

        /// <summary>
        /// Gets TraceLogFileName
        /// </summary>
        public static string TraceLogFileName
        {
            // Verbatim, and empty when absent.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["TraceLogFileName"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region RaldevexTaskLookupName

        /// <summary>
        /// Lookup name text returned verbatim, and empty on a missing key.
        /// </summary>
        public static string RaldevexTaskLookupName
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["RaldevexTaskLookupName"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region WorkDayHours

        public static decimal WorkDayHours
        {
            get
            {
                try
                {
                    // decimal.Parse uses the current culture, so "7.5" means seven and a half only
                    // where the period is the decimal separator. Any failure, including a missing
                    // key, returns the fallback built from "8.0".
                    return decimal.Parse(ConfigurationManager.AppSettings["WorkDayHours"]);
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return Convert.ToDecimal("8.0"); //Default value
                }
            }
        }

        #endregion

        #region WriteTrace

        /// <summary>
        /// Gets WriteTrace name
        /// </summary>
        public static bool WriteTrace
        {
            get
            {
                try
                {
                    // An exact text comparison, so only "1" gives true. Values such as " 1", "01"
                    // or "true" give false with nothing logged. A missing key throws on ToString
                    // and is logged before false is returned. EnableLogging below parses a number
                    // instead, so "01" counts as true there.
                    return ConfigurationManager.AppSettings["WriteTrace"].ToString() == "1";
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return false;
                }
            }
        }

        #endregion

        #region ExistingRevisionInPoolMessage

        /// <summary>
        /// Gets a message to be shown when a user tried to add a revision but the current project already has a revision in the pool.
        /// </summary>
        public static string ExistingRevisionInPoolMessage
        {
            // Message text, empty when the key is missing.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["ExistingRevisionInPoolMessage"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region QueueExceptionMessage

        /// <summary>
        /// Gets a message to be shown when a user try to add a project to the queue but the project already has an item in the queue.
        /// </summary>
        public static string QueueExceptionMessage
        {
            // Verbatim, and empty on a missing key.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["QueueExceptionMessage"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region EnableLogging

        /// <summary>
        /// Gets EnableLogging
        /// </summary>
        public static bool EnableLogging
        {
            get
            {
                try
                {
                    // Convert.ToInt32 returns 0 for a missing key, so absence means false with no
                    // log entry. Only non-numeric text is logged. Only exactly 1 enables the
                    // setting: "2" or "-1" give false, while " 1" and "01" give true.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["EnableLogging"]) == 1;
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return false;
                }
            }
        }

        #endregion

        #region EnableAdoConnection

        /// <summary>
        /// Gets EnableAdoConnection
        /// </summary>
        public static bool EnableAdoConnection
        {
            get
            {
                try
                {
                    // Reads the key "AdoConnection", which differs from the property name. The
                    // rule is the same as EnableLogging: 1 means true.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["AdoConnection"]) == 1;
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return false;
                }
            }
        }

        #endregion

        #region EnableMultiResourceCheck

        public static bool EnableMultiResourceCheck
        {
            get
            {
                try
                {
                    // Same numeric 1-means-true rule as EnableLogging, and a missing key gives
                    // false without logging.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["EnableMultiResourceCheck"]) == 1;
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return false;
                }
            }
        }
        #endregion

        #region EnableMultiResourceCheckAlert

        public static bool EnableMultiResourceCheckAlert
        {
            get
            {
                try
                {
                    // Read independently of EnableMultiResourceCheck, so this can be 1 while that
                    // one is 0. Nothing here ties the two settings together.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["EnableMultiResourceCheckAlert"]) == 1;
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return false;
                }
            }
        }
        #endregion

        #region ProcessExceptionRecords

        /// <summary>
        /// Gets ProcessExceptionRecords
        /// </summary>
        public static bool ProcessExceptionRecords
        {
            get
            {
                try
                {
                    // The same numeric rule: only a value that parses to 1 gives true.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["ProcessExceptionRecords"]) == 1;
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return false;
                }
            }
        }

        #endregion

        #region TempNameExtension

        public static string TempNameExtension
        {
            get
            {
                try
                {
                    // Returned exactly as configured, with no leading dot or separator added.
                    return ConfigurationManager.AppSettings["TempNameExtension"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region MigrationExtension

        public static string MigrationExtension
        {
            get
            {
                try
                {
                    // Same treatment as TempNameExtension, under its own key.
                    return ConfigurationManager.AppSettings["MigrationExtension"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }
        #endregion

        #region PWAIIBServiceCertificate

        public static string PWAIIBServiceCertificate
        {
            get
            {
                try
                {
                    // Certificate text returned as stored. Nothing here loads or checks it.
                    return ConfigurationManager.AppSettings["PWAIIBServiceCertificate"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PWAIIBServiceCertificatePassword

        public static string PWAIIBServiceCertificatePassword
        {
            get
            {
                try
                {
                    // Returned in full. On failure only the exception is logged, not the value.
                    return ConfigurationManager.AppSettings["PWAIIBServiceCertificatePassword"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PWAIIBBaseURL

        public static string PWAIIBBaseURL
        {
            get
            {
                try
                {
                    // Returned as stored, and empty when absent. No trailing slash is added.
                    return ConfigurationManager.AppSettings["PWAIIBBaseURL"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region PWAIIBResource

        public static string PWAIIBResource
        {
            get
            {
                try
                {
                    // Verbatim text for its own key.
                    return ConfigurationManager.AppSettings["PWAIIBResource"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region BkupNameExtension

        public static string BkupNameExtension
        {
            get
            {
                try
                {
                    // Returned as configured, like TempNameExtension and MigrationExtension.
                    return ConfigurationManager.AppSettings["BkupNameExtension"].ToString();
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return string.Empty;
                }
            }
        }

        #endregion

        #region EnabledDistrictProjectCloseoutCompleteVlidation

        public static bool EnabledDistrictProjectCloseoutCompleteVlidation
        {
            get
            {
                try
                {
                    // The configuration key is spelled exactly like the property, so the entry
                    // must use that spelling. The same 1-means-true rule applies, and a missing
                    // key gives false without logging.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["EnabledDistrictProjectCloseoutCompleteVlidation"]) == 1;
                }
                catch (Exception ex)
                {
                    RALDEVEX.PWAUtility.ErrorLog.LogToExceptionFile(ex);
                    return false;
                }
            }
        }

        #endregion

        #region Baselining Type Code
        /// <summary>
        /// Two-letter codes held as compile-time constants; the struct only groups them and is
        /// never needed as a value. All seven codes are distinct, so each can be matched by plain
        /// string equality.
        /// </summary>
        public struct BaselineTypeCodes
        {
            public const string ACTUAL_UPDATE = "AU";
            public const string APPROVE_SCOPING = "AS";
            public const string INITIAL = "IS";
            public const string DESIGN = "DA";
            public const string FINAL = "FP";
            public const string REVISION = "RS";
            public const string SCOPING = "SS";
        }
        #endregion

        #region PublishTypeCodes

        /// <summary>
        /// Sixteen three-letter codes, all distinct. Because they are const, a changed code has to
        /// be rebuilt into every assembly that uses it.
        /// </summary>
        public struct PublishTypeCodes
        {
            public const string PUBLISH_CUSTOM_FIELDS = "PCF";
            public const string PUBLISH_DISCARD_CHANGES = "PDC";
            public const string PUBLISH_SET_BASELINE = "PSB";
            public const string PUBLISH_PWA_PROJECT = "PPP";
            public const string PUBLISH_STATUS_REVISION = "PSR";
            public const string REJECT_STATUS_REVISION = "RSR";
            public const string UPDATE_PROJECT_NAME = "UPN";
            public const string UPDATE_PROJECT_OWNER = "UPO";
            public const string UPDATE_PROJECT_STATUS = "UPS";
            public const string UPDATE_START_DATE = "USD";
            public const string UPDATE_SYNC_FLAG = "USF";
            public const string UPDATE_STATUS_MANAGER = "USM";
            public const string PROCESS_PUBLISH_POL = "PPL";
            public const string REJECT_REVISION_POOL = "RRP";
            public const string APPROVE_REVISION_POOL = "ARP";
            public const string PUBLISH_MIGRATION_PROJECT = "PMP";
        }

        #endregion

        #region BaselineProcessStatus
        /// <summary>
        /// Its three values equal the same-named members of MigrationStep and MigrationStepStatus,
        /// and ERROR and COMPLETE also equal those in PWATemplateProcessStatus. A status string
        /// alone cannot show which set it came from.
        /// </summary>
        public struct BaselineProcessStatus
        {
            public const string INPROGRESS = "InProgress";
            public const string ERROR = "Error";
            public const string COMPLETE = "Complete";
        }
        #endregion

        #region PWATemplateProcessStatus
        /// <summary>
        /// NEW_PROJECT_CREATED, TEMP_NAME_UPDATED and VALIDATION_ERROR hold text with spaces
        /// between the words, unlike their constant names.
        /// </summary>
        public struct PWATemplateProcessStatus
        {
            public const string ERROR = "Error";
            public const string COMPLETE = "Complete";
            public const string NEW = "New";
            public const string NEW_PROJECT_CREATED = "New Project Created";
            public const string TEMP_NAME_UPDATED = "Temp Name Updated";
            public const string VALIDATION_ERROR = "Validation Error";
        }
        #endregion

        #region Hammerhead

        /// <summary>
        /// PortfolioName and ProgramName hold two-word text with a space, while Portfolio and
        /// Program hold the single words. Unlike the other structs, the member names here are in
        /// mixed case.
        /// </summary>
        public struct HammerHeadFields
        {
            public const string PortfolioName = "Portfolio Name";
            public const string ProgramName = "Program Name";
            public const string Portfolio = "Portfolio";
            public const string Program = "Program";
        }

        #endregion

        #region PWAScheduleSourceSystems

        /// <summary>
        /// The values are in mixed case as written, so an exact comparison with "cedar" would not
        /// match CEDAR.
        /// </summary>
        public struct PWAScheduleSourceSystems
        {
            public const string CEDAR = "Cedar";
            public const string SITEMANAGER = "SiteManager";
            public const string RUMS = "Rums";
            public const string PRECONSTRUCTION = "PreConstruction";
        }

        #endregion

        #region RevisionActionCode

        /// <summary>
        /// Int constants rather than strings. The two values are distinct, so either can be tested
        /// with ==.
        /// </summary>
        public struct RevisionActionCode
        {
            public const int REVISION = 8;
            public const int SCOPING_REVISION = 9;
        }

        #endregion

        #region MigrationStep

        /// <summary>
        /// The stored text does not always match the constant name. INITIALBASELINE holds
        /// "InitiationBaselineSet", UPDATECONSTRAINTS holds "UpdateConstraint", and
        /// NOTREADYFORMIGRATION holds words with spaces, so a search for a step should use the
        /// value.
        /// </summary>
        public struct MigrationStep
        {
            /// <summary>
            /// These three repeat the values in MigrationStepStatus, so a step field and a status
            /// field can hold the same text.
            /// </summary>
            public const string INPROGRESS = "InProgress";
            public const string ERROR = "Error";
            public const string COMPLETE = "Complete";
            public const string PROJECTCREATION = "ProjectCreation";
            public const string INITIALBASELINE = "InitiationBaselineSet";
            public const string DELETETASKS = "DeleteTasks";
            public const string UPDATEACTUALS = "UpdateActuals";
            public const string UPDATEACTUALS2 = "UpdateActuals2";
            public const string REVISIONBASELINE = "RevisionBaseLineSet";
            public const string UPDATEPOOLCUSTOMFIELDS = "UpdatePoolCustomFields";
            public const string IS22UPDATESET = "Is22UpdateSet";
            public const string ISCLOSEOUTCOMPLETESET = "IsCloseOutCompleteSet";
            public const string UPDATEPLANNEDDATES = "UpdatePlannedDates";
            public const string NOTREADYFORMIGRATION = "Not ready for Migration";
            public const string UPDATEPOOLFLAG = "UpdatePoolFlag";
            public const string UPDATECONSTRAINTS = "UpdateConstraint";
            public const string SCOPINGBASELINE = "ScopingBaseline";
            public const string INITIALREVISION = "InitialRevision";
            public const string SCOPINGREVISION = "ScopingRevision";
            public const string REVISION = "Revision";
            public const string PREMIGRATION = "PreMigration";
        }

        #endregion

        #region MigrationStepStatus

        /// <summary>
        /// BEGIN and QUEUED extend the three shared status values, and all five values are
        /// distinct.
        /// </summary>
        public struct MigrationStepStatus
        {
            public const string INPROGRESS = "InProgress";
            public const string ERROR = "Error";
            public const string COMPLETE = "Complete";
            public const string BEGIN = "Begin";
            public const string QUEUED = "Queued";
        }

        #endregion
    }
}
