namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public class encryptedNofuJohoResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string encryptedNofuJokyoField;
        
        private int nofuJokyoField;
        
        private System.DateTime nofuNichijiField;
        
        private bool nofuNichijiFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string encryptedNofuJokyo {
            get {
                return this.encryptedNofuJokyoField;
            }
            set {
                this.encryptedNofuJokyoField = value;
                this.RaisePropertyChanged("encryptedNofuJokyo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int nofuJokyo {
            get {
                return this.nofuJokyoField;
            }
            set {
                this.nofuJokyoField = value;
                this.RaisePropertyChanged("nofuJokyo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public System.DateTime nofuNichiji {
            get {
                return this.nofuNichijiField;
            }
            set {
                this.nofuNichijiField = value;
                this.RaisePropertyChanged("nofuNichiji");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nofuNichijiSpecified {
            get {
                return this.nofuNichijiFieldSpecified;
            }
            set {
                this.nofuNichijiFieldSpecified = value;
                this.RaisePropertyChanged("nofuNichijiSpecified");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public class certificateVerificationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string authorityKeyIdentifierField;
        
        private string certificatePoliciesField;
        
        private string issuerAltNameField;
        
        private string subjectAltNameField;
        
        private int verifyResultField;
        
        private string cRLDistributionPointsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string authorityKeyIdentifier {
            get {
                return this.authorityKeyIdentifierField;
            }
            set {
                this.authorityKeyIdentifierField = value;
                this.RaisePropertyChanged("authorityKeyIdentifier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string certificatePolicies {
            get {
                return this.certificatePoliciesField;
            }
            set {
                this.certificatePoliciesField = value;
                this.RaisePropertyChanged("certificatePolicies");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string issuerAltName {
            get {
                return this.issuerAltNameField;
            }
            set {
                this.issuerAltNameField = value;
                this.RaisePropertyChanged("issuerAltName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string subjectAltName {
            get {
                return this.subjectAltNameField;
            }
            set {
                this.subjectAltNameField = value;
                this.RaisePropertyChanged("subjectAltName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int verifyResult {
            get {
                return this.verifyResultField;
            }
            set {
                this.verifyResultField = value;
                this.RaisePropertyChanged("verifyResult");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string cRLDistributionPoints {
            get {
                return this.cRLDistributionPointsField;
            }
            set {
                this.cRLDistributionPointsField = value;
                this.RaisePropertyChanged("cRLDistributionPoints");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveShinseishaJoho", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class retrieveShinseishaJohoRequest {
        
        public retrieveShinseishaJohoRequest() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveShinseishaJohoResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class retrieveShinseishaJohoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string[] @return;
        
        public retrieveShinseishaJohoResponse() {
        }
        
        public retrieveShinseishaJohoResponse(string[] @return) {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="encryptNofuJoho", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class encryptNofuJohoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string nofuBango;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=1)]
        public string kakuninBango;
        
        public encryptNofuJohoRequest() {
        }
        
        public encryptNofuJohoRequest(string nofuBango, string kakuninBango) {
            this.nofuBango = nofuBango;
            this.kakuninBango = kakuninBango;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="encryptNofuJohoResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class encryptNofuJohoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public Legal.FENROBEX.Tokinet.WSDLProxy.encryptedNofuJohoResponse @return;
        
        public encryptNofuJohoResponse() {
        }
        
        public encryptNofuJohoResponse(Legal.FENROBEX.Tokinet.WSDLProxy.encryptedNofuJohoResponse @return) {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="verifyCertificate", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class verifyCertificateRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public byte[] certificate;
        
        public verifyCertificateRequest() {
        }
        
        public verifyCertificateRequest(byte[] certificate) {
            this.certificate = certificate;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="verifyCertificateResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class verifyCertificateResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public Legal.FENROBEX.Tokinet.WSDLProxy.certificateVerificationResponse @return;
        
        public verifyCertificateResponse() {
        }
        
        public verifyCertificateResponse(Legal.FENROBEX.Tokinet.WSDLProxy.certificateVerificationResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ShinseiKyotsuClient : System.ServiceModel.ClientBase<Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu>, Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu {
        
        public ShinseiKyotsuClient() {
        }
        
        public ShinseiKyotsuClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ShinseiKyotsuClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShinseiKyotsuClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShinseiKyotsuClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShinseishaJohoResponse Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu.retrieveShinseishaJoho(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShinseishaJohoRequest request) {
            return base.Channel.retrieveShinseishaJoho(request);
        }
        
        public string[] retrieveShinseishaJoho() {
            Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShinseishaJohoRequest inValue = new Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShinseishaJohoRequest();
            Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShinseishaJohoResponse retVal = ((Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu)(this)).retrieveShinseishaJoho(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Legal.FENROBEX.Tokinet.WSDLProxy.encryptNofuJohoResponse Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu.encryptNofuJoho(Legal.FENROBEX.Tokinet.WSDLProxy.encryptNofuJohoRequest request) {
            return base.Channel.encryptNofuJoho(request);
        }
        
        public encryptedNofuJohoResponse encryptNofuJoho(string nofuBango, string kakuninBango) {
            Legal.FENROBEX.Tokinet.WSDLProxy.encryptNofuJohoRequest inValue = new Legal.FENROBEX.Tokinet.WSDLProxy.encryptNofuJohoRequest();
            inValue.nofuBango = nofuBango;
            inValue.kakuninBango = kakuninBango;
            Legal.FENROBEX.Tokinet.WSDLProxy.encryptNofuJohoResponse retVal = ((Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu)(this)).encryptNofuJoho(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Legal.FENROBEX.Tokinet.WSDLProxy.verifyCertificateResponse Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu.verifyCertificate(Legal.FENROBEX.Tokinet.WSDLProxy.verifyCertificateRequest request) {
            return base.Channel.verifyCertificate(request);
        }
        
        public certificateVerificationResponse verifyCertificate(byte[] certificate) {
            Legal.FENROBEX.Tokinet.WSDLProxy.verifyCertificateRequest inValue = new Legal.FENROBEX.Tokinet.WSDLProxy.verifyCertificateRequest();
            inValue.certificate = certificate;
            Legal.FENROBEX.Tokinet.WSDLProxy.verifyCertificateResponse retVal = ((Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu)(this)).verifyCertificate(inValue);
            return retVal.@return;
        }
    }
}
