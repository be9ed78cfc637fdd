/*
 * Static helpers for the attachment workflow: they open the attachment window, read an XML
 * description of a large file (send type, folder path and script text for Windows and Mac), create
 * and remove temporary folders under the user's temp path, and write the two script texts as files
 * next to an archive. CreateTmpFolder and CleanTmpFolder share the "OutlookCryptoTmp" prefix, so
 * cleanup reaches every folder the former made, and also any other temp folder whose name begins
 * the same way.
 */
using Microsoft.Win32;
using OutlookCryptoCore;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace OutlookCrypto
{
    public static class AttachFileProvider
    {
        public static Form CreateWindow()
        {
            return FormAttachFile2.CreateWindow();
        }

        public static BigFileInfo GetBigFileInfo(string filePath)
        {
            var serializer = new XmlSerializer(typeof(BigFileInfo));

            using (var reader = new XmlTextReader(filePath))
            {
                // Prohibiting DTDs makes a document with a DOCTYPE raise an exception instead of
                // being processed; errors from reading or deserializing reach the caller.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                return (BigFileInfo)serializer.Deserialize(reader);
            }
        }

        public static DirectoryInfo CreateTmpFolder()
        {
            // The name carries local time to the second, so two calls in the same second get the
            // same path, and CreateDirectory then returns the existing folder rather than failing.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"OutlookCryptoTmp{DateTime.Now.ToString("yyyyMMddHHmmss")}"));
        }

        public static void CleanTmpFolder()
        {
            var dirs = Directory.GetDirectories(Path.GetTempPath(), "OutlookCryptoTmp*");

            foreach (var dir in dirs)
            {
                Deleter.DeleteDirectory(dir);
            }
        }


        /// <summary>
        /// Shape read by GetBigFileInfo; XmlSerializer maps each public property to an XML element
        /// of the same name.
        /// </summary>
        [Serializable]
        public sealed class BigFileInfo
        {
            public int SendType { get; set; }

            public string FolderPath { get; set; }

            public string OSWindowsScript { get; set; }

            public string OSMacScript { get; set; }
        }

        /// <summary>
        /// Each out path stays null when its script is null; an existing file at either path is
        /// overwritten.
        /// </summary>
        public static void SaveScript(string zipFilePath, string winScript, string macScript, out string winScriptFile, out string macScriptFile)
        {
            winScriptFile = null;
            macScriptFile = null;

            if (winScript != null)
            {
                // Both script files are written beside the archive, in its folder.
                winScriptFile = Path.Combine(Path.GetDirectoryName(zipFilePath), "@@Windows.txt");
                // Encoding.UTF8 writes a byte order mark; the chcp 65001 lines set the console
                // code page to UTF-8 before the script text.
                using (StreamWriter f = new StreamWriter(winScriptFile, false, Encoding.UTF8))
                {
                    f.WriteLine("chcp 65001");
                    f.WriteLine("chcp 65001");
                    f.Write(winScript);
                }
            }

            if (macScript != null)
            {
                macScriptFile = Path.Combine(Path.GetDirectoryName(zipFilePath), "@@Mac.txt");
                // UTF8Encoding(false) writes no byte order mark, unlike the Windows file.
                using (StreamWriter f = new StreamWriter(macScriptFile, false, new UTF8Encoding(false)))
                {
                    f.Write(macScript);
                }
            }

        }

    }
}
