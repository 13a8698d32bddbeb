namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    using System.ServiceModel;
    
    
    /// <summary>
    /// 申請案件状況照会サービスのサービスコントラクト (ShinseiAnkenJokyoShokaiClient が明示実装する 8 操作)。
    /// メッセージコントラクトは TokinetWSService.cs、TokinetService8.cs とこのファイルにあります。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", ConfigurationName="Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiAnkenJokyoShokai")]
    public interface ShinseiAnkenJokyoShokai {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.completeTetsuzukiResponse completeTetsuzuki(Legal.FENROBEX.Tokinet.WSDLProxy.completeTetsuzukiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveNofuJohoResponse retrieveNofuJoho(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveNofuJohoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShoriJokyoResponse retrieveShoriJokyo(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShoriJokyoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveKobunshoResponse retrieveKobunsho(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveKobunshoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveTotatsuJohoResponse retrieveTotatsuJoho(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveTotatsuJohoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveJuryoJohoResponse retrieveJuryoJoho(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveJuryoJohoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveOshiraseResponse retrieveOshirase(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveOshiraseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveOshiraseTempuResponse retrieveOshiraseTempu(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveOshiraseTempuRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveOshirase", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class retrieveOshiraseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shinseiBango;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int oshiraseTsuban;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="retrieveOshiraseResponse", WrapperNamespace="http://ws.reception.tokinet.moj.go.jp/", IsWrapped=true)]
    public class retrieveOshiraseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public oshiraseResponse @return;
    }
}
