/*
 * Creates a folder, with any missing parent folders, only when it does not exist yet.
 */
using System.IO;

namespace BelriLin.Utility
{
    public static class FileUtil
    {
        public static void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
