// Stand-in for Microsoft.Office.Interop.Outlook Recipients, Recipient, AddressEntry and ExchangeUser.
// Every address here is a plain SMTP address (no Exchange), so GetExchangeUser() gives null.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public class Recipients : IEnumerable
    {
        internal readonly List<Recipient> list = new List<Recipient>();

        public int Count { get { return list.Count; } }

        /// <summary>1-based.</summary>
        public Recipient this[int Index] { get { return list[Index - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return new List<Recipient>(list).GetEnumerator();
        }
    }

    public class Recipient
    {
        internal Recipient(string address, int type)
        {
            // Name is always the address here; in Outlook, Name is the recipient's display name,
            // which can differ from its address.
            Name = address;
            Address = address;
            Type = type;
            AddressEntry = new AddressEntry(address);
        }

        public string Name { get; }
        public string Address { get; }
        /// <summary>An OlMailRecipientType value.</summary>
        public int Type { get; set; }
        public AddressEntry AddressEntry { get; }
    }

    public class AddressEntry
    {
        internal AddressEntry(string address)
        {
            Name = address;
            Address = address;
        }

        public string Name { get; }
        public string Address { get; }
        public string Type { get { return "SMTP"; } }
        public OlAddressEntryUserType AddressEntryUserType { get { return OlAddressEntryUserType.olSmtpAddressEntry; } }

        public ExchangeUser GetExchangeUser()
        {
            return null;
        }
    }

    public class ExchangeUser
    {
        public string Name { get; }
        public string PrimarySmtpAddress { get; }
    }
}
