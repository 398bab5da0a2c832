/*
 * Holds the settings that every kind of account shares: its credentials, a map of companies and a
 * fallback company ident. The class does not implement ISerializable itself. The subclasses do,
 * and their serialization constructors and GetObjectData call the protected members here to read
 * and write these three entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Api.FileExchange.Client.Client;
using Gartenia.Tools.TachoSync.Communication;

namespace Gartenia.Tools.TachoSync.Models
{
    [Serializable]
    public class AccountSettings
    {
        internal string Name
            => Credentials?.Username;

        public Credentials Credentials { get; }
        public Dictionary<string, string> Companies { get; set; }
        public string FallbackCompanyIdent { get; set; }

        public AccountSettings(Credentials credentials)
        {
            Credentials = credentials;
            // Starts empty so callers can add companies without a null check; loading instead
            // takes whatever dictionary was saved.
            Companies = new Dictionary<string, string>();
        }

        /// <summary>
        /// The entry names read here must match the ones GetObjectData writes.
        /// </summary>
        protected AccountSettings(SerializationInfo info, StreamingContext context)
        {
            Credentials = (Credentials) info.GetValue("Credentials", typeof(Credentials));
            FallbackCompanyIdent = (string) info.GetValue("FallbackCompanyIdent", typeof(string));
            Companies = (Dictionary<string, string>) info.GetValue("Companies", typeof(Dictionary<string, string>));
        }

        protected void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Credentials", Credentials);
            info.AddValue("FallbackCompanyIdent", FallbackCompanyIdent);
            info.AddValue("Companies", Companies);
        }
    }
}
