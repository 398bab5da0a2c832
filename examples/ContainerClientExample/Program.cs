/*
 * Calls ContainerApi directly with the address, user and password taken from the arguments. The
 * file's extension serves as the container format of both listings, which run before and after the
 * file is stored.
 */
using System;
using System.IO;
using Gartenia.Api.FileExchange.Client.Api;
using Gartenia.Api.FileExchange.Client.Client;

namespace Examples
{
    /// <summary>
    /// Usage: ContainerClientExample &lt;apiUrl&gt; &lt;user&gt; &lt;password&gt; &lt;companyIdent&gt; &lt;file&gt;
    /// Lists the company's containers, stores the file for that company and lists again.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            var api = new ContainerApi(new Configuration { BasePath = args[0], Username = args[1], Password = args[2] });
            var companyIdent = args[3];
            // For report.ddd this gives ddd; a file without an extension gives an empty format.
            var format = Path.GetExtension(args[4]).TrimStart('.');

            List(api, companyIdent, format);
            Console.WriteLine("Stored: " + api.StoreContainer("2", File.ReadAllBytes(args[4]), companyIdent, Path.GetFileName(args[4])));
            List(api, companyIdent, format);
        }

        static void List(ContainerApi api, string companyIdent, string format)
        {
            // Format is passed by name, so any other optional parameters of the call keep their
            // defaults.
            var containerSet = api.GetCompaniesContainer(companyIdent, format: format);
            Console.WriteLine($"{containerSet.Containers.Count} {format} container(s) of {companyIdent}:");
            foreach (var container in containerSet.Containers)
            {
                Console.WriteLine($"  {container.FileName} ({container.Content.Length} bytes)");
            }
        }
    }
}
