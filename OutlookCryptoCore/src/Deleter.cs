/*
 * Deletes files and directory trees on a best-effort basis, clearing read-only attributes first so
 * they do not block deletion. Every exception is swallowed, so callers get no signal of whether
 * anything was actually removed.
 */
using System.IO;

namespace OutlookCryptoCore
{
    public static class Deleter
    {
        public static void DeleteFile(string stFilePath)
        {
            try
            {
                FileInfo delFile = new FileInfo(stFilePath);
                if (delFile.Exists)
                {
                    // Setting Normal replaces all attributes, so a read-only file also loses flags
                    // such as hidden just before it is deleted.
                    if ((delFile.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        delFile.Attributes = FileAttributes.Normal;
                    delFile.Delete();
                }
            }
            catch
            { }
        }

        public static void DeleteDirectory(string dir)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                // The whole tree is made writable first so that the recursive Delete can remove
                // every entry. A missing directory throws when its attributes are read, and that
                // exception is swallowed like the rest.
                RemoveReadonlyAttribute(dirInfo);
                dirInfo.Delete(true);
            }
            catch
            { }
        }

        /// <summary>
        /// DirectoryInfoオブジェクトが参照するディレクトリ以下の
        /// ファイルとディレクトリの「読み取り専用」を解除する
        /// </summary>
        /// <param name="dirInfo">対象のDirectoryInfo</param>
        private static void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            //ルートディレクトリの読み取り専用属性を解除 
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) ==
                FileAttributes.ReadOnly)
            {
                dirInfo.Attributes = FileAttributes.Normal;
            }
            //ディレクトリ内のすべてのファイルの読み取り専用属性を解除 
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly)
                    == FileAttributes.ReadOnly)
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }
            //再帰を使用して、サブディレクトリ内のファイルとディレクトリの
            //読み取り専用属性を解除 
            foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories())
            {
                // The walk is depth-first. The first exception stops it, and DeleteDirectory then
                // swallows that exception.
                RemoveReadonlyAttribute(subDirInfo);
            }

        }

    }
}
