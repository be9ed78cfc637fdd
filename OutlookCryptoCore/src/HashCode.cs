/*
 * Returns the MD5 hash of a string's UTF-8 bytes as 32 lowercase hex digits with the dashes
 * removed. AppFolder uses it to name per-mail cache folders.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace OutlookCryptoCore
{
    public static class HashCode
    {
        public static string GetMD5(string id)
        {
            byte[] bs;
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(id);
                bs = md5.ComputeHash(bytes);
                md5.Clear();
            }

            return BitConverter.ToString(bs).ToLower().Replace("-", "");
        }
    }
}
