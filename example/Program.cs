/*
 * Main seeds the site at Variables.PwaUrl with a custom field, one checked-out project and two
 * tasks, then calls the library's activity-code lookup, ForceCheckIn, the AddBusinessDays
 * extension and the CSV loader, printing each result to the console.
 */
using System;
using System.Data;
using Microsoft.ProjectServer.Client;

namespace RALDEVEX.PWAUtility.Example
{
    /// <summary>
    ///  A caller of the library on the Project Web App of the PwaUrl setting (the in-memory stand-in of stubs/)
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string sProjectName = "Bridge Repair";
            // Contexts are shared per URL, compared case-insensitively, so any other context made
            // for the same URL sees what is added here.
            ProjectContext projContext = new ProjectContext(Variables.PwaUrl);

            #region The host's part: one checked-out project and two tasks

            CustomField cfTaskId = new CustomField { Name = Variables.InternalTaskID, InternalName = "Custom_TaskID" };
            projContext.CustomFields.Add(cfTaskId);
            // The project starts checked out, because a check-in job on this site fails with "not
            // checked out" otherwise.
            projContext.Projects.Add(new PublishedProject { Name = sProjectName, IsCheckedOut = true });
            PublishedTask taskCoded = new PublishedTask { Name = "Environmental Review" };
            taskCoded.CustomFields.Add(cfTaskId);
            // The value is keyed by the field's internal name, since the task indexer reads values
            // by that key; the first task has no value, so the indexer gives null for it.
            taskCoded[cfTaskId.InternalName] = "49X";
            PublishedTask[] tasks = { new PublishedTask { Name = "22-Final Plans" }, taskCoded };

            #endregion

            Console.WriteLine("Activity codes:  " + string.Join(", ", Utilities.GetActivityCodes(projContext, tasks, sProjectName).ToArray()));
            Console.WriteLine("ForceCheckIn:  " + Utilities.ForceCheckIn(projContext, sProjectName));
            DateTime dtToday = DateTime.Today;
            // The "ddd" format adds the weekday name, which shows the day the count landed on.
            Console.WriteLine(dtToday.ToString("ddd yyyy-MM-dd") + " + 5 business days:  " + dtToday.AddBusinessDays(5).ToString("ddd yyyy-MM-dd"));

            // Main needs a CSV path as its first argument, because indexing an empty args throws
            // IndexOutOfRangeException.
            DataTable csvData = Utilities.LoadDataTableFromCSVFile(args[0]);
            if (csvData == null)
            {
                Console.WriteLine("Could not read " + args[0] + ", see the error log.");
                return;
            }
            Console.WriteLine(csvData.Rows.Count + " rows of " + args[0] + ":");
            foreach (DataRow row in csvData.Rows)
            {
                foreach (DataColumn column in csvData.Columns)
                {
                    // IsNull catches DBNull cells so they print as "(null)" and not as an empty
                    // string.
                    Console.Write("  " + column.ColumnName + "=" + (row.IsNull(column) ? "(null)" : row[column]));
                }
                Console.WriteLine();
            }
        }
    }
}
