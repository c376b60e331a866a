/*
 * Runs the library's Project Server helpers against the in-memory site at PwaUrl, whose four
 * custom fields come from Pwa's static constructor. A second site at another URL has none of those
 * fields and is unknown to the PwaUrl queue. Tests build projects and tasks with Pwa.AddProject
 * and Pwa.NewTask, call the helper, then check the returned value or flag and the project's fields
 * or checkout state. Where a helper catches a failure, they also check today's error log.
 */
using System;
using System.Collections.Generic;
using Microsoft.ProjectServer.Client;
using Xunit;

namespace RALDEVEX.PWAUtility.Tests
{
    public class ProjectServerTests
    {
        private readonly ProjectContext projContext = Pwa.Context;
        /// <summary>
        /// No custom fields are added here, so field lookups on this site come back empty, and its
        /// jobs do not exist in the PwaUrl site's queue.
        /// </summary>
        private readonly ProjectContext otherContext = new ProjectContext("http://localhost/pwa-other");

        [Fact]
        public void GetCurrentUserLoginName_ReturnsTheSiteUser()
        {
            // Context is shared by all tests, so this login stays set for later tests, which run
            // one at a time.
            projContext.Web.CurrentUser.LoginName = "i:0#.w|raldevex\\scheduler";

            Assert.Equal("i:0#.w|raldevex\\scheduler", Utilities.GetCurrentUserLoginName(projContext));
        }

        [Fact]
        public void ForceCheckIn_ChecksInACheckedOutProject()
        {
            PublishedProject project = Pwa.AddProject(projContext, true);

            Assert.True(Utilities.ForceCheckIn(projContext, project.Name));
            Assert.False(project.IsCheckedOut);
        }

        [Fact]
        public void ForceCheckIn_UnknownProjectFails_CheckedInProjectSucceeds()
        {
            PublishedProject project = Pwa.AddProject(projContext, false);

            // An unknown project name gives false. A project that is not checked out still counts
            // as a successful check-in.
            Assert.False(Utilities.ForceCheckIn(projContext, "No Such Project"));
            Assert.True(Utilities.ForceCheckIn(projContext, project.Name));
            Assert.False(project.IsCheckedOut);
        }

        [Fact]
        public void PublishedTasks_CodeFromNameOrTaskIdField()
        {
            // This task's name has no dash, so its code can only come from its task-ID field.
            PublishedTask taskCoded = Pwa.NewTask<PublishedTask>("Environmental Review", "49X");
            PublishedTask[] tasks = { Pwa.NewTask<PublishedTask>("22-Final Plans", "99"), taskCoded, Pwa.NewTask<PublishedTask>("PROJECT: Bridge", "98") };

            // Traced per task. "22-Final Plans" gives "22" from its name, ignoring the "99" in its
            // field. "Environmental Review" falls back to the field's "49X". "PROJECT: " plus the
            // project name gives "" even though its field holds "98".
            Assert.Equal(new object[] { "22", "49X", "" }, Utilities.GetActivityCodes(projContext, tasks, "Bridge").ToArray());
            Assert.Equal("49X", Utilities.GetActivityCode(projContext, "Bridge", taskCoded));
            Assert.Equal("49X", Utilities.GetActivityCode(projContext, "Bridge", taskCoded, "Custom_TaskID"));
            // The display name Variables.InternalTaskID resolves to the internal name Pwa
            // registered on the site.
            Assert.Equal("Custom_TaskID", Utilities.GetTaskIdInternalName(projContext, "Bridge", taskCoded));
        }

        [Fact]
        public void DraftTasks_CodeFromNameOrTaskIdField()
        {
            DraftTask taskCoded = Pwa.NewTask<DraftTask>("Environmental Review", "49X");
            // This task carries only the task-ID field, with no Phase field, and a name without a
            // dash, so "52A" must be read from that field alone.
            DraftTask taskOnlyTaskId = new DraftTask { Name = "Utility Relocation" };
            taskOnlyTaskId.CustomFields.Add(Pwa.TaskIdField);
            taskOnlyTaskId[Pwa.TaskIdField.InternalName] = "52A";
            DraftTask[] tasks = { Pwa.NewTask<DraftTask>("22-Final Plans", "99"), taskCoded, taskOnlyTaskId };

            // The result is keyed by task name, with each value being that task's code.
            Dictionary<string, string> taskDict = Utilities.GetDraftActivityCodes(projContext, tasks, "Bridge");

            Assert.Equal(new Dictionary<string, string> { { "22-Final Plans", "22" }, { "Environmental Review", "49X" }, { "Utility Relocation", "52A" } }, taskDict);
            // Passing string.Empty as the internal name still finds the code in the task-ID field.
            Assert.Equal("49X", Utilities.GetDraftActivityCode(projContext, "Bridge", taskCoded, string.Empty));
            Assert.Equal("Custom_TaskID", Utilities.GetDraftTaskIdInternalName(projContext, "Bridge", taskCoded));
        }

        [Fact]
        public void GetDraftActivityCodes_TwoTasksOfOneName_KeepsTheOtherTasks()
        {
            // Two tasks share a name. The expected result keeps one entry for that name and still
            // holds the third task's code.
            DraftTask[] tasks = { Pwa.NewTask<DraftTask>("22-Final Plans", "22"), Pwa.NewTask<DraftTask>("22-Final Plans", "22"), Pwa.NewTask<DraftTask>("Environmental Review", "49X") };

            Dictionary<string, string> taskDict = Utilities.GetDraftActivityCodes(projContext, tasks, "Bridge");

            Assert.Equal(new Dictionary<string, string> { { "22-Final Plans", "22" }, { "Environmental Review", "49X" } }, taskDict);
        }

