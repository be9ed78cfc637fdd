// Stand-in for Microsoft.Office.Interop.Outlook Explorer, Selection and AttachmentSelection.
// The host sets what is shown with CurrentFolder, ClearSelection() and AddToSelection(item), as in Outlook;
// for the attachment context menu it builds an AttachmentSelection whose Parent is the open MailItem.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public class Explorer
    {
        private readonly NameSpace session;
        private readonly List<object> selected = new List<object>();
        private Folder currentFolder;

        internal Explorer(NameSpace session)
        {
            this.session = session;
            currentFolder = session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
        }

        /// <summary>Setting it clears the selection.</summary>
        public Folder CurrentFolder
        {
            get { return currentFolder; }
            set { currentFolder = value; selected.Clear(); }
        }

        /// <summary>A new Selection over the items selected now.</summary>
        public Selection Selection { get { return new Selection(this, session, selected); } }

        public void AddToSelection(object Item)
        {
            if (!selected.Contains(Item)) { selected.Add(Item); }
        }

        public void ClearSelection()
        {
            selected.Clear();
        }
    }

    public class Selection : IEnumerable
    {
        private readonly List<object> items;

        internal Selection(Explorer parent, NameSpace session, IEnumerable<object> items)
        {
            Parent = parent;
            Session = session;
            this.items = new List<object>(items);
        }

        public object Parent { get; }
        public NameSpace Session { get; }
        public int Count { get { return items.Count; } }

        /// <summary>1-based.</summary>
        public object this[int Index] { get { return items[Index - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class AttachmentSelection : IEnumerable
    {
        private readonly List<Attachment> items;

        /// <summary>The attachments selected in the reading pane of <paramref name="parent"/>.</summary>
        public AttachmentSelection(MailItem parent, IEnumerable<Attachment> selected)
        {
            Parent = parent;
            Session = parent.Application.Session;
            items = new List<Attachment>(selected);
        }

        public object Parent { get; }
        public NameSpace Session { get; }
        public int Count { get { return items.Count; } }

        /// <summary>1-based.</summary>
        public Attachment this[int Index] { get { return items[Index - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
