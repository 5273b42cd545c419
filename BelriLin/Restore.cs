/*
 * Moves contacts and messages between this machine and a phone over HTTP by joining the phone's
 * base address with fixed endpoint paths. Exports download into a folder under a fixed file name.
 * Imports upload a given file and count only the reply "1" as success.
 */
using BelriLin.Utility;

namespace BelriLin
{
    public class Restore
    { 
        /// <summary>
        /// Each path starts with a slash and is appended as is, so PhoneAddress must hold scheme
        /// and host with no trailing slash.
        /// </summary>
        private static string ContactsExportAddress = "/contacts/export?type=all";
        private static string ContactsImportAddress = "/contacts/import";

        private static string MessagesExportAddress = "/messages/export?type=all";
        private static string MessagesImportAddress = "/messages/import";


        /// <summary>
        /// 导出手机里的联系人
        /// </summary>
        /// <param name="PhoneAddress">手机IP</param>
        /// <param name="FilePath">导出的文件保存位置</param>
        /// <returns>是否成功</returns>
        public static bool ContactsExport(string PhoneAddress, string FilePath)
        {
            // Here FilePath is a folder: a fixed name ending in .vcf is joined with a backslash,
            // so every export targets the same name there.
            if (BelriLinHelper.DownFile(PhoneAddress + ContactsExportAddress, FilePath + "\\安豆苗备份的联系人.vcf"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }




        /// <summary>
        /// 导入到手机里联系人
        /// </summary>
        /// <param name="PhoneAddress">手机IP</param>
        /// <param name="FilePath">导入的文件保存位置</param>
        /// <returns>是否成功</returns>
        public static bool ContactsImport(string PhoneAddress, string FilePath)
        {
            // Here FilePath names the file itself; any other reply, including an empty one, counts
            // as failure.
            if (BelriLinHelper.UploadFile(PhoneAddress + ContactsImportAddress, FilePath) == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 导出手机里的短信
        /// </summary>
        /// <param name="PhoneAddress">手机IP</param>
        /// <param name="FilePath">导出的文件保存位置</param>
        /// <returns>是否成功</returns>
        public static bool MessagesExport(string PhoneAddress, string FilePath)
        {
            // Same as the contacts export, but the fixed file name ends in .txt.
            if (BelriLinHelper.DownFile(PhoneAddress + MessagesExportAddress, FilePath + "\\安豆苗备份的短信.txt"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }




        /// <summary>
        /// 导入到手机里短信
        /// </summary>
        /// <param name="PhoneAddress">手机IP</param>
        /// <param name="FilePath">导入的文件保存位置</param>
        /// <returns>是否成功</returns>
        public static bool MessagesImport(string PhoneAddress, string FilePath)
        {
            if (BelriLinHelper.UploadFile(PhoneAddress + MessagesImportAddress, FilePath) == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }


    }
}
