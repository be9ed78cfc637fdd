/*
 * Collects COM objects so they can be released together. Add registers an object and hands it back
 * for inline use, and Dispose releases each registered object and then empties the set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OutlookCryptoCore
{
    public sealed class ComReleaser : IDisposable
    {
        public T Add<T>(T obj)
            where T : class
        {
            // Objects that are not COM are returned unchanged and never tracked. The HashSet means
            // a COM object added twice is released only once.
            if (Marshal.IsComObject(obj))
            {
                comList_.Add(obj);
            }
            return obj;
        }

        public static void Release(object obj)
        {
            if (obj != null && Marshal.IsComObject(obj))
            {
                Marshal.ReleaseComObject(obj);
            }
        }

        public void Dispose()
        {
            foreach (var com in comList_)
            {
                // A failed release is written to the console, and the loop moves on to the
                // remaining objects.
                try
                {
                    Marshal.ReleaseComObject(com);
                }
                catch (Exception ex)
                {
                    System.Console.Write(ex.Message);
                }
                
            }
            comList_.Clear();
        }

        private HashSet<object> comList_ = new HashSet<object>();
    }
}
