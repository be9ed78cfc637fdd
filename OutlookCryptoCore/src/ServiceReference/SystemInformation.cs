namespace OutlookCryptoCore.ServiceReference
{
	using System.Runtime.Serialization;
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Runtime.Serialization.DataContractAttribute(Name="SystemInformation", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager")]
	public class SystemInformation : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
		
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private double ChargeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsMustUpdateField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsReActivationField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private double UploadMBPriceField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string VersionField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double Charge {
			get {
				return this.ChargeField;
			}
			set {
				if ((this.ChargeField.Equals(value) != true)) {
					this.ChargeField = value;
					this.RaisePropertyChanged("Charge");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsMustUpdate {
			get {
				return this.IsMustUpdateField;
			}
			set {
				if ((this.IsMustUpdateField.Equals(value) != true)) {
					this.IsMustUpdateField = value;
					this.RaisePropertyChanged("IsMustUpdate");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsReActivation {
			get {
				return this.IsReActivationField;
			}
			set {
				if ((this.IsReActivationField.Equals(value) != true)) {
					this.IsReActivationField = value;
					this.RaisePropertyChanged("IsReActivation");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double UploadMBPrice {
			get {
				return this.UploadMBPriceField;
			}
			set {
				if ((this.UploadMBPriceField.Equals(value) != true)) {
					this.UploadMBPriceField = value;
					this.RaisePropertyChanged("UploadMBPrice");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Version {
			get {
				return this.VersionField;
			}
			set {
				if ((object.ReferenceEquals(this.VersionField, value) != true)) {
					this.VersionField = value;
					this.RaisePropertyChanged("Version");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
