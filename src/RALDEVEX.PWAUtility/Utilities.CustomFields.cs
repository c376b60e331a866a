/*
 * Finds a custom field's internal name by its display name. It loads the site's custom fields
 * through the context, runs the query, and takes the first field whose Name matches, returning its
 * InternalName. When nothing matches, or when loading throws after the error is logged, it returns
 * string.Empty.
 */
namespace RALDEVEX.PWAUtility
{
    using Microsoft.ProjectServer.Client;
    using System;

    public static partial class Utilities
    {
        #region Custom Fields

        /// <summary>
        ///  Returns the internal name of the site's custom field with that name, string.Empty when there is none
        /// </summary>
        public static string GetCfInternalName(ProjectContext projContext, string sCustomFieldName)
        {
            string sCfInternalName = string.Empty;
            try
            {
                projContext.Load(projContext.CustomFields);
                projContext.ExecuteQuery();
                foreach (CustomField customField in projContext.CustomFields)
                {
                    // The == comparison is ordinal and case-sensitive, and with duplicate names
                    // the first field in the collection wins.
                    if (customField.Name == sCustomFieldName)
                    {
                        sCfInternalName = customField.InternalName;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.LogToExceptionFile("Exception caught in GetCfInternalName for Custom Field:  " + sCustomFieldName + "\n");
                ErrorLog.LogToExceptionFile(ex);
                sCfInternalName = string.Empty;
            }

            return sCfInternalName;
        }

        #endregion
    }
}
