/*
 * Holds the whole application configuration and stores it as one binary file under the shared
 * documents folder. Load first proves that the folder can be written and read by using a throwaway
 * file, then deserializes the settings, or returns null when no file exists. Save writes the file.
 * A static lock keeps Load and Save from using the file at the same time within the process. A
 * file may lack the smart stick account or the container format; those then get their defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using Gartenia.Tools.TachoSync.Serialization;

namespace Gartenia.Tools.TachoSync.Models
{
    [Serializable]
    public class Settings : ISerializable
    {
        public static readonly string DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Norvovik", "TachoSync", "configuration.dat");
        private static object fileLock = new object();

        public TimeSpan UpdateInterval { get; set; } = TimeSpan.FromMinutes(10);

        public ProxySettings ProxySettings { get; set; } = new ProxySettings();

        /// <summary>
        /// A new configuration starts with one empty TachoSync account.
        /// </summary>
        public List<TachoSyncAccountSettings> AccountSettings { get; set; } = new List<TachoSyncAccountSettings> { new TachoSyncAccountSettings() };

        public SmartStickAccountSettings SmartStickAccountSettings { get; set; } = new SmartStickAccountSettings();

        public string ContainerFormat { get; set; } = "DDD";

        public Settings()
        {
        }

        private Settings(SerializationInfo info, StreamingContext context)
        {
            UpdateInterval = (TimeSpan)info.GetValue("UpdateInterval", typeof(TimeSpan));
            ProxySettings = (ProxySettings)info.GetValue("ProxySettings", typeof(ProxySettings));
            AccountSettings = (List<TachoSyncAccountSettings>)info.GetValue("AccountSettings", typeof(List<TachoSyncAccountSettings>));
            try
            {
                SmartStickAccountSettings = (SmartStickAccountSettings)info.GetValue("SmartStickAccountSettings", typeof(SmartStickAccountSettings));
            }
            catch
            {
                SmartStickAccountSettings = new SmartStickAccountSettings();
            }
            try
            {
                ContainerFormat = info.GetString("ContainerFormat");
            }
            catch
            {
                ContainerFormat = "DDD";
            }
        }

        public static Settings Load()
        {
            CreatePathIfMissing();
            // The write and read test turns missing rights into a PrivilegeNotHeldException that
            // names the right, Write or Read, before the real file is touched.
            var testFilename = Path.Combine(Path.GetDirectoryName(DataPath), "test.dat");
            try
            {
                using (var fileStream = File.Create(testFilename))
                {
                    fileStream.Write(new byte[] { 0, 1, 2 }, 0, 3);
                }
            }
            catch
            {
                throw new PrivilegeNotHeldException(FileSystemRights.Write.ToString());
            }

            try
            {
                File.ReadAllBytes(testFilename);
            }
            catch
            {
                throw new PrivilegeNotHeldException(FileSystemRights.Read.ToString());
            }

            File.Delete(testFilename);

            lock (fileLock)
            {
                // Callers also get null when FileSerializer deletes the file after a cast failure
                // during loading.
                return File.Exists(DataPath) ? FileSerializer.Deserialize<Settings>(DataPath) : null;
            }
        }

        private static void CreatePathIfMissing()
        {
            // Qualified with System.IO because inside this namespace the name Directory refers to
            // the models' own path type.
            if (!System.IO.Directory.Exists(Path.GetDirectoryName(DataPath)))
            {
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(DataPath));
            }
        }

        public void Save()
        {
            CreatePathIfMissing();

            lock (fileLock)
            {
                // Replaces the whole file each time, rewriting the full object graph, including
                // the encrypted passwords and tokens.
                FileSerializer.Serialize(DataPath, this);
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("UpdateInterval", UpdateInterval);
            info.AddValue("ProxySettings", ProxySettings);
            info.AddValue("AccountSettings", AccountSettings);
            info.AddValue("SmartStickAccountSettings", SmartStickAccountSettings);
            info.AddValue("ContainerFormat", ContainerFormat);
        }
    }
}
