// Stand-in for Microsoft.Office.Interop.Outlook Attachments, Attachment and PropertyAccessor.
// Add(path) copies the file's bytes at that moment, as Outlook does. An inline image carries its content id
// in PR_ATTACH_CONTENT_ID, read and written through PropertyAccessor as in Outlook.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> list = new List<Attachment>();

        public int Count { get { return list.Count; } }

        /// <summary>1-based.</summary>
        public Attachment this[int Index] { get { return list[Index - 1]; } }

        /// <summary>Source: the path of the file to attach; the other arguments are ignored.</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            string path = (string)Source;
            var attachment = new Attachment(path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1), File.ReadAllBytes(path));
            list.Add(attachment);
            return attachment;
        }

        /// <summary>1-based.</summary>
        public void Remove(int Index)
        {
            list.RemoveAt(Index - 1);
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Attachment>(list).GetEnumerator();
        }

        internal void CopyTo(Attachments other)
        {
            foreach (Attachment attachment in list)
            {
                other.list.Add(attachment.Copy());
            }
        }
    }

    public class Attachment
    {
        private readonly byte[] data;

        internal Attachment(string fileName, byte[] data)
        {
            FileName = fileName;
            this.data = data;
            PropertyAccessor = new PropertyAccessor();
        }

        public string FileName { get; }
        /// <summary>
        /// DisplayName always equals FileName here and cannot be set; in Outlook it is writable and
        /// may differ from the file name.
        /// </summary>
        public string DisplayName { get { return FileName; } }
        public int Size { get { return data.Length; } }
        public PropertyAccessor PropertyAccessor { get; }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, data);
        }

        internal Attachment Copy()
        {
            var copy = new Attachment(FileName, data);
            PropertyAccessor.CopyTo(copy.PropertyAccessor);
            return copy;
        }
    }

    public class PropertyAccessor
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal PropertyAccessor()
        {
        }

        /// <summary>Throws like Outlook when the property is not set.</summary>
        public object GetProperty(string SchemaName)
        {
            object value;
            if (properties.TryGetValue(SchemaName, out value)) { return value; }
            throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
        }

        public void SetProperty(string SchemaName, object Value)
        {
            properties[SchemaName] = Value;
        }

        internal void CopyTo(PropertyAccessor other)
        {
            foreach (var pair in properties)
            {
                other.properties[pair.Key] = pair.Value;
            }
        }
    }
}
