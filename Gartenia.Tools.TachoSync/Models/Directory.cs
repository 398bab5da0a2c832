using System;

namespace Gartenia.Tools.TachoSync.Models
{
    /// <summary>
    /// A folder an account downloads into or uploads from; a null path means none is set.
    /// </summary>
    [Serializable]
    public class Directory
    {
        public string Path { get; }

        public Directory(string path)
        {
            Path = path;
        }
    }
}
