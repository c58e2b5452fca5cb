namespace ClassLayer.MimeRel.sms {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SendBinding", Namespace="urn:Send")]
    public class Send : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SendMultiSMSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSMSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCreditOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
            
        public Send() {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["Sms_Shasfa"] ?? "http://shasfa.com/webservice/send.php";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
            this.useDefaultCredentialsSetExplicitly = false;
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event SendMultiSMSCompletedEventHandler SendMultiSMSCompleted;

        public event SendSMSCompletedEventHandler SendSMSCompleted;

        public event GetCreditCompletedEventHandler GetCreditCompleted;

        public event GetStatusCompletedEventHandler GetStatusCompleted;

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SendMultiSMS", RequestNamespace="Send_API", ResponseNamespace="Send_API")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] SendMultiSMS(string[] fromNum, string[] toNum, string[] Content, string[] Type, string Username, string Password) {
            object[] results = this.Invoke("SendMultiSMS", new object[] {
                        fromNum,
                        toNum,
                        Content,
                        Type,
                        Username,
                        Password});
            return ((string[])(results[0]));
        }
        
        public void SendMultiSMSAsync(string[] fromNum, string[] toNum, string[] Content, string[] Type, string Username, string Password) {
            this.SendMultiSMSAsync(fromNum, toNum, Content, Type, Username, Password, null);
        }
        
        public void SendMultiSMSAsync(string[] fromNum, string[] toNum, string[] Content, string[] Type, string Username, string Password, object userState) {
            if ((this.SendMultiSMSOperationCompleted == null)) {
                this.SendMultiSMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMultiSMSOperationCompleted);
            }
            this.InvokeAsync("SendMultiSMS", new object[] {
                        fromNum,
                        toNum,
                        Content,
                        Type,
                        Username,
                        Password}, this.SendMultiSMSOperationCompleted, userState);
        }
        
        private void OnSendMultiSMSOperationCompleted(object arg) {
            if ((this.SendMultiSMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMultiSMSCompleted(this, new SendMultiSMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("SendSMS", RequestNamespace="Send_API", ResponseNamespace="Send_API")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] SendSMS(string fromNum, string[] toNum, string Content, string Type, string Username, string Password) {
            object[] results = this.Invoke("SendSMS", new object[] {
                        fromNum,
                        toNum,
                        Content,
                        Type,
                        Username,
                        Password});
            return ((string[])(results[0]));
        }
        
        public void SendSMSAsync(string fromNum, string[] toNum, string Content, string Type, string Username, string Password) {
            this.SendSMSAsync(fromNum, toNum, Content, Type, Username, Password, null);
        }
        
        public void SendSMSAsync(string fromNum, string[] toNum, string Content, string Type, string Username, string Password, object userState) {
            if ((this.SendSMSOperationCompleted == null)) {
                this.SendSMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSMSOperationCompleted);
            }
            this.InvokeAsync("SendSMS", new object[] {
                        fromNum,
                        toNum,
                        Content,
                        Type,
                        Username,
                        Password}, this.SendSMSOperationCompleted, userState);
        }
        
        private void OnSendSMSOperationCompleted(object arg) {
            if ((this.SendSMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSMSCompleted(this, new SendSMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("GetCredit", RequestNamespace="Send_API", ResponseNamespace="Send_API")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetCredit(string Username, string Password) {
            object[] results = this.Invoke("GetCredit", new object[] {
                        Username,
                        Password});
            return ((string)(results[0]));
        }
        
        public void GetCreditAsync(string Username, string Password) {
            this.GetCreditAsync(Username, Password, null);
        }
        
        public void GetCreditAsync(string Username, string Password, object userState) {
            if ((this.GetCreditOperationCompleted == null)) {
                this.GetCreditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCreditOperationCompleted);
            }
            this.InvokeAsync("GetCredit", new object[] {
                        Username,
                        Password}, this.GetCreditOperationCompleted, userState);
        }
        
        private void OnGetCreditOperationCompleted(object arg) {
            if ((this.GetCreditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCreditCompleted(this, new GetCreditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("GetStatus", RequestNamespace="Send_API", ResponseNamespace="Send_API")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string[] GetStatus(string Username, string Password, string[] Unique_ids) {
            object[] results = this.Invoke("GetStatus", new object[] {
                        Username,
                        Password,
                        Unique_ids});
            return ((string[])(results[0]));
        }
        
        public void GetStatusAsync(string Username, string Password, string[] Unique_ids) {
            this.GetStatusAsync(Username, Password, Unique_ids, null);
        }
        
        public void GetStatusAsync(string Username, string Password, string[] Unique_ids, object userState) {
            if ((this.GetStatusOperationCompleted == null)) {
                this.GetStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusOperationCompleted);
            }
            this.InvokeAsync("GetStatus", new object[] {
                        Username,
                        Password,
                        Unique_ids}, this.GetStatusOperationCompleted, userState);
        }
        
        private void OnGetStatusOperationCompleted(object arg) {
            if ((this.GetStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusCompleted(this, new GetStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
