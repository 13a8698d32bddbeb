using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    #region Delegates

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onactivateEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onafterupdateEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onbeforeactivateEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onbeforecopyEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onbeforecutEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onbeforedeactivateEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onbeforepasteEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onbeforeupdateEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onblurEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_oncellchangeEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onclickEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_oncontextmenuEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_oncontrolselectEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_oncopyEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_oncutEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_ondataavailableEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_ondatasetchangedEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_ondatasetcompleteEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_ondblclickEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_ondeactivateEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_ondragEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_ondragendEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_ondragenterEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_ondragleaveEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_ondragoverEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_ondragstartEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_ondropEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onerrorEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onerrorupdateEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onfilterchangeEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onfocusEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onfocusinEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onfocusoutEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onhelpEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onkeydownEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onkeypressEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onkeyupEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onlayoutcompleteEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onloadEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onlosecaptureEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmousedownEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmouseenterEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmouseleaveEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmousemoveEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmouseoutEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmouseoverEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmouseupEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onmousewheelEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmoveEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onmoveendEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onmovestartEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onpageEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onpasteEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onpropertychangeEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onreadystatechangeEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onresizeEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onresizeendEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onresizestartEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onrowenterEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onrowexitEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onrowsdeleteEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onrowsinsertedEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate void HTMLLinkElementEvents2_onscrollEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]

    public delegate bool HTMLLinkElementEvents2_onselectstartEventHandler([In,
    MarshalAs(UnmanagedType.Interface)]
    IHTMLEventObj pEvtObj);

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onactivateEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onafterupdateEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforeactivateEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforecopyEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforecutEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforedeactivateEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onbeforeeditfocusEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforepasteEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onbeforeupdateEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onblurEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_oncellchangeEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onclickEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncontextmenuEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncontrolselectEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncopyEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_oncutEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondataavailableEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondatasetchangedEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondatasetcompleteEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondblclickEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondeactivateEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondragendEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragenterEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_ondragleaveEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragoverEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondragstartEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_ondropEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onerrorEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onerrorupdateEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfilterchangeEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfocusEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfocusinEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onfocusoutEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onhelpEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onkeydownEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate bool HTMLLinkElementEvents_onkeypressEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onkeyupEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onlayoutcompleteEventHandler();

    // hide from regasm
    [ComVisible(false)]
    public delegate void HTMLLinkElementEvents_onloadEventHandler();
    #endregion

}
