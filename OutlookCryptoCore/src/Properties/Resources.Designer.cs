namespace OutlookCryptoCore.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OutlookCryptoCore.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string FileExtract_NoMethod {
            get {
                return ResourceManager.GetString("FileExtract_NoMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ICON32 に類似した System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon ICON32 {
            get {
                object obj = ResourceManager.GetObject("ICON32", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   ICON64 に類似した System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon ICON64 {
            get {
                object obj = ResourceManager.GetObject("ICON64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string Network_MessageBoxErrorBodyErrorContinue {
            get {
                return ResourceManager.GetString("Network_MessageBoxErrorBodyErrorContinue", resourceCulture);
            }
        }
        
        public static string Network_MessageBoxErrorBodyNetworkError {
            get {
                return ResourceManager.GetString("Network_MessageBoxErrorBodyNetworkError", resourceCulture);
            }
        }
        
        public static string PasswordManager_MessageBoxBodyReceiveDayPasswordFreeLimit {
            get {
                return ResourceManager.GetString("PasswordManager_MessageBoxBodyReceiveDayPasswordFreeLimit", resourceCulture);
            }
        }
        
        public static string PasswordManager_MessageBoxBodyReceiveFixedPasswordFreeLimit {
            get {
                return ResourceManager.GetString("PasswordManager_MessageBoxBodyReceiveFixedPasswordFreeLimit", resourceCulture);
            }
        }
        
        public static string PasswordManager_MessageBoxBodyReceivePasswordFromMailFreeLimit {
            get {
                return ResourceManager.GetString("PasswordManager_MessageBoxBodyReceivePasswordFromMailFreeLimit", resourceCulture);
            }
        }
        
        public static string PasswordManager_MessageBoxBodySendDayPasswordFreeLimit {
            get {
                return ResourceManager.GetString("PasswordManager_MessageBoxBodySendDayPasswordFreeLimit", resourceCulture);
            }
        }
        
        public static string PasswordManager_MessageBoxBodySendFixedPassword {
            get {
                return ResourceManager.GetString("PasswordManager_MessageBoxBodySendFixedPassword", resourceCulture);
            }
        }
        
        public static string PasswordManager_MessageBoxBodySendFixedPasswordFreeLimit {
            get {
                return ResourceManager.GetString("PasswordManager_MessageBoxBodySendFixedPasswordFreeLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PNG48 に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap PNG48 {
            get {
                object obj = ResourceManager.GetObject("PNG48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ServerHostingChecker_LicenseError {
            get {
                return ResourceManager.GetString("ServerHostingChecker_LicenseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Setting に類似した System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon Setting {
            get {
                object obj = ResourceManager.GetObject("Setting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string SoftwareChecker_MessageBoxBodyLicenseOverLimit {
            get {
                return ResourceManager.GetString("SoftwareChecker_MessageBoxBodyLicenseOverLimit", resourceCulture);
            }
        }
        
        public static string SoftwareChecker_MessageBoxBodyUpdateSoftwearConfirm {
            get {
                return ResourceManager.GetString("SoftwareChecker_MessageBoxBodyUpdateSoftwearConfirm", resourceCulture);
            }
        }
        
        public static string SystemChecker_MessageBoxBodyMustReactivation {
            get {
                return ResourceManager.GetString("SystemChecker_MessageBoxBodyMustReactivation", resourceCulture);
            }
        }
        
        public static string SystemChecker_MessageBoxBodyMustSoftwearUpdate {
            get {
                return ResourceManager.GetString("SystemChecker_MessageBoxBodyMustSoftwearUpdate", resourceCulture);
            }
        }
    }
}
