// Stand-in for Microsoft.Office.Interop.Outlook NameSpace, Folder and Items: the in-memory mailbox.
// As in Outlook, each read of Folder.Items gives a new Items object, and Items.Sort orders only that object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public class NameSpace
    {
        private readonly Dictionary<OlDefaultFolders, Folder> folders = new Dictionary<OlDefaultFolders, Folder>();

        internal NameSpace(Application application)
        {
            Application = application;
            folders[OlDefaultFolders.olFolderInbox] = new Folder("Inbox");
            folders[OlDefaultFolders.olFolderDrafts] = new Folder("Drafts");
            folders[OlDefaultFolders.olFolderSentMail] = new Folder("Sent Items");
            CurrentUser = new Recipient(application.DefaultAccount.SmtpAddress, (int)OlMailRecipientType.olOriginator);
        }

        public Application Application { get; }

        public NameSpace Session { get { return this; } }

        /// <summary>The user (Address = the user's own address).</summary>
        public Recipient CurrentUser { get; }

        public Folder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            return folders[FolderType];
        }

        /// <summary>The item with this EntryID in any folder; throws like Outlook when there is none.</summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore = null)
        {
            foreach (Folder folder in folders.Values)
            {
                foreach (MailItem item in folder.Items)
                {
                    if (item.EntryID == EntryIDItem) { return item; }
                }
            }
            throw new COMException("The operation failed. An object could not be found.");
        }
    }

    public class Folder
    {
        internal Folder(string name)
        {
            Name = name;
        }

        private readonly List<MailItem> list = new List<MailItem>();

        public string Name { get; }

        public Items Items { get { return new Items(list); } }
    }

    public class Items : IEnumerable
    {
        private readonly List<MailItem> list;
        private bool sorted;
        private bool descending;

        internal Items(List<MailItem> list)
        {
            this.list = list;
        }

        public int Count { get { return list.Count; } }

        /// <summary>1-based, in the order of the last Sort.</summary>
        public object this[int Index] { get { return View()[Index - 1]; } }

        /// <summary>Only "ReceivedTime" (or "[ReceivedTime]") can be sorted on.</summary>
        public void Sort(string Property, bool Descending = false)
        {
            if (Property != "ReceivedTime" && Property != "[ReceivedTime]") { throw new COMException("Cannot sort by " + Property); }
            sorted = true;
            descending = Descending;
        }

        public IEnumerator GetEnumerator()
        {
            return View().GetEnumerator();
        }

        internal void Add(MailItem item)
        {
            list.Add(item);
        }

        internal void Remove(MailItem item)
        {
            list.Remove(item);
        }

        private List<MailItem> View()
        {
            if (!sorted) { return new List<MailItem>(list); }
            return descending
                ? list.OrderByDescending(m => m.ReceivedTime).ToList()
                : list.OrderBy(m => m.ReceivedTime).ToList();
        }
    }
}
