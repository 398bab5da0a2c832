/*
 * Holds a single constant string that other code can use as the service name.
 */
namespace Gartenia.Tools.TachoSync
{
    public class ServiceName
    {
        public const string Value = "Webfleet-TachoSync";
    }
}
