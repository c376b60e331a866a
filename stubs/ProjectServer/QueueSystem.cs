// Stand-in for Project Server's PSI queue service client (SvcQueueSystem) and the Norsarex.PSI helper that hands it out:
// it reads the jobs of the in-memory site at its URL.
using System;
using System.Xml.Linq;
using Microsoft.ProjectServer.Client;

namespace SvcQueueSystem
{
    public class QueueSystemClient
    {
        private readonly string pwaUrl;

        public QueueSystemClient(string pwaUrl)
        {
            this.pwaUrl = pwaUrl;
        }

        /// <summary>Returns the job's state; for a failed job xmlInformation holds an error element with its CancelReason.</summary>
        public JobState GetJobCompletionState(Guid jobId, ref string xmlInformation)
        {
            QueueJob job = PwaSite.ForUrl(pwaUrl).FindJob(jobId);
            if (job == null)
            {
                throw new ArgumentException("Queue job " + jobId + " is unknown to " + pwaUrl);
            }
            XElement errinfo = new XElement("errinfo");
            if (job.JobState == JobState.Failed)
            {
                errinfo.Add(new XElement("error", new XAttribute("CancelReason", job.CancelReason)));
            }
            xmlInformation = errinfo.ToString();
            return job.JobState;
        }
    }
}

namespace Norsarex
{
    public static class PSI
    {
        /// <summary>Returns the client it was given, else a new one for the PWA URL.</summary>
        public static T CLIENT_GetPsiClient<T>(T client, string pwaUrl) where T : class
        {
            return client ?? (T)Activator.CreateInstance(typeof(T), pwaUrl);
        }
    }
}
