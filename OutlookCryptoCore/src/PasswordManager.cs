/*
 * Checks the password settings chosen for sending and receiving against the free-edition limits,
 * and turns a password type code plus its argument into the actual compression password. The check
 * methods return null when the setting is allowed and a resource message otherwise, so callers
 * show any non-null result. For type "3" the password comes from a cryptographic random generator
 * and differs on every call.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using OutlookCryptoCore.Properties;

namespace OutlookCryptoCore
{
    /// <summary>
    /// パスワード種別: "1" 固定, "2" 固定文字+当日(yyyyMMdd), "3" ランダム(別メールで送信), "99" なし
    /// </summary>
    public static class PasswordManager
    {
        private const string RandomChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        private const int RandomLength = 10;

        /// <summary>
        /// 送信パスワードの確認
        /// </summary>
        /// <returns>問題なければnull、それ以外はメッセージ</returns>
        public static string CheckSendPassword(bool isPro, string type, string password)
        {
            // Type "3", "99" and any other code pass without checks here; only the fixed and
            // date-based types are limited for the free edition, and the fixed type also needs a
            // non-empty password.
            switch (type)
            {
                case "1":
                    if (!isPro) return Resources.PasswordManager_MessageBoxBodySendFixedPasswordFreeLimit;
                    if (string.IsNullOrEmpty(password)) return Resources.PasswordManager_MessageBoxBodySendFixedPassword;
                    break;
                case "2":
                    if (!isPro) return Resources.PasswordManager_MessageBoxBodySendDayPasswordFreeLimit;
                    break;
            }
            return null;
        }

        /// <summary>
        /// 受信パスワードの確認
        /// </summary>
        /// <param name="isSetting">ルールの設定時(true)か、解凍時(false)か。どちらもフリー版の制限は同じ</param>
        /// <param name="passwords">設定されたパスワード、または解凍時の候補</param>
        /// <returns>問題なければnull、それ以外はメッセージ</returns>
        public static string CheckRecivePassword(bool isSetting, bool isPro, string type, string[] passwords)
        {
            // The edition check comes first, so a Pro user passes every type, and isSetting is not
            // consulted at all.
            if (isPro) return null;
            switch (type)
            {
                case "1":
                    return Resources.PasswordManager_MessageBoxBodyReceiveFixedPasswordFreeLimit;
                case "2":
                    return Resources.PasswordManager_MessageBoxBodyReceiveDayPasswordFreeLimit;
                case "3":
                    // フリー版はパスワード通知メールの目印だけで読む(ルール独自の文字は不可)
                    if (passwords != null && passwords.Length > 0 && !string.IsNullOrEmpty(passwords[0]))
                        return Resources.PasswordManager_MessageBoxBodyReceivePasswordFromMailFreeLimit;
                    break;
            }
            return null;
        }

        /// <summary>
        /// 圧縮に使うパスワード
        /// </summary>
        /// <returns>"1" arg, "2" arg+当日, "3" ランダム, それ以外はnull(パスワードなし)</returns>
        public static string GetRealCompressPassword(string type, string arg)
        {
            switch (type)
            {
                case "1":
                    return arg;
                case "2":
                    // The suffix is eight digits of today's local date from DateTime.Now, so a
                    // password built just before midnight differs from one built just after.
                    return arg + DateTime.Now.ToString("yyyyMMdd");
                case "3":
                    return CreateRandomPassword();
            }
            return null;
        }

        private static string CreateRandomPassword()
        {
            var sb = new StringBuilder(RandomLength);
            var buffer = new byte[1];
            // 偏りが出ないよう、文字数の倍数未満の値だけ使う
            int limit = 256 - (256 % RandomChars.Length);
            using (var rng = new RNGCryptoServiceProvider())
            {
                // A rejected byte appends nothing, so the loop keeps drawing until exactly
                // RandomLength (10) characters are kept.
                while (sb.Length < RandomLength)
                {
                    rng.GetBytes(buffer);
                    if (buffer[0] < limit)
                    {
                        sb.Append(RandomChars[buffer[0] % RandomChars.Length]);
                    }
                }
            }
            return sb.ToString();
        }
    }
}
