/*
 * Declares parameterless handler delegates for the HTMLImgEvents set of image events, one per
 * event, each hidden from COM by ComVisible(false). No delegate here takes an argument, so a
 * handler bound to one receives no event object and only its void or bool return type forms the
 * contract. Names here share the event part of their counterparts in the other file, but the types
 * differ in signature and cannot be assigned to each other.
 */
namespace PelteRio.TLB.HTML {
    /// <summary>
    /// With an empty parameter list there is nothing for interop to marshal into the handler, so
    /// these delegates carry no In or MarshalAs attributes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onabortEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onactivateEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onafterupdateEventHandler();

    /// <summary>
    /// Before-activate returns bool, as does its counterpart that takes an IHTMLEventObj. Invoking
    /// a multicast instance yields only the last handler's result.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onbeforeactivateEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onbeforecopyEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onbeforecutEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// Before-edit-focus returns void here, while the other before-handlers around it return bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onbeforeeditfocusEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onbeforepasteEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onbeforeupdateEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onblurEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_oncellchangeEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onclickEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_oncontextmenuEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_oncontrolselectEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_oncopyEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_oncutEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_ondataavailableEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_ondatasetchangedEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_ondatasetcompleteEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_ondblclickEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_ondeactivateEventHandler();

    /// <summary>
    /// The drag handlers keep the same mix as the event-object set: drag, dragenter, dragover,
    /// dragstart and drop return bool, while dragend and dragleave return void.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_ondragEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_ondragendEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_ondragenterEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_ondragleaveEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_ondragoverEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_ondragstartEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_ondropEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onerrorEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onerrorupdateEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onfilterchangeEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onfocusEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onfocusinEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onfocusoutEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onhelpEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onkeydownEventHandler();

    /// <summary>
    /// Keypress is the only key handler here that returns bool; keydown and keyup return void.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents_onkeypressEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onkeyupEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onlayoutcompleteEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onloadEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onlosecaptureEventHandler();

    /// <summary>
    /// The mouse handlers in this file, mousedown through mouseout, all return void.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onmousedownEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onmouseenterEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onmouseleaveEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onmousemoveEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents_onmouseoutEventHandler();
}
