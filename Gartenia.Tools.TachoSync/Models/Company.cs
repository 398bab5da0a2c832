/*
 * Pairs a company ident with a token; only code in this assembly can create one, and neither value
 * can be changed from outside the class.
 */
namespace Gartenia.Tools.TachoSync.Models
{
    public class Company
    {
        public string Ident { get; private set; }
        public string Token { get; private set; }

        internal Company(string ident, string token)
        {
            Ident = ident;
            Token = token;
        }
    }
}
