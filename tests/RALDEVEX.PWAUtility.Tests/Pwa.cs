using System;
using System.IO;
using Microsoft.ProjectServer.Client;
using Xunit;

// The tests share one site, one log folder and the SMTP port: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RALDEVEX.PWAUtility.Tests
{
    /// <summary>
    ///  The site of the PwaUrl setting, as a host fills it, and the dated logs the library writes
    /// </summary>
    internal static class Pwa
    {
        /// <summary>
        /// The site of the PwaUrl setting; every test class shares this one instance.
        /// </summary>
        internal static readonly ProjectContext Context = new ProjectContext(Variables.PwaUrl);
        internal static readonly CustomField TaskIdField = new CustomField { Name = Variables.InternalTaskID, InternalName = "Custom_TaskID" };
        internal static readonly CustomField PhaseField = new CustomField { Name = "Phase", InternalName = "Custom_Phase" };

        /// <summary>
        /// Fields are added only to Context, so any other ProjectContext lacks them; the failure
        /// tests depend on that.
        /// </summary>
        static Pwa()
        {
            Context.CustomFields.Add(PhaseField);
            Context.CustomFields.Add(TaskIdField);
            Context.CustomFields.Add(new CustomField { Name = Variables.InternalAwaitingApproval, InternalName = "Custom_AwaitingApproval" });
            Context.CustomFields.Add(new CustomField { Name = "Is Synched", InternalName = "Custom_IsSynched" });
        }

        internal static PublishedProject AddProject(ProjectContext projContext, bool bIsCheckedOut)
        {
            // The Guid keeps project names apart on the shared site.
            PublishedProject project = new PublishedProject { Name = "Project " + Guid.NewGuid(), IsCheckedOut = bIsCheckedOut };
            projContext.Projects.Add(project);
            return project;
        }

        /// <summary>A task with the site's two custom fields, its code in the task-ID field</summary>
        internal static T NewTask<T>(string sName, string sTaskId) where T : Task, new()
        {
            T task = new T { Name = sName };
            task.CustomFields.Add(PhaseField);
            task.CustomFields.Add(TaskIdField);
            // Phase is set too, so the task-ID field is not the task's only custom field.
            task[PhaseField.InternalName] = "Design";
            task[TaskIdField.InternalName] = sTaskId;
            return task;
        }

        internal static string ReadLog(string sLogFileName)
        {
            // The same dated name that ErrorLog writes to; if the date changes between the write
            // and this read, the file is not found.
            return File.ReadAllText(Path.Combine(Variables.ErrorLogFilePath, DateTime.Now.ToString("yyyyMMdd") + "_" + sLogFileName));
        }
    }
}
