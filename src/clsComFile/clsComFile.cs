using System;
using System.IO;
using System.Linq;
using System.Text;

namespace clsComFile
{
    /// <summary>
    /// File and folder helpers: what a path names, whether a file is a program, random keys.
    /// </summary>
    public class main
    {
        public enum FileFolderType
        {
            File,
            Folder,
            Drive,
            Pattern,
            Error
        }

        public static string g_ExeFilter = "*.exe;*.com;*.scr;*.bat;*.cmd;*.msi";

        public bool IsExecutableExtension(string szFile)
        {
            string ext = Path.GetExtension(szFile);
            return ext.Length > 0 && g_ExeFilter.Split(';').Any(f => f.Substring(1).Equals(ext, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// A wildcard is a pattern; an existing file a file; an existing root a drive; another
        /// existing folder a folder; anything else an error.
        /// </summary>
        public FileFolderType IsFileOrFolder(string szPath)
        {
            if (string.IsNullOrEmpty(szPath))
            {
                return FileFolderType.Error;
            }
            if (szPath.IndexOfAny(new[] { '*', '?' }) >= 0)
            {
                return FileFolderType.Pattern;
            }
            if (File.Exists(szPath))
            {
                return FileFolderType.File;
            }
            if (Directory.Exists(szPath))
            {
                string root = Path.GetPathRoot(szPath);
                return root.Length > 0 && szPath.TrimEnd('\\', '/').Length <= root.TrimEnd('\\', '/').Length ? FileFolderType.Drive : FileFolderType.Folder;
            }
            return FileFolderType.Error;
        }

        public string RandomKeyString(int dwLength)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var random = new Random(Guid.NewGuid().GetHashCode());
            var sb = new StringBuilder(dwLength);
            for (int i = 0; i < dwLength; i++)
            {
                sb.Append(chars[random.Next(chars.Length)]);
            }
            return sb.ToString();
        }
    }
}
