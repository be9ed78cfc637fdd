/*
 * Deep-copies an object by serializing it into memory with BinaryFormatter and reading it back. T
 * and every object it references must be marked serializable, otherwise Serialize throws.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace OutlookCryptoCore
{
    public static class DeepCopy
    {
        /// <summary>
        /// シリアル化を使用したディープコピーメソッド
        /// </summary>
        /// <typeparam name="T">コピーする型</typeparam>
        /// <param name="target">コピー対象インスタンス</param>
        /// <returns>コピーされたインスタンス</returns>
        public static T Clone<T>(T target)
        {
            T copyInstance;
            BinaryFormatter recFormatter = new BinaryFormatter();
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                //指定したオブジェクトをシリアル化して MemoryStream に格納
                recFormatter.Serialize(memoryStream, target);
                //MemoryStreamの位置を先頭にする
                memoryStream.Position = 0;
                //Deserializeメソッドを使ってクローンを作る
                copyInstance = (T)recFormatter.Deserialize(memoryStream);
            }
            finally
            {
                // The stream is closed in finally even when either step throws, and the exception
                // still reaches the caller.
                memoryStream.Close();
            }

            return copyInstance;
            
        }
    }
}
