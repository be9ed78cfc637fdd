/*
 * Holds a list of per-contact settings records: name, e-mail address, send and receive passwords
 * with their types, received-file extension, and self-extract options with their plugin
 * information.
 */
using System;
using System.Collections.Generic;
using OutlookCryptoExtract;

namespace OutlookCryptoCore
{
	/// <summary>
	/// Inherits List, so records are added, found and enumerated with the standard list members.
	/// </summary>
	public class CryptoEntities : List<CryptoEntities.CryptoEntity>
	{
		public CryptoEntities()
		{
		}

		public class CryptoEntity
		{
			public String Name { get; set; }
			public String EMail { get; set; }
			public String SendPasswordType { get; set; }
			public String SendPassword { get; set; }
			public String ReceivePasswordType { get; set; }
			public String ReceivePassword { get; set; }
			public String ReceiveFileExtension { get; set; }
			public Boolean SelfExtractEnabled { get; set; }
			public String SelfExtractFileExtension { get; set; }

			public ExtractPluginInfo SelfExtract { get; set; }
		}
	}
}