        [Fact]
        public void GetCancelJobReason_GivesTheFailedJobsReason()
        {
            PublishedProject project = Pwa.AddProject(projContext, false);

            // Checking in a project that is not checked out gives a failed job. The queue client
            // returns that job's CancelReason in an error element, and GetCancelJobReason is
            // expected to return it.
            QueueJob job = project.Draft.CheckIn(true);

            Assert.Equal("Project " + project.Name + " is not checked out.", Utilities.GetCancelJobReason(job, project.Name));
        }

        [Fact]
        public void GetCancelJobReason_JobUnknownToTheSite_GivesEmptyAndLogs()
        {
            // The job exists only on the other site, so the queue for PwaUrl cannot find it.
            QueueJob job = Pwa.AddProject(otherContext, true).Draft.Update();

            Assert.Equal(string.Empty, Utilities.GetCancelJobReason(job, "Other Project"));
            // The expected text matches the library's log message exactly as it is written.
            Assert.Contains("Utilitites.GetCancelJobReason:  Exception occurred for Project:  Other Project", Pwa.ReadLog(Variables.ErrorLogFileName));
        }

        [Fact]
        public void GetEptUid_MatchesTheNameInAnyCase()
        {
            Guid gEpt = Guid.NewGuid();
            // A second type is added so that a match cannot come just from picking the only entry.
            projContext.EnterpriseProjectTypes.Add(new EnterpriseProjectType { Name = "Basic", Id = Guid.NewGuid() });
            projContext.EnterpriseProjectTypes.Add(new EnterpriseProjectType { Name = "Enterprise Project", Id = gEpt });

            Assert.Equal(gEpt, Utilities.GetEptUid(projContext, "ENTERPRISE project"));
        }

        [Fact]
        public void UpdateAwaitingApproval_SetsTheField()
        {
            PublishedProject project = Pwa.AddProject(projContext, false);

            Assert.True(Utilities.UpdateAwaitingApproval(projContext, project.Name, true));
            // The display name Variables.InternalAwaitingApproval maps to Custom_AwaitingApproval,
            // which is why the value is read under that internal name.
            Assert.Equal(true, project["Custom_AwaitingApproval"]);
        }

        [Fact]
        public void UpdateSyncFlag_SetsTheFlagAndChecksIn()
        {
            PublishedProject project = Pwa.AddProject(projContext, true);
            DraftProject draftProject = project.Draft;

            // UpdateSyncFlag reports success as a string, here bool.TrueString, rather than a
            // bool.
            Assert.Equal(bool.TrueString, Utilities.UpdateSyncFlag(projContext, ref draftProject, project.Name, true, "Is Synched", true, true));
            Assert.Equal(true, project["Custom_IsSynched"]);
            Assert.False(project.IsCheckedOut);
        }

        [Fact]
        public void UpdateFields_FieldTheSiteLacks_Fail()
        {
            PublishedProject project = Pwa.AddProject(projContext, true);
            DraftProject draftProject = project.Draft;
            PublishedProject otherProject = Pwa.AddProject(otherContext, false);

            // "Missing Flag" is not a site field, so its internal name comes back empty. The
            // returned message says so and says a force check-in was done, which the next
            // assertion checks.
            Assert.Equal("UpdateSyncFlag failed for Project:  " + project.Name + ", GetCfInternalName returned empty string.Project ForceCheckIn Performed.",
                Utilities.UpdateSyncFlag(projContext, ref draftProject, project.Name, true, "Missing Flag", true, true));
            Assert.False(project.IsCheckedOut);
            // The other site lacks the awaiting-approval field, so the update fails. The helper
            // returns false, leaves the field null and writes the failure to the error log.
            Assert.False(Utilities.UpdateAwaitingApproval(otherContext, otherProject.Name, true));
            Assert.Null(otherProject["Custom_AwaitingApproval"]);
            Assert.Contains("UpdateAwaitingApproval:  draftProject.Update failed.", Pwa.ReadLog(Variables.ErrorLogFileName));
        }

        [Fact]
        public void WaitForJob_SucceededJob()
        {
            // An update of a checked-out project is expected to finish as a succeeded job.
            QueueJob job = Pwa.AddProject(projContext, true).Draft.Update();

            Assert.True(Utilities.WaitForJob(projContext, job));
            Assert.Equal(bool.TrueString, Utilities.WaitForPublishJob(projContext, job));
        }

        [Fact]
        public void WaitForJob_FailedJobAndJobUnknownToTheSite()
        {
            QueueJob jobFailed = Pwa.AddProject(projContext, false).Draft.CheckIn(true);
            QueueJob jobElsewhere = Pwa.AddProject(otherContext, true).Draft.Update();

            // Each helper is expected to report the failed job as false, with WaitForPublishJob
            // giving bool.FalseString.
            Assert.False(Utilities.WaitForJob(projContext, jobFailed));
            Assert.Equal(bool.FalseString, Utilities.WaitForPublishJob(projContext, jobFailed));
            Assert.False(Utilities.WaitForJob(projContext, jobElsewhere));
            // For a job the site cannot find, WaitForPublishJob returns the caught exception's
            // message instead of a bool string.
            Assert.StartsWith("Exception caught in WaitForPublishJob, ex.Message:  ", Utilities.WaitForPublishJob(projContext, jobElsewhere));
        }
    }
}
