using System;
using System.Text;

namespace OutlookCryptoCore
{
    public static class HexString
    {
        public static string ToHexString(string text)
        {
            // Uppercase hex of the UTF-8 bytes, two digits per byte: "A" gives "41".
            return BitConverter.ToString(Encoding.UTF8.GetBytes(text)).Replace("-", "");
        }

        public static string FromHexString(string hex)
        {
            // An odd trailing digit is dropped.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
