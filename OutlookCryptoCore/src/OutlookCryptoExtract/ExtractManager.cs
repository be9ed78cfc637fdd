using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using OutlookCryptoCore;

namespace OutlookCryptoExtract
{
    public static class ExtractManager
    {
        public static string GetPlugInPath()
        {
            // GetRoot's result is joined with no separator, so it must end with one.
            return AppFolder.GetRoot() + "PlugIn";
        }

        /// <summary>
        /// フォルダ内のDLLからIExtractPluginを実装する公開クラスを探す
        /// </summary>
        public static List<ExtractPluginInfo> FindWellKnownExtract(string path, bool subFolders)
        {
            var result = new List<ExtractPluginInfo>();
            // A missing folder gives an empty list, not an exception.
            if (!Directory.Exists(path))
            {
                return result;
            }

            var option = subFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string file in Directory.GetFiles(path, "*.dll", option))
            {
                Type[] types;
                try
                {
                    // Each DLL is loaded into the process and stays loaded, even when it holds no
                    // plugin.
                    types = Assembly.LoadFrom(file).GetExportedTypes();
                }
                catch (Exception)
                {
                    // 読めないDLLは飛ばす
                    continue;
                }
                foreach (Type type in types)
                {
                    // Only concrete public classes qualify, since GetInstance creates them by
                    // name; one DLL can give several entries.
                    if (type.IsClass && !type.IsAbstract && typeof(IExtractPlugin).IsAssignableFrom(type))
                    {
                        result.Add(new ExtractPluginInfo() { Location = file, ClassName = type.FullName });
                    }
                }
            }
            return result;
        }
    }
}
