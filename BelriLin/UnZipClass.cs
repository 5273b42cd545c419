/*
 * Extracts each entry of a zip archive into the folder that holds the archive, keeping the
 * entries' relative paths.
 */
using System.IO;
using System.IO.Compression;

namespace BelriLin
{
    public class UnZipClass
    {
        /// <summary>
        /// 解压到压缩包所在的目录
        /// </summary>
        public static void UnZipFiles(string zipPath, bool overwrite)
        {
            string dir = Path.GetDirectoryName(zipPath);
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string file = Path.Combine(dir, entry.FullName);
                    // A folder is made for each entry; entries with an empty Name are folder
                    // entries and are not extracted, and without overwrite existing files are
                    // kept.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    if (entry.Name.Length > 0 && (overwrite || !File.Exists(file)))
                    {
                        entry.ExtractToFile(file, overwrite);
                    }
                }
            }
        }
    }
}
