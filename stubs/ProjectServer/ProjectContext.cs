// Stand-in for Microsoft's Project Server client object model (Microsoft.ProjectServer.Client),
// which no registry serves: an in-memory Project Web App. Contexts made for the same URL share one site.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.SharePoint.Client;

namespace Microsoft.ProjectServer.Client
{
    public class ProjectContext
    {
        private readonly PwaSite site;

        public ProjectContext(string webFullUrl)
        {
            site = PwaSite.ForUrl(webFullUrl);
        }

        public Web Web { get { return site.Web; } }
        public ProjectCollection Projects { get { return site.Projects; } }
        public List<EnterpriseProjectType> EnterpriseProjectTypes { get { return site.EnterpriseProjectTypes; } }
        public List<CustomField> CustomFields { get { return site.CustomFields; } }

        /// <summary>The in-memory objects are always loaded: nothing to fetch.</summary>
        public void Load<T>(T clientObject) { }

        /// <summary>
        /// This stub returns the items at once as a list, unlike the client library's LoadQuery,
        /// whose result stays empty until ExecuteQuery runs.
        /// </summary>
        public IEnumerable<T> LoadQuery<T>(IEnumerable<T> clientObjects)
        {
            return clientObjects.ToList();
        }

        /// <summary>Queue jobs run when queued: nothing is pending.</summary>
        public void ExecuteQuery() { }

        /// <summary>
        /// This stub ignores timeoutSeconds and returns the job's final state at once, because jobs
        /// finish when queued, whereas the library waits on the queue up to that timeout.
        /// </summary>
        public JobState WaitForQueue(QueueJob job, int timeoutSeconds)
        {
            if (site.FindJob(job.Id) == null)
            {
                throw new ServerException("Queue job " + job.Id + " is unknown to " + site.Url);
            }
            return job.JobState;
        }
    }

    /// <summary>One Project Web App: its user, projects, project types, custom fields and queue.</summary>
    internal class PwaSite
    {
        private static readonly Dictionary<string, PwaSite> sites = new Dictionary<string, PwaSite>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Guid, QueueJob> jobs = new Dictionary<Guid, QueueJob>();

        internal string Url;
        internal Web Web = new Web();
        internal ProjectCollection Projects;
        internal List<EnterpriseProjectType> EnterpriseProjectTypes = new List<EnterpriseProjectType>();
        internal List<CustomField> CustomFields = new List<CustomField>();

        internal static PwaSite ForUrl(string sUrl)
        {
            lock (sites)
            {
                if (!sites.TryGetValue(sUrl, out PwaSite site))
                {
                    site = new PwaSite { Url = sUrl };
                    site.Projects = new ProjectCollection(site);
                    sites.Add(sUrl, site);
                }
                return site;
            }
        }

        /// <summary>Runs a job's work and keeps the job: the work returns null on success, else the reason it failed.</summary>
        internal QueueJob Queue(Func<string> work)
        {
            string sCancelReason = work();
            QueueJob job = new QueueJob
            {
                JobState = sCancelReason == null ? JobState.Success : JobState.Failed,
                CancelReason = sCancelReason
            };
            lock (jobs)
            {
                jobs.Add(job.Id, job);
            }
            return job;
        }

        internal QueueJob FindJob(Guid jobId)
        {
            lock (jobs)
            {
                return jobs.TryGetValue(jobId, out QueueJob job) ? job : null;
            }
        }
    }

    /// <summary>The site's projects: a project added here belongs to the site.</summary>
    public class ProjectCollection : Collection<PublishedProject>
    {
        private readonly PwaSite site;

        internal ProjectCollection(PwaSite site)
        {
            this.site = site;
        }

        protected override void InsertItem(int index, PublishedProject item)
        {
            item.Site = site;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// This stub has only these two states, while the library's JobState has more, such as
    /// processing and canceled states.
    /// </summary>
    public enum JobState
    {
        Success,
        Failed
    }

    public class QueueJob
    {
        internal QueueJob() { }

        public Guid Id { get; } = Guid.NewGuid();
        public JobState JobState { get; internal set; }
        internal string CancelReason { get; set; }
    }

    public class PublishedProject
    {
        internal PwaSite Site;
        internal readonly Dictionary<string, object> FieldValues = new Dictionary<string, object>();
        private DraftProject draft;

        public string Name { get; set; }
        public bool IsCheckedOut { get; set; }
        public DraftProject Draft { get { return draft ?? (draft = new DraftProject(this)); } }

        public object this[string fieldName]
        {
            get { return FieldValues.TryGetValue(fieldName, out object value) ? value : null; }
        }

        public DraftProject CheckOut()
        {
            IsCheckedOut = true;
            return Draft;
        }
    }

    public class DraftProject
    {
        private readonly PublishedProject project;
        private readonly Dictionary<string, object> pendingValues = new Dictionary<string, object>();

        internal DraftProject(PublishedProject project)
        {
            this.project = project;
        }

        public void SetCustomFieldValue(string fieldName, object value)
        {
            pendingValues[fieldName] = value;
        }

        /// <summary>Queues the kept custom-field values: they reach the project when every field is the site's.</summary>
        public QueueJob Update()
        {
            return project.Site.Queue(() =>
            {
                if (!project.IsCheckedOut)
                {
                    return "Project " + project.Name + " is not checked out.";
                }
                string sUnknownField = pendingValues.Keys.FirstOrDefault(k => !project.Site.CustomFields.Any(cf => cf.InternalName == k));
                if (sUnknownField != null)
                {
                    return "Custom field '" + sUnknownField + "' does not exist.";
                }
                foreach (KeyValuePair<string, object> pendingValue in pendingValues)
                {
                    project.FieldValues[pendingValue.Key] = pendingValue.Value;
                }
                pendingValues.Clear();
                return null;
            });
        }

        /// <summary>
        /// The force argument is ignored here, while the library uses it to check in a project
        /// checked out by another user.
        /// </summary>
        public QueueJob CheckIn(bool force)
        {
            return project.Site.Queue(() =>
            {
                if (!project.IsCheckedOut)
                {
                    return "Project " + project.Name + " is not checked out.";
                }
                project.IsCheckedOut = false;
                return null;
            });
        }
    }

    public class EnterpriseProjectType
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
    }

    public class CustomField
    {
        public string Name { get; set; }
        public string InternalName { get; set; }
    }

    /// <summary>A task and its custom-field values, read by internal name.</summary>
    public abstract class Task
    {
        private readonly Dictionary<string, object> fieldValues = new Dictionary<string, object>();

        public string Name { get; set; }
        public List<CustomField> CustomFields { get; } = new List<CustomField>();

        public object this[string fieldName]
        {
            get { return fieldValues.TryGetValue(fieldName, out object value) ? value : null; }
            set { fieldValues[fieldName] = value; }
        }
    }

    public class PublishedTask : Task { }

    public class DraftTask : Task { }
}
