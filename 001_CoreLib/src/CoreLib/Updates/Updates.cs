/*
 * Decides whether a newer version of an application, picked by name or ID, is listed in a JSON
 * update feed. The UpdateManager constructor reads the feed once, from a local path or a remote
 * URI, into UpdateData, whose "Application" array holds entries with ID, Name, Version and URL.
 * Read or parse failures are swallowed and leave the feed null; after that, UpdatesAvailable
 * returns false and AppInfo returns null. UpdatesAvailable compares the matching entry's version
 * with CurrentVersion at the precision chosen by UpdateType, and AppInfo returns the entry itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Newtonsoft.Json;

namespace CoreLib.Updates
{
    public class UpdateData
    {
        [JsonProperty(PropertyName ="Application")]
        public List<ApplicationTag> ApplicationList { get; set; }
    }
    /// <summary>
    /// One feed entry; lookups match it either by ID or by exact Name.
    /// </summary>
    public class ApplicationTag
    {
        [JsonProperty(PropertyName = "ID")]
        public int ID { get; set; }
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "Version")]
        public Version Version { get; set; }
        [JsonProperty(PropertyName = "URL")]
        public string URL { get; set; }
    }
    public sealed class UpdateManager
    {
        /// <summary>
        /// Set only by ReadUpdateFile and stays null when reading or parsing fails, which is why
        /// every query checks it first.
        /// </summary>
        private UpdateData updateData;
        #region Current
        /// <summary>
        /// Defaults to the version of the assembly holding this class, not of the calling
        /// application. Callers that need to compare against another version assign it here before
        /// calling UpdatesAvailable.
        /// </summary>
        public Version CurrentVersion { get; set; } = Assembly.GetExecutingAssembly().GetName().Version;
        #endregion

        #region Constructor
        /// <summary>
        /// The feed is read synchronously here; a failure does not throw and leaves updateData
        /// null.
        /// </summary>
        public UpdateManager(string fileName)
        {
            ReadUpdateFile(fileName);
        }
        public UpdateManager(Uri remoteFileName)
        {
            ReadUpdateFile(remoteFileName);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Any exception, such as a missing file or malformed JSON, is caught and ignored, leaving
        /// updateData as it was. The 'as' cast also gives null if deserialization yields no
        /// UpdateData.
        /// </summary>
        private void ReadUpdateFile(string fileName)
        {
            try
            {
                using (StreamReader file = new StreamReader(fileName))
                {
                    updateData = new JsonSerializer().Deserialize(file, typeof(UpdateData)) as UpdateData;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fetches the feed with a blocking WebRequest; network, HTTP and parse errors are
        /// swallowed just as for a local file.
        /// </summary>
        private void ReadUpdateFile(Uri remoteFileName)
        {
            try
            {
                // Disposing the response closes its stream once deserialization has read it.
                using (WebResponse webResponse = WebRequest.Create(remoteFileName).GetResponse())
                {
                    updateData = new JsonSerializer().Deserialize(new StreamReader(webResponse.GetResponseStream()), typeof(UpdateData)) as UpdateData;
                }
            }
            catch
            {

            }
        }
        public bool UpdatesAvailable(string appName, UpdateType updatetype = UpdateType.UpdateMajorMinorBuildAndRevision)
        {
            if (updateData != null)
            {
                ApplicationTag currentApp = updateData.ApplicationList.FirstOrDefault(apps => apps.Name == appName);
                if (currentApp != null && CurrentVersion != null)
                {
                    switch (updatetype)
                    {
                        case UpdateType.UpdateMajorOnly:
                            return (currentApp.Version.Major > CurrentVersion.Major);
                        case UpdateType.UpdateMajorAndMinor:
                            // A higher major is caught by the first clause, so the second only
                            // decides when the majors are equal. For example, feed 3.0 against
                            // current 2.9 is true through the first clause.
                            return ((currentApp.Version.Major > CurrentVersion.Major) ||
                                (currentApp.Version.Major >= CurrentVersion.Major && currentApp.Version.Minor > CurrentVersion.Minor));
                        case UpdateType.UpdateMajorMinorAndBuild:
                            return ((currentApp.Version.Major > CurrentVersion.Major) ||
                                (currentApp.Version.Major == CurrentVersion.Major && currentApp.Version.Minor > CurrentVersion.Minor) ||
                                (currentApp.Version.Major == CurrentVersion.Major && currentApp.Version.Minor == CurrentVersion.Minor && currentApp.Version.Build > CurrentVersion.Build));
                        case UpdateType.UpdateMajorMinorBuildAndRevision:
                            // Version ordering compares major, minor, build and then revision, and
                            // a missing component counts as -1, so a feed "2.1" ranks below a
                            // current 2.1.0.0.
                            return (currentApp.Version > CurrentVersion);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same comparison as the name overload, but matched on ID; if several entries share an ID,
        /// only the first counts.
        /// </summary>
        public bool UpdatesAvailable(int appID, UpdateType updatetype = UpdateType.UpdateMajorMinorBuildAndRevision)
        {
            if (updateData != null)
            {
                ApplicationTag currentApp = updateData.ApplicationList.FirstOrDefault(apps => apps.ID == appID);
                if (currentApp != null && CurrentVersion != null)
                {
                    switch (updatetype)
                    {
                        case UpdateType.UpdateMajorOnly:
                            return (currentApp.Version.Major > CurrentVersion.Major);
                        case UpdateType.UpdateMajorAndMinor:
                            return ((currentApp.Version.Major > CurrentVersion.Major) ||
                                (currentApp.Version.Major >= CurrentVersion.Major && currentApp.Version.Minor > CurrentVersion.Minor));
                        case UpdateType.UpdateMajorMinorAndBuild:
                            return ((currentApp.Version.Major > CurrentVersion.Major) ||
                                (currentApp.Version.Major == CurrentVersion.Major && currentApp.Version.Minor > CurrentVersion.Minor) ||
                                (currentApp.Version.Major == CurrentVersion.Major && currentApp.Version.Minor == CurrentVersion.Minor && currentApp.Version.Build > CurrentVersion.Build));
                        case UpdateType.UpdateMajorMinorBuildAndRevision:
                            return (currentApp.Version > CurrentVersion);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Uses First, so an unknown name throws InvalidOperationException instead of returning
        /// null; null comes back only when no feed was loaded.
        /// </summary>
        public ApplicationTag AppInfo(string appName)
        {
            if (updateData != null)
                return updateData.ApplicationList.First(apps => apps.Name == appName);
            return null;
        }
        /// <summary>
        /// Same contract as the name overload, matched on ID.
        /// </summary>
        public ApplicationTag AppInfo(int appID)
        {
            if (updateData != null)
                return updateData.ApplicationList.First(apps => apps.ID == appID);
            return null;
        }
        #endregion
    }
}
