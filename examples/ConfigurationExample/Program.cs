/*
 * Reads six positional arguments without checking their count, so fewer than six ends in an
 * IndexOutOfRangeException before anything is saved. The one ProxySettings object is used for the
 * token request, the credentials and the saved settings, so all three refer to the same instance.
 */
using System;
using System.Collections.Generic;
using Gartenia.Tools.TachoSync.Models;

namespace Examples
{
    /// <summary>
    /// Usage: ConfigurationExample &lt;user&gt; &lt;password&gt; &lt;companyIdent&gt; &lt;downloadFolder&gt; &lt;uploadFolder&gt; &lt;fallbackCompanyIdent&gt;
    /// Signs in and saves a configuration with that one account, as a configuration program would.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            var proxySettings = new ProxySettings();
            var credentials = new Credentials
            {
                Username = args[0],
                Password = args[1],
                Token = Credentials.GetAuthToken(args[0], args[1], proxySettings),
                ProxySettings = proxySettings
            };
            // These lines only report on the sign-in and the validity checks; the settings are
            // saved whatever they print.
            Console.WriteLine("Signed in: " + (credentials.Token.AccessToken != null));
            Console.WriteLine("Credentials valid: " + credentials.IsValid);
            Console.WriteLine("Proxy valid: " + proxySettings.IsValid());

            var account = new TachoSyncAccountSettings(credentials, new Directory(args[3]), new List<Directory> { new Directory(args[4]) })
            {
                FallbackCompanyIdent = args[5]
            };
            // The company ident is given as both arguments of Companies.Add.
            account.Companies.Add(args[2], args[2]);
            new Settings { ProxySettings = proxySettings, AccountSettings = new List<TachoSyncAccountSettings> { account } }.Save();
            Console.WriteLine("Saved: " + System.IO.Path.GetFullPath(Settings.DataPath));
        }
    }
}
