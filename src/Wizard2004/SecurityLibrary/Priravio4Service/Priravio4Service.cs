using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace SecurityLibrary.Priravio4Service {
    /// <summary>
    /// SOAP client of the licence service at Utility.LINK_PRIRAVIO + "/Priravio4Service.asmx".
    /// </summary>
    [WebServiceBinding(Name = "Priravio4ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Priravio4Service : SoapHttpClientProtocol {
        
        public Priravio4Service() {
            this.Url = Utility.LINK_PRIRAVIO + "/Priravio4Service.asmx";
        }
        
        [SoapDocumentMethod("http://tempuri.org/Activate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Activate(string data) {
            return (string)this.Invoke("Activate", new object[] { data })[0];
        }
        
        [SoapDocumentMethod("http://tempuri.org/Upgrade", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Upgrade(string data) {
            return (string)this.Invoke("Upgrade", new object[] { data })[0];
        }
        
        [SoapDocumentMethod("http://tempuri.org/Deactivate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Deactivate(string data) {
            return (string)this.Invoke("Deactivate", new object[] { data })[0];
        }
        
        [SoapDocumentMethod("http://tempuri.org/Register", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Register(string data) {
            return (string)this.Invoke("Register", new object[] { data })[0];
        }
    }
    
    public class ActivateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; } }
    }
    
    public class DeactivateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal DeactivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; } }
    }
    
    public class RegisterCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal RegisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; } }
    }
    
    public class UpgradeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal UpgradeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; } }
    }
}
