/*
 * Builds paths under the current user's roaming application-data folder. The root path ends in a
 * backslash, but the send-cache path does not.
 */
using System;

namespace OutlookCryptoCore
{
    public static class AppFolder
    {
        public static string GetRoot()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\OutlookCrypto\";
        }

        public static string GetReceiveFileCache(string mailId)
        {
            // Each mail gets its own receive-cache folder, named by the MD5 hex of its id. This
            // keeps the folder name a fixed-length string of path-safe characters, whatever the id
            // contains.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\OutlookCrypto\ReceiveFileCache\" + HashCode.GetMD5(mailId);
        }

        public static string GetSendFileCache()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\OutlookCrypto\SendFileCache";
        }
    }

}
