namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public class shinseiAnkenSubmitResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime saishuKoshinNichijiField;
        
        private bool saishuKoshinNichijiFieldSpecified;
        
        private string shinseiBangoField;
        
        private int statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime saishuKoshinNichiji {
            get {
                return this.saishuKoshinNichijiField;
            }
            set {
                this.saishuKoshinNichijiField = value;
                this.RaisePropertyChanged("saishuKoshinNichiji");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saishuKoshinNichijiSpecified {
            get {
                return this.saishuKoshinNichijiFieldSpecified;
            }
            set {
                this.saishuKoshinNichijiFieldSpecified = value;
                this.RaisePropertyChanged("saishuKoshinNichijiSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shinseiBango {
            get {
                return this.shinseiBangoField;
            }
            set {
                this.shinseiBangoField = value;
                this.RaisePropertyChanged("shinseiBango");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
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
    public class renkenShinseiAnkenSubmitResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime>[] saishuKoshinNichijisField;
        
        private string[] shinseiBangosField;
        
        private int statusField;
        
        [System.Xml.Serialization.XmlElementAttribute("saishuKoshinNichijis", Order=0, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<System.DateTime>[] saishuKoshinNichijis {
            get {
                return this.saishuKoshinNichijisField;
            }
            set {
                this.saishuKoshinNichijisField = value;
                this.RaisePropertyChanged("saishuKoshinNichijis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("shinseiBangos", Order=1, Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] shinseiBangos {
            get {
                return this.shinseiBangosField;
            }
            set {
                this.shinseiBangosField = value;
                this.RaisePropertyChanged("shinseiBangos");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="submitShinseiAnken", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class submitShinseiAnkenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tokishoCode;
        
        public submitShinseiAnkenRequest() {
        }
        
        public submitShinseiAnkenRequest(byte[] data, string tokishoCode) {
            this.data = data;
            this.tokishoCode = tokishoCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="submitShinseiAnkenResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class submitShinseiAnkenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Legal.FENROBEX.Tokinet.WSDLProxy.shinseiAnkenSubmitResponse @return;
        
        public submitShinseiAnkenResponse() {
        }
        
        public submitShinseiAnkenResponse(Legal.FENROBEX.Tokinet.WSDLProxy.shinseiAnkenSubmitResponse @return) {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="submitRenkenShinseiAnken", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class submitRenkenShinseiAnkenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tokishoCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int seq;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int total;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int dojuniBango;
        
        public submitRenkenShinseiAnkenRequest() {
        }
        
        public submitRenkenShinseiAnkenRequest(byte[] data, string tokishoCode, int seq, int total, int dojuniBango) {
            this.data = data;
            this.tokishoCode = tokishoCode;
            this.seq = seq;
            this.total = total;
            this.dojuniBango = dojuniBango;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="submitRenkenShinseiAnkenResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class submitRenkenShinseiAnkenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Legal.FENROBEX.Tokinet.WSDLProxy.renkenShinseiAnkenSubmitResponse @return;
        
        public submitRenkenShinseiAnkenResponse() {
        }
        
        public submitRenkenShinseiAnkenResponse(Legal.FENROBEX.Tokinet.WSDLProxy.renkenShinseiAnkenSubmitResponse @return) {
            this.@return = @return;
        }
    }
       
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="respondToRenkenIshiKakunin", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class respondToRenkenIshiKakuninRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string renkenBango;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool decision;
        
        public respondToRenkenIshiKakuninRequest() {
        }
        
        public respondToRenkenIshiKakuninRequest(string renkenBango, bool decision) {
            this.renkenBango = renkenBango;
            this.decision = decision;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="respondToRenkenIshiKakuninResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class respondToRenkenIshiKakuninResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool @return;
        
        public respondToRenkenIshiKakuninResponse() {
        }
        
        public respondToRenkenIshiKakuninResponse(bool @return) {
            this.@return = @return;
        }
    }
}
