namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    using System.ServiceModel;
    
    
    /// <summary>
    /// 申請案件受付サービスのサービスコントラクト (ShinseiAnkenUketsukeClient が明示実装する 3 操作)。
    /// メッセージコントラクトは TokinetWSDLProxy.cs にあります。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.reception.tokinet.moj.go.jp/", ConfigurationName="Legal.FENROBEX.Tokinet.WSDLProxy.ShinseiAnkenUketsuke")]
    public interface ShinseiAnkenUketsuke {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.submitShinseiAnkenResponse submitShinseiAnken(Legal.FENROBEX.Tokinet.WSDLProxy.submitShinseiAnkenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.submitRenkenShinseiAnkenResponse submitRenkenShinseiAnken(Legal.FENROBEX.Tokinet.WSDLProxy.submitRenkenShinseiAnkenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Legal.FENROBEX.Tokinet.WSDLProxy.respondToRenkenIshiKakuninResponse respondToRenkenIshiKakunin(Legal.FENROBEX.Tokinet.WSDLProxy.respondToRenkenIshiKakuninRequest request);
    }
}
