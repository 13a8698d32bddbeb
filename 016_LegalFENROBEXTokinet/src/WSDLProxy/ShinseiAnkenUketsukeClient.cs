namespace Legal.FENROBEX.Tokinet.WSDLProxy {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ShinseiAnkenUketsukeClient : System.ServiceModel.ClientBase<ShinseiAnkenUketsuke>, ShinseiAnkenUketsuke {
        public ShinseiAnkenUketsukeClient() {
        }
        
        public ShinseiAnkenUketsukeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ShinseiAnkenUketsukeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShinseiAnkenUketsukeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShinseiAnkenUketsukeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        submitShinseiAnkenResponse ShinseiAnkenUketsuke.submitShinseiAnken(submitShinseiAnkenRequest request) {
            return base.Channel.submitShinseiAnken(request);
        }
        
        public shinseiAnkenSubmitResponse submitShinseiAnken(byte[] data, string tokishoCode) {
            submitShinseiAnkenRequest inValue = new submitShinseiAnkenRequest();
            inValue.data = data;
            inValue.tokishoCode = tokishoCode;
            submitShinseiAnkenResponse retVal = ((ShinseiAnkenUketsuke)(this)).submitShinseiAnken(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        submitRenkenShinseiAnkenResponse ShinseiAnkenUketsuke.submitRenkenShinseiAnken(submitRenkenShinseiAnkenRequest request) {
            return base.Channel.submitRenkenShinseiAnken(request);
        }
        
        public renkenShinseiAnkenSubmitResponse submitRenkenShinseiAnken(byte[] data, string tokishoCode, int seq, int total, int dojuniBango) {
            submitRenkenShinseiAnkenRequest inValue = new submitRenkenShinseiAnkenRequest();
            inValue.data = data;
            inValue.tokishoCode = tokishoCode;
            inValue.seq = seq;
            inValue.total = total;
            inValue.dojuniBango = dojuniBango;
            submitRenkenShinseiAnkenResponse retVal = ((ShinseiAnkenUketsuke)(this)).submitRenkenShinseiAnken(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        respondToRenkenIshiKakuninResponse ShinseiAnkenUketsuke.respondToRenkenIshiKakunin(respondToRenkenIshiKakuninRequest request) {
            return base.Channel.respondToRenkenIshiKakunin(request);
        }
        
        public bool respondToRenkenIshiKakunin(string renkenBango, bool decision) {
            respondToRenkenIshiKakuninRequest inValue = new respondToRenkenIshiKakuninRequest();
            inValue.renkenBango = renkenBango;
            inValue.decision = decision;
            respondToRenkenIshiKakuninResponse retVal = ((ShinseiAnkenUketsuke)(this)).respondToRenkenIshiKakunin(inValue);
            return retVal.@return;
        }
    }
}
