namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    using System.ServiceModel;
    
    
    /// <summary>
    /// 申請共通サービスのサービスコントラクト (ShinseiKyotsuClient が明示実装する 3 操作)。
    /// メッセージコントラクトは ShinseiKyotsuClient.cs にあります。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", ConfigurationName="Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiKyotsu")]
    public interface ShinseiKyotsu {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShinseishaJohoResponse retrieveShinseishaJoho(Legal.FENROBEX.Tokinet.WSDLProxy.retrieveShinseishaJohoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.encryptNofuJohoResponse encryptNofuJoho(Legal.FENROBEX.Tokinet.WSDLProxy.encryptNofuJohoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.verifyCertificateResponse verifyCertificate(Legal.FENROBEX.Tokinet.WSDLProxy.verifyCertificateRequest request);
    }
}
