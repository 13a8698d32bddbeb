/*
 * Read-only wrapper over a proxy response for a linked (renken) submission. It returns the proxy's
 * arrays of dates and numbers and its status without copying them.
 */
using System;

namespace Legal.FENROBEX.Tokinet.WSClient
{
  internal class TokinetRenkenShinseiAnkenSubmitResponse : ITokinetRenkenShinseiAnkenSubmitResponse
  {
    private WSDLProxy.renkenShinseiAnkenSubmitResponse _response;

    public TokinetRenkenShinseiAnkenSubmitResponse(WSDLProxy.renkenShinseiAnkenSubmitResponse response)
    {
      _response = response;
    }

    public DateTime?[] SaishuKoshinNichijis
    {
      // Returns the proxy array itself, so changes made through it show in the response.
      get { return _response.saishuKoshinNichijis; }
    }

    public string[] ShinseiBangos
    {
      get { return _response.shinseiBangos; }
    }

    public int Status
    {
      get { return _response.status; }
    }
  }
}
