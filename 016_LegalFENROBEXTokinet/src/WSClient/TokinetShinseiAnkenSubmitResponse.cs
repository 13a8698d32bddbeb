/*
 * Read-only wrapper over the proxy response for a single submission. It reports the date as null
 * when the proxy marks it as not specified.
 */
using System;

namespace Legal.FENROBEX.Tokinet.WSClient
{
  internal class TokinetShinseiAnkenSubmitResponse : ITokinetShinseiAnkenSubmitResponse
  {
    private WSDLProxy.shinseiAnkenSubmitResponse _response;

    public TokinetShinseiAnkenSubmitResponse(WSDLProxy.shinseiAnkenSubmitResponse response)
    {
      _response = response;
    }

    public DateTime? SaishuKoshinNichiji
    {
      get
      {
        // The proxy carries an explicit Specified flag, and when it is false the date field's
        // value is ignored.
        if (_response.saishuKoshinNichijiSpecified)
        {
          return _response.saishuKoshinNichiji;
        }

        return null;
      }
    }

    public string ShinseiBango
    {
      get { return _response.shinseiBango; }
    }

    public int Status
    {
      get { return _response.status; }
    }
  }
}
