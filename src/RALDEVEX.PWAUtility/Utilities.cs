/*
 * Helpers around the Project Server client object model: business-day date math, reading task
 * activity codes from task names or a task ID custom field, checking projects in, waiting on queue
 * jobs, setting project custom fields, loading CSV files into a DataTable, and sending SMTP mail.
 * Nearly every method catches exceptions, logs them through ErrorLog and returns a neutral value
 * (empty string, -1, false, Guid.Empty or null), so callers must test results rather than catch.
 * ForceCheckIn, UpdateAwaitingApproval and UpdateSyncFlag all block on WaitForJob, and
 * UpdateSyncFlag falls back to ForceCheckIn. The internal-name lookups let a caller scan custom
 * fields once and pass the name to the per-task readers.
 */
namespace RALDEVEX.PWAUtility
{
    using Microsoft.VisualBasic.FileIO;
    using Microsoft.ProjectServer.Client;
    using Microsoft.SharePoint.Client;
    using SvcQueueSystem;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Xml;
    using JobState = Microsoft.ProjectServer.Client.JobState;

    public static partial class Utilities
    {
        /// <summary>
        /// PSI queue client shared by every call to GetCancelJobReason; it is handed back to
        /// CLIENT_GetPsiClient on each call, which returns the instance to use.
        /// </summary>
        static QueueSystemClient queueSystemClient;

        /// <summary>
        /// Moves a date by a number of weekdays, forward for positive counts and backward for
        /// negative ones, skipping Saturdays and Sundays with arithmetic rather than a day-by-day
        /// loop.
        /// </summary>
        public static DateTime AddBusinessDays(this DateTime dtStartDate, int iBusinessDays)
        {
            DateTime dtReturn = new DateTime();

            try
            {
                // Maps the weekday to an offset inside the working week. Forward: Monday 0 through
                // Friday 4, Saturday 5, Sunday 6. Backward (C# remainder keeps the dividend's
                // sign): Friday 0, Thursday -1 through Monday -4, Sunday -5, Saturday -6.
                int iDayOfWeek = iBusinessDays < 0
                    ? ((int)(dtStartDate.DayOfWeek) - 12) % 7
                    : ((int)(dtStartDate.DayOfWeek) + 6) % 7;

                // Starting on Sunday going forward, or Saturday going backward, shortens the count
                // by one day before the weekend adjustment.
                switch (iDayOfWeek)
                {
                    case 6:
                        iBusinessDays--;
                        break;
                    case -6:
                        iBusinessDays++;
                        break;
                }

                // Adds two calendar days for each weekend crossed; integer division truncates
                // toward zero. Friday plus 1: offset 4, (1+4)/5 = 1, so 1+2 = 3 days, giving
                // Monday. Monday minus 1: offset -4, (-1-4)/5 = -1, so -1-2 = -3 days, giving
                // Friday.
                dtReturn = dtStartDate.AddDays(iBusinessDays + ((iBusinessDays + iDayOfWeek) / 5) * 2);
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception  thrown in Utilities.AddBusinessDays method:\n");
                ErrorLog.LogToExceptionFile(ex);
                // Reached when AddDays leaves the DateTime range; callers then get
                // DateTime.MinValue.
                dtReturn = new DateTime();
            }
            return dtReturn;
        }

        public static string GetCurrentUserLoginName(ProjectContext projContext)
        {
            string sLoginName = string.Empty;
            try
            {
                // The current user must be loaded and the query executed before LoginName can be
                // read; on failure the result stays empty.
                projContext.Load(projContext.Web.CurrentUser);
                projContext.ExecuteQuery();
                sLoginName = projContext.Web.CurrentUser.LoginName;
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception  thrown in Utilities.GetCurrentUserLoginName method:\n");
                ErrorLog.LogToExceptionFile(ex);
            }
            return sLoginName;
        }

