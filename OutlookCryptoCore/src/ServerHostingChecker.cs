/*
 * Checks the stored licence code with the licence service and sets AppInformation's IsPro and
 * Charge from the answer. The result is cached under a lock, so later calls in the process return
 * the same message without contacting the server unless force is true. Every real check first
 * resets the flags to free, and only the final success branch sets IsPro back to true.
 */
using System;
using System.ServiceModel;
using OutlookCryptoCore.Properties;

namespace OutlookCryptoCore
{
    /// <summary>
    /// 保存されたライセンスをライセンスサーバーで確認し、AppInformationを設定する
    /// </summary>
    public static class ServerHostingChecker
    {
        // バージョン情報(About画面と同じ)
        private const string Version = "2.00";

        private static readonly object lock_ = new object();
        private static bool isChecked_;
        private static string lastResult_;

        /// <summary>
        /// ライセンスを確認する(プロセスで一度だけ、forceの時は再確認)
        /// </summary>
        /// <returns>問題なし、またはライセンス未登録ならnull、それ以外は警告メッセージ</returns>
        public static string Check(bool force)
        {
            lock (lock_)
            {
                if (isChecked_ && !force)
                {
                    return lastResult_;
                }
                // Marked as checked before any network call, so a network failure is also cached
                // and returned until a forced recheck.
                isChecked_ = true;

                // サーバーの確認が取れるまではフリー版
                AppInformation.IsPro = false;
                AppInformation.IsTrial = false;
                AppInformation.Charge = 0;

                string licenseCode = CryptoSetting.Instance.LicenseCode;
                if (string.IsNullOrEmpty(licenseCode))
                {
                    lastResult_ = null;
                    return lastResult_;
                }

                ServiceReference.SystemInformation info;
                // Declared outside the try so the catch can abort a channel that was opened; it
                // stays null if GetChannel itself throws.
                IClientChannel channel = null;
                try
                {
                    var service = ChannelFactory.GetChannel();
                    channel = (IClientChannel)service;
                    info = service.GetSystemInformation(licenseCode, Version);
                    channel.Close();
                }
                catch (Exception)
                {
                    channel?.Abort();
                    lastResult_ = Resources.Network_MessageBoxErrorBodyNetworkError;
                    return lastResult_;
                }

                // Charge is copied even when a later branch refuses Pro.
                AppInformation.Charge = info.Charge;
                if (info.IsReActivation)
                {
                    lastResult_ = Resources.SystemChecker_MessageBoxBodyMustReactivation;
                }
                else if (info.IsMustUpdate)
                {
                    lastResult_ = Resources.SystemChecker_MessageBoxBodyMustSoftwearUpdate;
                }
                else if (!(CryptoSetting.Instance.LicenseLastDate > DateTime.Now))
                {
                    lastResult_ = Resources.SoftwareChecker_MessageBoxBodyLicenseOverLimit;
                }
                else
                {
                    AppInformation.IsPro = true;
                    lastResult_ = null;
                }
                return lastResult_;
            }
        }
    }
}
