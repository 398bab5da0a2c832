/*
 * Account settings for TachoSync, which add a download directory, upload directories and
 * per-company offsets to the shared account fields. Serialization goes through the base first and
 * then writes the extra entries. The offsets are stored as a list of tuples, which loading turns
 * back into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Gartenia.Tools.TachoSync.Models
{
    [Serializable]
    public sealed class TachoSyncAccountSettings : AccountSettings, ISerializable
    {
        public Directory DownloadPath { get; }
        public List<Directory> UploadPaths { get; }
        public Dictionary<string, int> CompanyOffsets { get; set; }

        /// <summary>
        /// The default account has one upload entry with a null path, which saving drops, so a
        /// reloaded default account has an empty upload list.
        /// </summary>
        public TachoSyncAccountSettings()
            : this(new Credentials(), new Directory(null), new List<Directory> { new Directory(null) })
        {
        }

        public TachoSyncAccountSettings(Credentials credentials, Directory downloadPath, List<Directory> uploadPaths)
            : base(credentials)
        {
            DownloadPath = downloadPath;
            UploadPaths = uploadPaths;
            CompanyOffsets = new Dictionary<string, int>();
        }

        private TachoSyncAccountSettings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            DownloadPath = (Directory)info.GetValue("DownloadPath", typeof(Directory));
            UploadPaths = (List<Directory>)info.GetValue("UploadPaths", typeof(List<Directory>));
            // The keys came from a dictionary when the list was saved, so ToDictionary meets no
            // duplicates here.
            CompanyOffsets = ((List<Tuple<string, int>>)
                                 info.GetValue("CompanyOffsets", typeof(List<Tuple<string, int>>)))
                             .ToDictionary(o => o.Item1, o => o.Item2);
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public new void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("DownloadPath", DownloadPath);
            // Entries with a null or empty path are not saved; uploads A, empty and B are written
            // as A and B.
            info.AddValue("UploadPaths", UploadPaths.Where(o => !string.IsNullOrEmpty(o.Path)).ToList());
            info.AddValue("CompanyOffsets", CompanyOffsets.Select(p => Tuple.Create(p.Key, p.Value)).ToList());
        }
    }
}
