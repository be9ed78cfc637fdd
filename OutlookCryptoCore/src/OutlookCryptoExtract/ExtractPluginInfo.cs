/*
 * Holds where an extraction plugin lives, a DLL path and a class name, and loads that assembly to
 * create the plugin.
 */
using System.Reflection;

namespace OutlookCryptoExtract
{
    /// <summary>
    /// プラグインの場所(CryptoSettingにXMLで保存される)
    /// </summary>
    public class ExtractPluginInfo
    {
        // DLLのパス
        public string Location { get; set; }
        // 実装クラスの完全名
        public string ClassName { get; set; }

        public IExtractPlugin GetInstance()
        {
            // Each call loads from Location and creates a new instance; the cast throws if the
            // created object does not implement IExtractPlugin.
            return (IExtractPlugin)Assembly.LoadFrom(Location).CreateInstance(ClassName);
        }
    }
}
