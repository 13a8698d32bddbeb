namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public partial class tetsuzukiCompleteResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime saishuKoshinNichijiField;
        
        private bool saishuKoshinNichijiFieldSpecified;
        
        private bool statusField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.DateTime saishuKoshinNichiji {
            get {
                return this.saishuKoshinNichijiField;
            }
            set {
                this.saishuKoshinNichijiField = value;
                this.RaisePropertyChanged("saishuKoshinNichiji");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public bool status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public partial class oshiraseResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int oshiraseKubunField;
        
        private string oshiraseNaiyoField;
        
        private System.DateTime oshiraseNichijiField;
        
        private bool oshiraseNichijiFieldSpecified;
        
        private bool tempuFileUmuField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int oshiraseKubun {
            get {
                return this.oshiraseKubunField;
            }
            set {
                this.oshiraseKubunField = value;
                this.RaisePropertyChanged("oshiraseKubun");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string oshiraseNaiyo {
            get {
                return this.oshiraseNaiyoField;
            }
            set {
                this.oshiraseNaiyoField = value;
                this.RaisePropertyChanged("oshiraseNaiyo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public System.DateTime oshiraseNichiji {
            get {
                return this.oshiraseNichijiField;
            }
            set {
                this.oshiraseNichijiField = value;
                this.RaisePropertyChanged("oshiraseNichiji");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oshiraseNichijiSpecified {
            get {
                return this.oshiraseNichijiFieldSpecified;
            }
            set {
                this.oshiraseNichijiFieldSpecified = value;
                this.RaisePropertyChanged("oshiraseNichijiSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public bool tempuFileUmu {
            get {
                return this.tempuFileUmuField;
            }
            set {
                this.tempuFileUmuField = value;
                this.RaisePropertyChanged("tempuFileUmu");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public partial class uketsukeBango : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string edaban1Field;
        
        private string edaban2Field;
        
        private string hombanField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string edaban1 {
            get {
                return this.edaban1Field;
            }
            set {
                this.edaban1Field = value;
                this.RaisePropertyChanged("edaban1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string edaban2 {
            get {
                return this.edaban2Field;
            }
            set {
                this.edaban2Field = value;
                this.RaisePropertyChanged("edaban2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string homban {
            get {
                return this.hombanField;
            }
            set {
                this.hombanField = value;
                this.RaisePropertyChanged("homban");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public partial class juryoJohoResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string juryoTsuchiField;
        
        private string shogyoHojinKubunField;
        
        private uketsukeBango[] uketsukeBangosField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string juryoTsuchi {
            get {
                return this.juryoTsuchiField;
            }
            set {
                this.juryoTsuchiField = value;
                this.RaisePropertyChanged("juryoTsuchi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string shogyoHojinKubun {
            get {
                return this.shogyoHojinKubunField;
            }
            set {
                this.shogyoHojinKubunField = value;
                this.RaisePropertyChanged("shogyoHojinKubun");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("uketsukeBangos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=2)]
        public uketsukeBango[] uketsukeBangos {
            get {
                return this.uketsukeBangosField;
            }
            set {
                this.uketsukeBangosField = value;
                this.RaisePropertyChanged("uketsukeBangos");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public partial class totatsuJohoResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime totatsuNichijiField;
        
        private bool totatsuNichijiFieldSpecified;
        
        private byte[] totatsuTsuchiField;
        
        private int uketsukeKekkaField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.DateTime totatsuNichiji {
            get {
                return this.totatsuNichijiField;
            }
            set {
                this.totatsuNichijiField = value;
                this.RaisePropertyChanged("totatsuNichiji");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totatsuNichijiSpecified {
            get {
                return this.totatsuNichijiFieldSpecified;
            }
            set {
                this.totatsuNichijiFieldSpecified = value;
                this.RaisePropertyChanged("totatsuNichijiSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public byte[] totatsuTsuchi {
            get {
                return this.totatsuTsuchiField;
            }
            set {
                this.totatsuTsuchiField = value;
                this.RaisePropertyChanged("totatsuTsuchi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int uketsukeKekka {
            get {
                return this.uketsukeKekkaField;
            }
            set {
                this.uketsukeKekkaField = value;
                this.RaisePropertyChanged("uketsukeKekka");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public partial class shoriJokyoResponce : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nofuJokyoField;
        
        private System.DateTime saishuKoshinNichijiField;
        
        private bool saishuKoshinNichijiFieldSpecified;
        
        private string shinseiBangoField;
        
        private int shoriJokyoField;
        
        private int tsusuField;
        
        private System.DateTime uketsukeNengappiField;
        
        private bool uketsukeNengappiFieldSpecified;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string nofuJokyo {
            get {
                return this.nofuJokyoField;
            }
            set {
                this.nofuJokyoField = value;
                this.RaisePropertyChanged("nofuJokyo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public System.DateTime saishuKoshinNichiji {
            get {
                return this.saishuKoshinNichijiField;
            }
            set {
                this.saishuKoshinNichijiField = value;
                this.RaisePropertyChanged("saishuKoshinNichiji");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string shinseiBango {
            get {
                return this.shinseiBangoField;
            }
            set {
                this.shinseiBangoField = value;
                this.RaisePropertyChanged("shinseiBango");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public int shoriJokyo {
            get {
                return this.shoriJokyoField;
            }
            set {
                this.shoriJokyoField = value;
                this.RaisePropertyChanged("shoriJokyo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int tsusu {
            get {
                return this.tsusuField;
            }
            set {
                this.tsusuField = value;
                this.RaisePropertyChanged("tsusu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public System.DateTime uketsukeNengappi {
            get {
                return this.uketsukeNengappiField;
            }
            set {
                this.uketsukeNengappiField = value;
                this.RaisePropertyChanged("uketsukeNengappi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uketsukeNengappiSpecified {
            get {
                return this.uketsukeNengappiFieldSpecified;
            }
            set {
                this.uketsukeNengappiFieldSpecified = value;
                this.RaisePropertyChanged("uketsukeNengappiSpecified");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/")]
    public partial class nofuJohoResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string kakuninBangoField;
        
        private string nofuBangoField;
        
        private decimal nofuGakuField;
        
        private bool nofuGakuFieldSpecified;
        
        private System.DateTime nofuJohoHakkoNichijiField;
        
        private bool nofuJohoHakkoNichijiFieldSpecified;
        
        private int nofuJokyoField;
        
        private System.DateTime nofuKikanSaishuNengappiField;
        
        private bool nofuKikanSaishuNengappiFieldSpecified;
        
        private System.DateTime nofuNichijiField;
        
        private bool nofuNichijiFieldSpecified;
        
        private string shunoKikanBangoField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string kakuninBango {
            get {
                return this.kakuninBangoField;
            }
            set {
                this.kakuninBangoField = value;
                this.RaisePropertyChanged("kakuninBango");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string nofuBango {
            get {
                return this.nofuBangoField;
            }
            set {
                this.nofuBangoField = value;
                this.RaisePropertyChanged("nofuBango");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public decimal nofuGaku {
            get {
                return this.nofuGakuField;
            }
            set {
                this.nofuGakuField = value;
                this.RaisePropertyChanged("nofuGaku");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nofuGakuSpecified {
            get {
                return this.nofuGakuFieldSpecified;
            }
            set {
                this.nofuGakuFieldSpecified = value;
                this.RaisePropertyChanged("nofuGakuSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public System.DateTime nofuJohoHakkoNichiji {
            get {
                return this.nofuJohoHakkoNichijiField;
            }
            set {
                this.nofuJohoHakkoNichijiField = value;
                this.RaisePropertyChanged("nofuJohoHakkoNichiji");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nofuJohoHakkoNichijiSpecified {
            get {
                return this.nofuJohoHakkoNichijiFieldSpecified;
            }
            set {
                this.nofuJohoHakkoNichijiFieldSpecified = value;
                this.RaisePropertyChanged("nofuJohoHakkoNichijiSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int nofuJokyo {
            get {
                return this.nofuJokyoField;
            }
            set {
                this.nofuJokyoField = value;
                this.RaisePropertyChanged("nofuJokyo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public System.DateTime nofuKikanSaishuNengappi {
            get {
                return this.nofuKikanSaishuNengappiField;
            }
            set {
                this.nofuKikanSaishuNengappiField = value;
                this.RaisePropertyChanged("nofuKikanSaishuNengappi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nofuKikanSaishuNengappiSpecified {
            get {
                return this.nofuKikanSaishuNengappiFieldSpecified;
            }
            set {
                this.nofuKikanSaishuNengappiFieldSpecified = value;
                this.RaisePropertyChanged("nofuKikanSaishuNengappiSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public System.DateTime nofuNichiji {
            get {
                return this.nofuNichijiField;
            }
            set {
                this.nofuNichijiField = value;
                this.RaisePropertyChanged("nofuNichiji");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string shunoKikanBango {
            get {
                return this.shunoKikanBangoField;
            }
            set {
                this.shunoKikanBangoField = value;
                this.RaisePropertyChanged("shunoKikanBango");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.PropertyChangedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedEvent = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.PropertyChangedEvent, value)));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="completeTetsuzuki", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class completeTetsuzukiRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string shinseiBango;
        
        public completeTetsuzukiRequest() {
        }
        
        public completeTetsuzukiRequest(string shinseiBango) {
            this.shinseiBango = shinseiBango;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="completeTetsuzukiResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class completeTetsuzukiResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public tetsuzukiCompleteResponse @return;
        
        public completeTetsuzukiResponse() {
        }
        
        public completeTetsuzukiResponse(tetsuzukiCompleteResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveNofuJoho", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveNofuJohoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string shinseiBango;
        
        public retrieveNofuJohoRequest() {
        }
        
        public retrieveNofuJohoRequest(string shinseiBango) {
            this.shinseiBango = shinseiBango;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveNofuJohoResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveNofuJohoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public nofuJohoResponse[] @return;
        
        public retrieveNofuJohoResponse() {
        }
        
        public retrieveNofuJohoResponse(nofuJohoResponse[] @return) {
            this.@return = @return;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveShoriJokyo", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveShoriJokyoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute("shinseiBangos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string[] shinseiBangos;
        
        public retrieveShoriJokyoRequest() {
        }
        
        public retrieveShoriJokyoRequest(string[] shinseiBangos) {
            this.shinseiBangos = shinseiBangos;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveShoriJokyoResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveShoriJokyoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public shoriJokyoResponce[] @return;
        
        public retrieveShoriJokyoResponse() {
        }
        
        public retrieveShoriJokyoResponse(shoriJokyoResponce[] @return) {
            this.@return = @return;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveKobunsho", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveKobunshoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string shinseiBango;
        
        public retrieveKobunshoRequest() {
        }
        
        public retrieveKobunshoRequest(string shinseiBango) {
            this.shinseiBango = shinseiBango;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveKobunshoResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveKobunshoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public byte[] @return;
        
        public retrieveKobunshoResponse() {
        }
        
        public retrieveKobunshoResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveTotatsuJoho", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveTotatsuJohoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string shinseiBango;
        
        public retrieveTotatsuJohoRequest() {
        }
        
        public retrieveTotatsuJohoRequest(string shinseiBango) {
            this.shinseiBango = shinseiBango;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveTotatsuJohoResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveTotatsuJohoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public totatsuJohoResponse @return;
        
        public retrieveTotatsuJohoResponse() {
        }
        
        public retrieveTotatsuJohoResponse(totatsuJohoResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveJuryoJoho", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class retrieveJuryoJohoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        public string shinseiBango;
        
        public retrieveJuryoJohoRequest() {
        }
        
        public retrieveJuryoJohoRequest(string shinseiBango) {
            this.shinseiBango = shinseiBango;
        }
    }
}
