/*
 * Account settings for the smart stick source, which add an error directory to the shared account
 * fields. GetObjectData hides the base method with new, lets the base write the shared entries
 * first, and then adds ErrorPath. The serialization constructor reads the entries in the same
 * order through the base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Gartenia.Tools.TachoSync.Models
{
    [Serializable]
    public sealed class SmartStickAccountSettings : AccountSettings, ISerializable
    {
        public Directory ErrorPath { get; }

        public SmartStickAccountSettings()
            : this(new Credentials(), new Directory(null))
        {
        }

        public SmartStickAccountSettings(Credentials credentials, Directory errorPath)
            : base(credentials)
        {
            ErrorPath = errorPath;
        }

        private SmartStickAccountSettings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ErrorPath = (Directory)info.GetValue("ErrorPath", typeof(Directory));
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public new void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            base.GetObjectData(info, ctxt);
            info.AddValue("ErrorPath", ErrorPath);
        }
    }
}
