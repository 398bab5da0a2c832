/*
 * Encrypts and decrypts strings with the Windows data protection API in machine scope, using fixed
 * entropy that Encode and Decode must share. Any account on the same machine can decode the data,
 * while data copied to another machine fails to decode with an exception. Null input is encrypted
 * as an empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace Gartenia.Tools.TachoSync.Serialization
{
    static class Cryptography
    {
        static readonly byte[] Entropy = Encoding.UTF8.GetBytes("REPLACE_WITH_ENTROPY");

        internal static byte[] Encode(string input)
            => ProtectedData.Protect(
                userData: Encoding.UTF8.GetBytes(input ?? string.Empty),
                optionalEntropy: Entropy,
                scope: DataProtectionScope.LocalMachine);

        internal static string Decode(byte[] data)
            => Encoding.UTF8.GetString(ProtectedData.Unprotect(
                    encryptedData: data,
                    optionalEntropy: Entropy,
                    scope: DataProtectionScope.LocalMachine));

    }
}
