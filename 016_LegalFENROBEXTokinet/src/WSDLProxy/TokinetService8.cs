namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveJuryoJohoResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class retrieveJuryoJohoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public juryoJohoResponse @return;
        
        public retrieveJuryoJohoResponse() {
        }
        
        public retrieveJuryoJohoResponse(juryoJohoResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveOshiraseTempu", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class retrieveOshiraseTempuRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shinseiBango;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int oshiraseTsuban;
        
        public retrieveOshiraseTempuRequest() {
        }
        
        public retrieveOshiraseTempuRequest(string shinseiBango, int oshiraseTsuban) {
            this.shinseiBango = shinseiBango;
            this.oshiraseTsuban = oshiraseTsuban;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveOshiraseTempuResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class retrieveOshiraseTempuResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] @return;
        
        public retrieveOshiraseTempuResponse() {
        }
        
        public retrieveOshiraseTempuResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class ShinseiAnkenJokyoShokaiClient : System.ServiceModel.ClientBase<ShinseiAnkenJokyoShokai>, ShinseiAnkenJokyoShokai {
        
        public ShinseiAnkenJokyoShokaiClient() {
        }
        
        public ShinseiAnkenJokyoShokaiClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ShinseiAnkenJokyoShokaiClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShinseiAnkenJokyoShokaiClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShinseiAnkenJokyoShokaiClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        completeTetsuzukiResponse ShinseiAnkenJokyoShokai.completeTetsuzuki(completeTetsuzukiRequest request) {
            return base.Channel.completeTetsuzuki(request);
        }
        
        public tetsuzukiCompleteResponse completeTetsuzuki(string shinseiBango) {
            completeTetsuzukiRequest inValue = new completeTetsuzukiRequest();
            inValue.shinseiBango = shinseiBango;
            completeTetsuzukiResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).completeTetsuzuki(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveNofuJohoResponse ShinseiAnkenJokyoShokai.retrieveNofuJoho(retrieveNofuJohoRequest request) {
            return base.Channel.retrieveNofuJoho(request);
        }
        
        public nofuJohoResponse[] retrieveNofuJoho(string shinseiBango) {
            retrieveNofuJohoRequest inValue = new retrieveNofuJohoRequest();
            inValue.shinseiBango = shinseiBango;
            retrieveNofuJohoResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).retrieveNofuJoho(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveShoriJokyoResponse ShinseiAnkenJokyoShokai.retrieveShoriJokyo(retrieveShoriJokyoRequest request) {
            return base.Channel.retrieveShoriJokyo(request);
        }
        
        public shoriJokyoResponce[] retrieveShoriJokyo(string[] shinseiBangos) {
            retrieveShoriJokyoRequest inValue = new retrieveShoriJokyoRequest();
            inValue.shinseiBangos = shinseiBangos;
            retrieveShoriJokyoResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).retrieveShoriJokyo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveKobunshoResponse ShinseiAnkenJokyoShokai.retrieveKobunsho(retrieveKobunshoRequest request) {
            return base.Channel.retrieveKobunsho(request);
        }
        
        public byte[] retrieveKobunsho(string shinseiBango) {
            retrieveKobunshoRequest inValue = new retrieveKobunshoRequest();
            inValue.shinseiBango = shinseiBango;
            retrieveKobunshoResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).retrieveKobunsho(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveTotatsuJohoResponse ShinseiAnkenJokyoShokai.retrieveTotatsuJoho(retrieveTotatsuJohoRequest request) {
            return base.Channel.retrieveTotatsuJoho(request);
        }
        
        public totatsuJohoResponse retrieveTotatsuJoho(string shinseiBango) {
            retrieveTotatsuJohoRequest inValue = new retrieveTotatsuJohoRequest();
            inValue.shinseiBango = shinseiBango;
            retrieveTotatsuJohoResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).retrieveTotatsuJoho(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveJuryoJohoResponse ShinseiAnkenJokyoShokai.retrieveJuryoJoho(retrieveJuryoJohoRequest request) {
            return base.Channel.retrieveJuryoJoho(request);
        }
        
        public juryoJohoResponse retrieveJuryoJoho(string shinseiBango) {
            retrieveJuryoJohoRequest inValue = new retrieveJuryoJohoRequest();
            inValue.shinseiBango = shinseiBango;
            retrieveJuryoJohoResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).retrieveJuryoJoho(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveOshiraseResponse ShinseiAnkenJokyoShokai.retrieveOshirase(retrieveOshiraseRequest request) {
            return base.Channel.retrieveOshirase(request);
        }
        
        public oshiraseResponse retrieveOshirase(string shinseiBango, int oshiraseTsuban) {
            retrieveOshiraseRequest inValue = new retrieveOshiraseRequest();
            inValue.shinseiBango = shinseiBango;
            inValue.oshiraseTsuban = oshiraseTsuban;
            retrieveOshiraseResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).retrieveOshirase(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveOshiraseTempuResponse ShinseiAnkenJokyoShokai.retrieveOshiraseTempu(retrieveOshiraseTempuRequest request) {
            return base.Channel.retrieveOshiraseTempu(request);
        }
        
        public byte[] retrieveOshiraseTempu(string shinseiBango, int oshiraseTsuban) {
            retrieveOshiraseTempuRequest inValue = new retrieveOshiraseTempuRequest();
            inValue.shinseiBango = shinseiBango;
            inValue.oshiraseTsuban = oshiraseTsuban;
            retrieveOshiraseTempuResponse retVal = ((ShinseiAnkenJokyoShokai)(this)).retrieveOshiraseTempu(inValue);
            return retVal.@return;
        }
    }
}
