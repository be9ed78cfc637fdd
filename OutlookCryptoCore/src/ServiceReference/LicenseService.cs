namespace OutlookCryptoCore.ServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetActivationResult", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager")]
    public enum GetActivationResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OkNormal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OkUpdate = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TooManyActivation = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoRegistration = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OverExpirationDate = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference.ILicenseService")]
    public interface ILicenseService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoActivation", ReplyAction="http://tempuri.org/ILicenseService/DoActivationResponse")]
        OutlookCryptoCore.ServiceReference.GetActivationResult DoActivation(string licenseCode, string macAddress, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoActivation", ReplyAction="http://tempuri.org/ILicenseService/DoActivationResponse")]
        System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.GetActivationResult> DoActivationAsync(string licenseCode, string macAddress, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/CheckVaersion", ReplyAction="http://tempuri.org/ILicenseService/CheckVaersionResponse")]
        bool CheckVaersion(string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/CheckVaersion", ReplyAction="http://tempuri.org/ILicenseService/CheckVaersionResponse")]
        System.Threading.Tasks.Task<bool> CheckVaersionAsync(string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoActivationNew2", ReplyAction="http://tempuri.org/ILicenseService/DoActivationNew2Response")]
        OutlookCryptoCore.ServiceReference.DoActivationNew2Response DoActivationNew2(OutlookCryptoCore.ServiceReference.DoActivationNew2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoActivationNew2", ReplyAction="http://tempuri.org/ILicenseService/DoActivationNew2Response")]
        System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.DoActivationNew2Response> DoActivationNew2Async(OutlookCryptoCore.ServiceReference.DoActivationNew2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoDeactivationAll", ReplyAction="http://tempuri.org/ILicenseService/DoDeactivationAllResponse")]
        bool DoDeactivationAll(string licenseCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoDeactivationAll", ReplyAction="http://tempuri.org/ILicenseService/DoDeactivationAllResponse")]
        System.Threading.Tasks.Task<bool> DoDeactivationAllAsync(string licenseCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoDeactivation", ReplyAction="http://tempuri.org/ILicenseService/DoDeactivationResponse")]
        int DoDeactivation(string licenseCode, string macAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoDeactivation", ReplyAction="http://tempuri.org/ILicenseService/DoDeactivationResponse")]
        System.Threading.Tasks.Task<int> DoDeactivationAsync(string licenseCode, string macAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetVersion", ReplyAction="http://tempuri.org/ILicenseService/GetVersionResponse")]
        string GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetVersion", ReplyAction="http://tempuri.org/ILicenseService/GetVersionResponse")]
        System.Threading.Tasks.Task<string> GetVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetSystemInformation", ReplyAction="http://tempuri.org/ILicenseService/GetSystemInformationResponse")]
        OutlookCryptoCore.ServiceReference.SystemInformation GetSystemInformation(string licenseCode, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetSystemInformation", ReplyAction="http://tempuri.org/ILicenseService/GetSystemInformationResponse")]
        System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.SystemInformation> GetSystemInformationAsync(string licenseCode, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetSystemInformation2", ReplyAction="http://tempuri.org/ILicenseService/GetSystemInformation2Response")]
        OutlookCryptoCore.ServiceReference.SystemInformation GetSystemInformation2(string licenseCode, string macAddress, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetSystemInformation2", ReplyAction="http://tempuri.org/ILicenseService/GetSystemInformation2Response")]
        System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.SystemInformation> GetSystemInformation2Async(string licenseCode, string macAddress, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/AddCharge", ReplyAction="http://tempuri.org/ILicenseService/AddChargeResponse")]
        double AddCharge(string licenseCode, string couponCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/AddCharge", ReplyAction="http://tempuri.org/ILicenseService/AddChargeResponse")]
        System.Threading.Tasks.Task<double> AddChargeAsync(string licenseCode, string couponCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/SubstractCharge", ReplyAction="http://tempuri.org/ILicenseService/SubstractChargeResponse")]
        double SubstractCharge(string licenseCode, double substract);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/SubstractCharge", ReplyAction="http://tempuri.org/ILicenseService/SubstractChargeResponse")]
        System.Threading.Tasks.Task<double> SubstractChargeAsync(string licenseCode, double substract);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoActivationNew", ReplyAction="http://tempuri.org/ILicenseService/DoActivationNewResponse")]
        OutlookCryptoCore.ServiceReference.DoActivationNewResponse DoActivationNew(OutlookCryptoCore.ServiceReference.DoActivationNewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DoActivationNew", ReplyAction="http://tempuri.org/ILicenseService/DoActivationNewResponse")]
        System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.DoActivationNewResponse> DoActivationNewAsync(OutlookCryptoCore.ServiceReference.DoActivationNewRequest request);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoActivationNew2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DoActivationNew2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string oldLicenseCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string newLicenseCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string macAddress;
        
        public DoActivationNew2Request() {
        }
        
        public DoActivationNew2Request(string oldLicenseCode, string newLicenseCode, string macAddress) {
            this.oldLicenseCode = oldLicenseCode;
            this.newLicenseCode = newLicenseCode;
            this.macAddress = macAddress;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoActivationNew2Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DoActivationNew2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public OutlookCryptoCore.ServiceReference.GetActivationResult DoActivationNew2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Nullable<System.DateTime> licenseLastDate;
        
        public DoActivationNew2Response() {
        }
        
        public DoActivationNew2Response(OutlookCryptoCore.ServiceReference.GetActivationResult DoActivationNew2Result, System.Nullable<System.DateTime> licenseLastDate) {
            this.DoActivationNew2Result = DoActivationNew2Result;
            this.licenseLastDate = licenseLastDate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoActivationNew", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DoActivationNewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string licenseCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string macAddress;
        
        public DoActivationNewRequest() {
        }
        
        public DoActivationNewRequest(string licenseCode, string macAddress) {
            this.licenseCode = licenseCode;
            this.macAddress = macAddress;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoActivationNewResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DoActivationNewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public OutlookCryptoCore.ServiceReference.GetActivationResult DoActivationNewResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Nullable<System.DateTime> licenseLastDate;
        
        public DoActivationNewResponse() {
        }
        
        public DoActivationNewResponse(OutlookCryptoCore.ServiceReference.GetActivationResult DoActivationNewResult, System.Nullable<System.DateTime> licenseLastDate) {
            this.DoActivationNewResult = DoActivationNewResult;
            this.licenseLastDate = licenseLastDate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseServiceClient : System.ServiceModel.ClientBase<ILicenseService>, ILicenseService {
        
        public LicenseServiceClient() {
        }
        
        public LicenseServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OutlookCryptoCore.ServiceReference.GetActivationResult DoActivation(string licenseCode, string macAddress, string version) {
            return base.Channel.DoActivation(licenseCode, macAddress, version);
        }
        
        public System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.GetActivationResult> DoActivationAsync(string licenseCode, string macAddress, string version) {
            return base.Channel.DoActivationAsync(licenseCode, macAddress, version);
        }
        
        public bool CheckVaersion(string version) {
            return base.Channel.CheckVaersion(version);
        }
        
        public System.Threading.Tasks.Task<bool> CheckVaersionAsync(string version) {
            return base.Channel.CheckVaersionAsync(version);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OutlookCryptoCore.ServiceReference.DoActivationNew2Response ILicenseService.DoActivationNew2(OutlookCryptoCore.ServiceReference.DoActivationNew2Request request) {
            return base.Channel.DoActivationNew2(request);
        }
        
        public OutlookCryptoCore.ServiceReference.GetActivationResult DoActivationNew2(string oldLicenseCode, string newLicenseCode, string macAddress, out System.Nullable<System.DateTime> licenseLastDate) {
            OutlookCryptoCore.ServiceReference.DoActivationNew2Request inValue = new OutlookCryptoCore.ServiceReference.DoActivationNew2Request();
            inValue.oldLicenseCode = oldLicenseCode;
            inValue.newLicenseCode = newLicenseCode;
            inValue.macAddress = macAddress;
            OutlookCryptoCore.ServiceReference.DoActivationNew2Response retVal = ((ILicenseService)(this)).DoActivationNew2(inValue);
            licenseLastDate = retVal.licenseLastDate;
            return retVal.DoActivationNew2Result;
        }
        
        public System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.DoActivationNew2Response> DoActivationNew2Async(OutlookCryptoCore.ServiceReference.DoActivationNew2Request request) {
            return base.Channel.DoActivationNew2Async(request);
        }
        
        public bool DoDeactivationAll(string licenseCode) {
            return base.Channel.DoDeactivationAll(licenseCode);
        }
        
        public System.Threading.Tasks.Task<bool> DoDeactivationAllAsync(string licenseCode) {
            return base.Channel.DoDeactivationAllAsync(licenseCode);
        }
        
        public int DoDeactivation(string licenseCode, string macAddress) {
            return base.Channel.DoDeactivation(licenseCode, macAddress);
        }
        
        public System.Threading.Tasks.Task<int> DoDeactivationAsync(string licenseCode, string macAddress) {
            return base.Channel.DoDeactivationAsync(licenseCode, macAddress);
        }
        
        public string GetVersion() {
            return base.Channel.GetVersion();
        }
        
        public System.Threading.Tasks.Task<string> GetVersionAsync() {
            return base.Channel.GetVersionAsync();
        }
        
        public OutlookCryptoCore.ServiceReference.SystemInformation GetSystemInformation(string licenseCode, string version) {
            return base.Channel.GetSystemInformation(licenseCode, version);
        }
        
        public System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.SystemInformation> GetSystemInformationAsync(string licenseCode, string version) {
            return base.Channel.GetSystemInformationAsync(licenseCode, version);
        }
        
        public OutlookCryptoCore.ServiceReference.SystemInformation GetSystemInformation2(string licenseCode, string macAddress, string version) {
            return base.Channel.GetSystemInformation2(licenseCode, macAddress, version);
        }
        
        public System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.SystemInformation> GetSystemInformation2Async(string licenseCode, string macAddress, string version) {
            return base.Channel.GetSystemInformation2Async(licenseCode, macAddress, version);
        }
        
        public double AddCharge(string licenseCode, string couponCode) {
            return base.Channel.AddCharge(licenseCode, couponCode);
        }
        
        public System.Threading.Tasks.Task<double> AddChargeAsync(string licenseCode, string couponCode) {
            return base.Channel.AddChargeAsync(licenseCode, couponCode);
        }
        
        public double SubstractCharge(string licenseCode, double substract) {
            return base.Channel.SubstractCharge(licenseCode, substract);
        }
        
        public System.Threading.Tasks.Task<double> SubstractChargeAsync(string licenseCode, double substract) {
            return base.Channel.SubstractChargeAsync(licenseCode, substract);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OutlookCryptoCore.ServiceReference.DoActivationNewResponse ILicenseService.DoActivationNew(OutlookCryptoCore.ServiceReference.DoActivationNewRequest request) {
            return base.Channel.DoActivationNew(request);
        }
        
        public OutlookCryptoCore.ServiceReference.GetActivationResult DoActivationNew(string licenseCode, string macAddress, out System.Nullable<System.DateTime> licenseLastDate) {
            OutlookCryptoCore.ServiceReference.DoActivationNewRequest inValue = new OutlookCryptoCore.ServiceReference.DoActivationNewRequest();
            inValue.licenseCode = licenseCode;
            inValue.macAddress = macAddress;
            OutlookCryptoCore.ServiceReference.DoActivationNewResponse retVal = ((ILicenseService)(this)).DoActivationNew(inValue);
            licenseLastDate = retVal.licenseLastDate;
            return retVal.DoActivationNewResult;
        }
        
        public System.Threading.Tasks.Task<OutlookCryptoCore.ServiceReference.DoActivationNewResponse> DoActivationNewAsync(OutlookCryptoCore.ServiceReference.DoActivationNewRequest request) {
            return base.Channel.DoActivationNewAsync(request);
        }
    }
}