        /// <summary>
        /// Returns false when no project has the given name or the check-in job fails, and true
        /// when the check-in succeeds or the project was not checked out.
        /// </summary>
        public static bool ForceCheckIn(ProjectContext projContext, string sProjectName)
        {
            bool bSuccess = false;
            try
            {
                // Filters by exact name on the server; if several projects match, only the first
                // is used.
                IEnumerable<PublishedProject> projCol = projContext.LoadQuery(projContext.Projects.Where(p => p.Name == sProjectName));
                projContext.ExecuteQuery();
                if (projCol.Count() > 0)
                {
                    PublishedProject publishedProject = projCol.First();
                    projContext.Load(publishedProject);
                    projContext.ExecuteQuery();
                    if (publishedProject.IsCheckedOut)
                    {
                        // Passing true forces the check-in even when the draft is checked out to
                        // another user or session.
                        QueueJob job = publishedProject.Draft.CheckIn(true);
                        if (WaitForJob(projContext, job))
                        {
                            bSuccess = true;
                            ErrorLog.LogToExceptionFile("ForceCheckIn Successful for project:  " + sProjectName);
                        }
                        else
                        {
                            ErrorLog.LogToExceptionFile("ForceCheckIn failed for project:  " + sProjectName);
                        }
                    }
                    else
                    {
                        ErrorLog.LogToExceptionFile("ForceCheckIn:  project:  " + sProjectName + " already checked in.");
                        // A project that is already checked in counts as success.
                        bSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception  thrown in Utilities.ForceCheckIn method:\n");
                ErrorLog.LogToExceptionFile(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Reads the digits before the first '-' of a task name, for example "A12-Design" gives
        /// "12" and returns 12. Returns -1 when there is no '-', no digit before it, or the number
        /// overflows an int.
        /// </summary>
        public static int ConvertActivityCodeToInt(string sTaskName)
        {
            Logger.BeginLog("ConvertActivityCodeToInt", "sTaskName", sTaskName);
            int iTaskId = -1;
            string sId; 
            try
            {
                // IndexOf returns -1 when no '-' exists, which makes Substring throw and lands in
                // the catch; an empty digit string makes Convert.ToInt32 throw in the same way.
                sId = new string(sTaskName.Substring(0, sTaskName.IndexOf('-')).Where(c => char.IsDigit(c)).ToArray());
                iTaskId = Convert.ToInt32(sId);
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in ConvertActivityCodeToInt for sTaskName:  " + sTaskName);
                ErrorLog.LogToExceptionFile(ex);
            }
            finally
            {
                Logger.EndLog("ConvertActivityCodeToInt", "sTaskName:  " + sTaskName, "iTasksId:  " + iTaskId.ToString());
            }

            return iTaskId;
        }

        /// <summary>
        /// Gets a published task's activity code: the part of its name before the first '-', or
        /// else the value of the custom field whose display name equals Variables.InternalTaskID.
        /// Tasks whose name contains "PROJECT:" return an empty string without a server call.
        /// </summary>
        public static string GetActivityCode(ProjectContext projContext, string sProjectName, PublishedTask task)
        {
            string sTaskId = string.Empty;
            try
            {
                string sCustomField = Variables.InternalTaskID; 
                // A '-' in the name wins over the custom field, so the field is read only for
                // names without a dash.
                if (!task.Name.Contains("PROJECT:") && task.Name.Contains('-'))
                {
                    sTaskId = task.Name.Substring(0, task.Name.IndexOf('-'));
                }
                else
                {
                    if (!task.Name.Contains("PROJECT:"))
                    {
                        projContext.Load(task.CustomFields);
                        projContext.ExecuteQuery();
                        foreach (CustomField customField in task.CustomFields)
                        {
                            if (customField.Name == sCustomField)
                            {
                                // The task indexer takes the field's internal name, not its
                                // display name; a null value makes ToString throw and the catch
                                // returns an empty string.
                                sTaskId = task[customField.InternalName].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetActivityCode for Project:  " + sProjectName + "\n");
                ErrorLog.LogToExceptionFile(ex);
                sTaskId = string.Empty;
            }
            return sTaskId;
        }

        /// <summary>
        /// Same rules as the three-argument overload, but a non-empty sTaskIdInternalName skips the
        /// custom field scan; it comes from GetTaskIdInternalName.
        /// </summary>
        public static string GetActivityCode(ProjectContext projContext, string sProjectName, PublishedTask task, string sTaskIdInternalName)
        {
            string sTaskId = string.Empty;
            try
            {
                string sCustomField = Variables.InternalTaskID;
                if (!task.Name.Contains("PROJECT:") && task.Name.Contains('-'))
                {
                    sTaskId = task.Name.Substring(0, task.Name.IndexOf('-'));
                }
                else
                {
                    if (!task.Name.Contains("PROJECT:"))
                    {
                        projContext.Load(task.CustomFields);
                        projContext.ExecuteQuery();
                        if(!string.IsNullOrEmpty(sTaskIdInternalName))
                        {
                            // The custom fields are still loaded and a query executed above even
                            // when the internal name is supplied.
                            sTaskId = task[sTaskIdInternalName].ToString();
                        }
                        else
                        {
                            foreach (CustomField customField in task.CustomFields)
                            {
                                if (customField.Name == sCustomField)
                                {
                                    sTaskId = task[customField.InternalName].ToString();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetActivityCode for Project:  " + sProjectName);
                ErrorLog.LogToExceptionFile(ex);
                sTaskId = string.Empty;
            }
            return sTaskId;
        }

        /// <summary>
        /// Builds a list of activity codes, one entry per task in input order, using the same
        /// name-or-custom-field rules as GetActivityCode. A task with no matching custom field adds
        /// nothing, and an exception on any task ends the loop and returns the entries collected so
        /// far.
        /// </summary>
        public static ArrayList GetActivityCodes(ProjectContext projContext, IEnumerable<PublishedTask> taskCollection, string sProjectName)
        {
            ArrayList taskList = new ArrayList();
            string sCustomField = Variables.InternalTaskID; 
            // Filled by the first task that matches the custom field, after which later tasks read
            // the field directly instead of scanning all custom fields.
            string sTaskIdInternalName = string.Empty;
            try
            {
                foreach (PublishedTask task in taskCollection)
                {
                    if (!task.Name.Contains("PROJECT:") && task.Name.Contains('-'))
                    {
                        taskList.Add(task.Name.Substring(0, task.Name.IndexOf('-')));
                    }
                    else
                    {
                        if (!task.Name.Contains("PROJECT:"))
                        {
                            // Each task without a dash costs one server round trip here.
                            projContext.Load(task.CustomFields);
                            projContext.ExecuteQuery();
                            if (!string.IsNullOrEmpty(sTaskIdInternalName))
                            {
                                if (!string.IsNullOrEmpty(task[sTaskIdInternalName].ToString()))
                                {
                                    taskList.Add(task[sTaskIdInternalName].ToString());
                                }
                                else
                                {
                                    taskList.Add(string.Empty);
                                }
                            }
                            else
                            {
                                foreach (CustomField customField in task.CustomFields)
                                {
                                    if (customField.Name == sCustomField)
                                    {
                                        // Caches the internal name for the remaining tasks in this
                                        // call.
                                        sTaskIdInternalName = customField.InternalName;
                                        if (!string.IsNullOrEmpty(task[customField.InternalName].ToString()))
                                        {
                                            taskList.Add(task[customField.InternalName].ToString());
                                        }
                                        else
                                        {
                                            taskList.Add(string.Empty);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Tasks whose name contains "PROJECT:" add an empty entry so they
                            // still take a slot in the list.
                            taskList.Add(string.Empty);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Whatever was added before the failure is still returned.
                ErrorLog.LogToExceptionFile("Exception caught in GetActivityCodes for Project:  " + sProjectName + "\n");
                ErrorLog.LogToExceptionFile(ex);
            }

            return taskList;
        }

        /// <summary>
        /// Asks the PSI queue service for a job's completion XML and returns the CancelReason
        /// attribute of the first "error" element, or an empty string when the call fails.
        /// </summary>
        public static string GetCancelJobReason(QueueJob job, string sProjectName)
        {
            string sCancelJobReason = string.Empty;
            try
            {
                // Reuses the static client between calls; Variables.PwaUrl supplies the site
                // address.
                queueSystemClient = Norsarex.PSI.CLIENT_GetPsiClient<QueueSystemClient>(queueSystemClient, Variables.PwaUrl);
                string xmlDetails = string.Empty;
                queueSystemClient.GetJobCompletionState(job.Id, ref xmlDetails);
                using (StringReader stringReader = new StringReader(xmlDetails))
                using (XmlReader xmlReader = XmlReader.Create(stringReader))
                {
                    // Only the first "error" element is read; further errors in the XML are
                    // ignored.
                    xmlReader.ReadToFollowing("error");
                    xmlReader.MoveToAttribute("CancelReason");
                    sCancelJobReason = xmlReader.Value;
                }

            }
            catch(Exception ex)
            {
                ErrorLog.LogToExceptionFile("Utilitites.GetCancelJobReason:  Exception occurred for Project:  " + sProjectName +
                    ".  Exception message:  " + ex.Message);
                ErrorLog.LogToExceptionFile(ex);
            }

            return sCancelJobReason;
        }

        /// <summary>
        /// Maps each draft task's name to its activity code, using a '-' prefix of the name or else
        /// the Variables.InternalTaskID custom field; tasks with "PROJECT:" in the name, or with no
        /// value found, map to an empty string.
        /// </summary>
        public static Dictionary<string, string> GetDraftActivityCodes(ProjectContext projContext, IEnumerable<DraftTask> taskCollection, string sProjectName)
        {
            Dictionary<string, string> taskDict = new Dictionary<string, string>();
            string sCustomField = Variables.InternalTaskID; 
            // Cached internal name of the task ID field, set by the first task that matches and
            // reused for later tasks.
            string sTaskIdInternalName = string.Empty;
            try
            {
                foreach (DraftTask task in taskCollection)
                {
                    string sTaskId = string.Empty;
                    if (!task.Name.Contains("PROJECT:") && task.Name.Contains('-'))
                    {
                        sTaskId = task.Name.Substring(0, task.Name.IndexOf('-'));
                    }
                    else
                    {
                        if (!task.Name.Contains("PROJECT:"))
                        {
                            projContext.Load(task.CustomFields);
                            projContext.ExecuteQuery();
                            // Tasks with no custom fields keep an empty code and skip the lookup.
                            if (task.CustomFields.Count > 0)
                            {
                                // If the cached field is empty for this task, the code falls back
                                // to scanning, which also refreshes the cache.
                                if (!string.IsNullOrEmpty(sTaskIdInternalName) && !string.IsNullOrEmpty(task[sTaskIdInternalName].ToString()))
                                {
                                    sTaskId = task[sTaskIdInternalName].ToString();
                                }
                                else
                                {
                                    foreach (CustomField customField in task.CustomFields)
                                    {
                                        if (customField.Name == sCustomField)
                                        {
                                            sTaskIdInternalName = customField.InternalName;
                                            if (!string.IsNullOrEmpty(task[customField.InternalName].ToString()))
                                            {
                                                sTaskId = task[customField.InternalName].ToString();
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Keyed by task name, so a later task with the same name overwrites an earlier
                    // one's code.
                    taskDict[task.Name] = sTaskId;
                }
            }
            catch(Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetDraftActivityCodes for Project:  " + sProjectName + "\n");
                ErrorLog.LogToExceptionFile(ex);
            }

            return taskDict;
        }

        /// <summary>
        /// Draft-task counterpart of GetActivityCode; a non-empty sDraftTaskIdInternalName, usually
        /// from GetDraftTaskIdInternalName, skips the custom field scan.
        /// </summary>
        public static string GetDraftActivityCode(ProjectContext projContext, string sProjectName, DraftTask task, string sDraftTaskIdInternalName)
        {
            // Timestamp log paired with the other timing lines to measure how long each lookup
            // takes.
            ErrorLog.LogToExceptionFile(sProjectName + ":  GetDraftActivityCode time before: " + DateTime.Now.ToString() + "\n");
            string sTaskId = string.Empty;
            try
            {
                string sCustomField = Variables.InternalTaskID;
                
                if (!task.Name.Contains("PROJECT:") && task.Name.Contains('-'))
                {
                    sTaskId = task.Name.Substring(0, task.Name.IndexOf('-'));
                }
                else
                {
                    if (!task.Name.Contains("PROJECT:"))
                    {
                        projContext.Load(task.CustomFields);
                        projContext.ExecuteQuery();
                        // The supplied internal name is used as-is; if the field holds null,
                        // ToString throws and an empty code is returned.
                        if(!string.IsNullOrEmpty(sDraftTaskIdInternalName))
                        {
                            sTaskId = task[sDraftTaskIdInternalName].ToString();
                        }
                        else
                        {
                            foreach (CustomField customField in task.CustomFields)
                            {
                                if (customField.Name == sCustomField)
                                {
                                    sTaskId = task[customField.InternalName].ToString();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetDraftActivityCode for Project:  " + sProjectName);
                ErrorLog.LogToExceptionFile(ex);
                sTaskId = string.Empty;
            }
            return sTaskId;
        }

        /// <summary>
        /// Finds the internal name of the custom field whose display name equals
        /// Variables.InternalTaskID on a draft task, so later GetDraftActivityCode calls can index
        /// it directly. Returns an empty string when no field matches or the query fails.
        /// </summary>
        public static string GetDraftTaskIdInternalName(ProjectContext projContext, string sProjectName, DraftTask task)
        {
            ErrorLog.LogToExceptionFile(sProjectName + ":  GetDraftTaskIdInternalName time before: " + DateTime.Now.ToString() + "\n");
            string sTaskIdInternalName = string.Empty;
            try
            {
                string sCustomField = Variables.InternalTaskID;
                projContext.Load(task.CustomFields);
                projContext.ExecuteQuery();
                foreach (CustomField customField in task.CustomFields)
                {
                    if (customField.Name == sCustomField)
                    {
                        sTaskIdInternalName = customField.InternalName;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetDraftTaskIdInternalName for Project:  " + sProjectName + "\n");
                ErrorLog.LogToExceptionFile(ex);
                sTaskIdInternalName = string.Empty;
            }
            // Logs the task and the name found, followed by a closing timestamp to pair with the
            // opening one.
            ErrorLog.LogToExceptionFile(sProjectName + ": Task.name = " + task.Name + ", sDraftTaskIdInternalName:  " + sTaskIdInternalName + "\n");
            ErrorLog.LogToExceptionFile(sProjectName + ":  GetDraftTaskIdInternalName time after: " + DateTime.Now.ToString() + "\n");
            return sTaskIdInternalName;
        }

        /// <summary>
        /// Returns the id of the enterprise project type whose name matches eptName ignoring case,
        /// or Guid.Empty when none matches or the query fails.
        /// </summary>
        public static Guid GetEptUid(ProjectContext projContext, string eptName)
        {
            string sMessage = "EPT Name:  " + eptName;
            Logger.BeginLog("GetEptUid","", sMessage);
            Guid gEPT = Guid.Empty;
            try
            {
                projContext.Load(projContext.EnterpriseProjectTypes);
                projContext.ExecuteQuery();
                foreach (EnterpriseProjectType ept in projContext.EnterpriseProjectTypes)
                {
                    // Comparing lowercased strings makes the match case-insensitive; the first
                    // match wins.
                    if (ept.Name.ToLower() == eptName.ToLower())
                    {
                        gEPT = ept.Id;
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetEptUid:  ");
                ErrorLog.LogToExceptionFile(ex);
            }
            finally
            {
                Logger.EndLog("GetEptUid", "EPT: " + eptName, "gEPT:  " + gEPT.ToString());
            }
            return gEPT;
        }

        /// <summary>
        /// Published-task counterpart of GetDraftTaskIdInternalName, giving the name to pass to the
        /// four-argument GetActivityCode.
        /// </summary>
        public static string GetTaskIdInternalName(ProjectContext projContext, string sProjectName, PublishedTask task)
        {
            string sTaskIdInternalName = string.Empty;
            try
            {
                string sCustomField = Variables.InternalTaskID;
                projContext.Load(task.CustomFields);
                projContext.ExecuteQuery();
                foreach (CustomField customField in task.CustomFields)
                {
                    if (customField.Name == sCustomField)
                    {
                        sTaskIdInternalName = customField.InternalName;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetTaskIdInternalName for Project:  " + sProjectName + "\n");
                ErrorLog.LogToExceptionFile(ex);
                sTaskIdInternalName = string.Empty;
            }

            return sTaskIdInternalName;
        }

        /// <summary>
        /// Accepts any value Convert.ToDateTime can turn into a date within 1900-01-01 and
        /// 9999-12-31 midnight; a null converts to DateTime.MinValue and so fails the lower bound.
        /// </summary>
        public static bool IsValidDate(Object o)
        {
            try
            {
                // Strings are parsed with the current culture; anything unparseable throws and
                // returns false.
                DateTime dateValue = Convert.ToDateTime(o);
                DateTime dtMinDate = new DateTime(1900, 1, 1);
                // The upper bound is midnight, so a time later on 9999-12-31 is rejected.
                DateTime dtMaxDate = new DateTime(9999, 12, 31);
                if (dateValue < dtMinDate || dateValue > dtMaxDate)
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool IsValidEmail(string sEmailAddress)
        {
            EmailAddressAttribute emailAddressAttribute = new EmailAddressAttribute();  
            // Uses the data annotations email pattern; a null address counts as valid under that
            // attribute.
            return emailAddressAttribute.IsValid(sEmailAddress);  
        }

        /// <summary>
        /// Reads a comma-separated file whose first row holds the column names into a DataTable of
        /// string columns. Returns null on any failure, such as a missing file, a repeated header
        /// name or a row with more fields than there are columns.
        /// </summary>
        public static DataTable LoadDataTableFromCSVFile(string csv_file_path)
        {
            Logger.BeginLog("LoadDataTableFromCSVFile", "csv_file_path:  ", csv_file_path);
            DataTable csvData = new DataTable();
            try
            {
                using (TextFieldParser csvReader = new TextFieldParser(csv_file_path))
                {
                    csvReader.SetDelimiters(new string[] { "," });
                    // Lets quoted fields contain commas.
                    csvReader.HasFieldsEnclosedInQuotes = true;
                    //Read columns from CSV file 
                    string[] colFields = csvReader.ReadFields();
                    // An empty file yields a table with no columns and no rows.
                    if (colFields != null)
                    {
                        foreach (string column in colFields)
                        {
                            DataColumn datacolumn = new DataColumn(column);
                            datacolumn.AllowDBNull = true;
                            // A second column with the same header name makes Add throw, which
                            // turns the whole result into null.
                            csvData.Columns.Add(datacolumn);
                        }
                        while (!csvReader.EndOfData)
                        {
                            string[] fieldData = csvReader.ReadFields();
                            if (fieldData != null)
                            {
                                //Making empty value as null
                                for (int i = 0; i < fieldData.Length; i++)
                                {
                                    // Both empty fields and the literal text "NULL" become nulls,
                                    // stored as DBNull in the row.
                                    if (fieldData[i] == "" || fieldData[i] == "NULL")
                                    {
                                        fieldData[i] = null;
                                    }
                                }
                                // A row shorter than the header leaves the remaining columns null;
                                // a longer row throws.
                                csvData.Rows.Add(fieldData);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetDataTabletFromCSVFile:  " + ex.Message);
                ErrorLog.LogToExceptionFile(ex);
                // Callers must check for null; the finally block logs either the row count or the
                // null result.
                csvData = null;
            }
            finally
            {
                if(csvData != null)
                {
                    Logger.EndLog("GetDataTableFromCSVFile", "csvData.Rows.Count():  " + csvData.Rows.Count.ToString(), string.Empty);
                }
                else
                {
                    Logger.EndLog("GetDataTableFromCSVFile", "csvData is null", string.Empty);
                }
            }

            return csvData;
        }

        public static void SendEmail(string body, string Project, string upc)
        {
            try
            {
                // Mail goes out only when Variables.SendMail is 1; any other value makes the
                // method a silent no-op.
                if (Variables.SendMail == 1)
                {
                    MailMessage msg = new MailMessage();

                    // Variables.ToAddress holds a comma-separated recipient list.
                    foreach (string sToAdd in Variables.ToAddress.Split(new char[] { ',' }))
                    {
                        msg.To.Add(sToAdd);
                    }

                    // The subject is built as machine name, Project, then upc, for example "SRV1
                    // Error Occured in Sync  Process - X" for machine SRV1, Project "Sync" and upc
                    // "X".
                    msg.Subject = string.Format("{1} Error Occured in {2}  Process - {0}", upc, Environment.MachineName, Project);
                    msg.From = new MailAddress(Variables.SenderAddress);

                    msg.Body = body;

                    SmtpClient client = new SmtpClient();
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // Sends through Variables.SMTPServer without credentials; the body is plain
                    // text.
                    client.UseDefaultCredentials = false;
                    client.Host = Variables.SMTPServer;

                    client.Send(msg);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception  thrown in Utilities.SendEmail method:\n");
                ErrorLog.LogToExceptionFile(ex);
            }
        }

        /// <summary>
        /// Sends an HTML-bodied message to the given address, gated by the same Variables.SendMail
        /// switch; failures are only logged.
        /// </summary>
        public static void SendAlertEmail(string sToAddress, string sSubject, string sMessage)
        {
            try
            {
                if (Variables.SendMail == 1)
                {
                    MailMessage msg = new MailMessage();

                    msg.To.Add(sToAddress);
                    msg.Subject = sSubject;
                    msg.From = new MailAddress(Variables.SenderAddress);
                    msg.IsBodyHtml = true;
                    msg.Body = sMessage;

                    SmtpClient client = new SmtpClient();
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    client.UseDefaultCredentials = false;
                    client.Host = Variables.SMTPServer;

                    client.Send(msg);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception  thrown in Utilities.SendEmail method:");
                ErrorLog.LogToExceptionFile(ex);
            }
        }

        /// <summary>
        /// Like SendAlertEmail, but splits a comma-separated address string into separate
        /// recipients.
        /// </summary>
        public static void SendAlertFormattedEmail(string sToAddress, string sSubject, string sMessage)
        {
            try
            {
                if (Variables.SendMail == 1)
                {
                    MailMessage msg = new MailMessage();
                    if(sToAddress.Contains(","))
                    {
                        foreach (string sToAdd in sToAddress.Split(new char[]{','}))
                        {
                            msg.To.Add(sToAdd);
                        }
                    }
                    else
                    {
                        msg.To.Add(sToAddress);
                    }
                    msg.Subject = sSubject;
                    msg.From = new MailAddress(Variables.SenderAddress);
                    msg.IsBodyHtml = true;
                    msg.Body = sMessage;

                    SmtpClient client = new SmtpClient();
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    client.UseDefaultCredentials = false;
                    client.Host = Variables.SMTPServer;

                    client.Send(msg);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception  thrown in Utilities.SendEmail method:");
                ErrorLog.LogToExceptionFile(ex);
            }
        }

        /// <summary>
        /// Sets the project's boolean custom field named by Variables.InternalAwaitingApproval to
        /// bValue and waits for the update job. Returns false when no project matches or the job
        /// fails.
        /// </summary>
        public static bool UpdateAwaitingApproval(ProjectContext projContext, string sProjectName, bool bValue)
        {
            bool bSuccess = false;
            try
            {
                IEnumerable<PublishedProject> projCol = projContext.LoadQuery(projContext.Projects.Where(p => p.Name == sProjectName));
                projContext.ExecuteQuery();
                if(projCol.Count() > 0)
                {
                    PublishedProject publishedProject = projCol.First();
                    // Uses the existing draft when the project is already checked out; otherwise
                    // checks it out first.
                    DraftProject draftProject = publishedProject.IsCheckedOut ? publishedProject.Draft : publishedProject.CheckOut();
                    // GetCfInternalName turns the field's display name into the internal name that
                    // SetCustomFieldValue expects.
                    string sCustomFieldName = GetCfInternalName(projContext, Variables.InternalAwaitingApproval); 
                    draftProject.SetCustomFieldValue(sCustomFieldName, bValue);
                    // The draft is updated but not checked in or published here.
                    QueueJob jobUpdateDraftApprover = draftProject.Update();
                    if (WaitForJob(projContext, jobUpdateDraftApprover))
                    {
                        bSuccess = true;
                    }
                    else
                    {
                        ErrorLog.LogToExceptionFile("UpdateAwaitingApproval:  draftProject.Update failed.");
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLog.LogToExceptionFile("Error in UpdateAwaitingApproval:\n");
                ErrorLog.LogToExceptionFile(ex);
            }

            return bSuccess;
        }

        /// <summary>
        /// Blocks until a queue job finishes and reports whether it succeeded. Only ServerException
        /// is caught; any other exception passes to the caller after the closing log.
        /// </summary>
        public static bool WaitForJob(ProjectContext context, QueueJob job)
        {
            Logger.BeginLog("WaitForJob", string.Empty, string.Empty);
            bool bSuccessfulJob = true;
            try
            {
                // The timeout is int.MaxValue seconds, which in practice waits with no limit.
                JobState jobState = context.WaitForQueue(job, int.MaxValue);
                if (jobState.Equals(JobState.Success))
                {
                    // Both the state returned by the wait and the job's own JobState must be
                    // Success.
                    bSuccessfulJob = job.JobState.Equals(JobState.Success);
                }
                else
                {
                    bSuccessfulJob = false;
                }
            }
            catch (ServerException er)
            {
                ErrorLog.LogToExceptionFile(er);
                bSuccessfulJob = false;
            }
            finally
            {
                Logger.EndLog("WaitForJob", "Results:  " + bSuccessfulJob.ToString(), "job.JobState:  " + job.JobState.ToString());
            }
            return bSuccessfulJob;
        }

        /// <summary>
        /// Waits for a job and returns bool.TrueString or bool.FalseString, or an error message
        /// when the server throws, so callers compare the result with bool.TrueString.
        /// </summary>
        public static string WaitForPublishJob(ProjectContext context, QueueJob job)
        {
            string sJobSuccess = null;
            try
            {
                JobState jobState = context.WaitForQueue(job, int.MaxValue);
                sJobSuccess = (jobState.Equals(JobState.Success)) ? bool.TrueString : bool.FalseString;
            }
            catch (ServerException er)
            {
                sJobSuccess = "Exception caught in WaitForPublishJob, ex.Message:  " + er.Message;
                ErrorLog.LogToExceptionFile(sJobSuccess);
                ErrorLog.LogToExceptionFile(er);
            }
            return sJobSuccess;
        }

        /// <summary>
        /// Sets the boolean project custom field sSyncFlagFieldName on an existing draft, waits for
        /// the update, and optionally checks the draft in. Returns bool.TrueString on success or an
        /// error message; draftProject must already be checked out by the caller.
        /// </summary>
        public static string UpdateSyncFlag(ProjectContext projContext, ref DraftProject draftProject, string sProjectName, bool bIsProjectCheckedOut, string sSyncFlagFieldName, bool bValue, bool bCheckInAfter)
        {
            Logger.BeginLog("UpdateSyncFlag", sProjectName, sSyncFlagFieldName);
            // Stays bool.TrueString only if every step succeeds; each failure replaces it with a
            // message naming the step.
            string sSuccess = bool.TrueString;
            try
            {
                string sCustomFieldName = GetCfInternalName(projContext, sSyncFlagFieldName);
                // An empty internal name means the field was not found, so nothing is written to
                // the draft.
                if (sCustomFieldName != string.Empty)
                {
                    draftProject.SetCustomFieldValue(sCustomFieldName, bValue);
                    QueueJob jobUpdateDraft = draftProject.Update();
                    if (WaitForJob(projContext, jobUpdateDraft))
                    {
                        if (bCheckInAfter)
                        {
                            jobUpdateDraft = draftProject.CheckIn(true);
                            if (!WaitForJob(projContext, jobUpdateDraft))
                            {
                                sSuccess = "UpdateSyncFlag:  Project:  " + sProjectName + ", WaitForJob failed on draftProject.CheckIn()";
                            }
                            else
                            {
                                // Only changes the local copy, so that the finally block does not
                                // force a second check-in after a successful one.
                                bIsProjectCheckedOut = false;
                            }
                        }
                    }
                    else
                    {
                        sSuccess = "UpdateSyncFlag:  Project:  " + sProjectName + ", WaitForJob failed on draftProject.Update()";
                    }
                }
                else
                {
                    sSuccess = "UpdateSyncFlag failed for Project:  " + sProjectName + ", GetCfInternalName returned empty string.";
                }
            }
            catch (Exception ex)
            {
                sSuccess = "Exception caught in UpdateSyncFlag for Project:  " + sProjectName + ", ex.Message:  " + ex.Message;
                ErrorLog.LogToExceptionFile(ex);
            }
            finally
            {
                // Runs when the caller reported a checked-out project and asked for check-in, but
                // the check-in did not happen because of a failure or an exception; ForceCheckIn
                // then checks it in by name.
                if(bIsProjectCheckedOut & bCheckInAfter)
                {
                    ForceCheckIn(projContext, sProjectName);
                    // By this point sSuccess already holds a failure message, and the note is
                    // appended whatever ForceCheckIn returns.
                    sSuccess = sSuccess + "Project ForceCheckIn Performed.";
                }
                // Only failure results are written to the exception log; every result is written
                // to the trace log.
                if(sSuccess != bool.TrueString)
                {
                    ErrorLog.LogToExceptionFile(sSuccess);
                }
                Logger.EndLog("UpdateSyncFlag", "Project:  " + sProjectName, "Results:  " + sSuccess);
            }
            return sSuccess;
        }

    }
}
