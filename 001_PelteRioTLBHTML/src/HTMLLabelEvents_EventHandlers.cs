#pragma warning disable 1591

namespace PelteRio.TLB.HTML
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComVisible(false) hides this delegate from COM clients, so it stays a managed-only type and
    /// is not exported into a type library. [In] marks the event object as passed into the handler
    /// only, and MarshalAs(UnmanagedType.Interface) makes the marshaler hand it over as a COM
    /// interface pointer rather than as an IDispatch or IUnknown variant. Every delegate in the
    /// HTMLLabelEvents2_ family repeats this parameter shape, so a change to it here should be made
    /// to all of them.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onactivateEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onafterupdateEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// Unlike onactivate and onafterupdate, this delegate returns bool, so whoever invokes it gets
    /// a value back from the handler. In this file every onbefore delegate returns bool, so every
    /// one of them produces a result that the invoking code can read.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforeactivateEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforecopyEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforecutEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforedeactivateEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforepasteEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onbeforeupdateEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// Focus-style notifications such as onblur, onfocus, onfocusin and onfocusout return void in
    /// both families, so a handler for them gives no value back to the invoking code.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onblurEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_oncellchangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// onclick returns bool, as do oncontextmenu, ondblclick and onhelp, so a handler attached
    /// through any of these must always produce a value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onclickEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncontextmenuEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncontrolselectEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// Clipboard events oncopy, oncut and onpaste return bool here, matching their onbeforecopy,
    /// onbeforecut and onbeforepaste counterparts.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncopyEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_oncutEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondataavailableEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondatasetchangedEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondatasetcompleteEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondblclickEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondeactivateEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// Drag events do not all share a signature. ondrag, ondragenter, ondragover, ondragstart and
    /// ondrop return bool, while ondragend and ondragleave return void. A handler for the wrong one
    /// of these will not convert to the delegate type.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondragendEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragenterEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_ondragleaveEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragoverEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondragstartEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_ondropEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onerrorupdateEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfilterchangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfocusEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfocusinEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onfocusoutEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onhelpEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// onkeydown and onkeyup return void but onkeypress returns bool, so key handlers with
    /// identical bodies still need different return types depending on which of the three they
    /// attach to.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onkeydownEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onkeypressEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onkeyupEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onlayoutcompleteEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onlosecaptureEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// Among the mouse delegates, only onmousewheel returns bool. onmousedown, onmouseup,
    /// onmousemove, onmouseover, onmouseout, onmouseenter and onmouseleave all return void.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmousedownEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseenterEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseleaveEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmousemoveEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseoutEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseoverEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmouseupEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onmousewheelEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmoveEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onmoveendEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// Within each start, ongoing and end group, only the start delegate returns bool: onmovestart
    /// does while onmove and onmoveend do not, and onresizestart does while onresize and
    /// onresizeend do not.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onmovestartEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onpageEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onpasteEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// onpropertychange and onreadystatechange exist only in the HTMLLabelEvents2_ family, so code
    /// using the parameterless family has no delegate type for them.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onpropertychangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onreadystatechangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onresizeEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onresizeendEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onresizestartEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onrowenterEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// onrowexit returns bool while onrowenter, onrowsdelete and onrowsinserted return void, so
    /// only the exit notification carries a handler result.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onrowexitEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onrowsdeleteEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onrowsinsertedEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents2_onscrollEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// onselectstart is the last HTMLLabelEvents2_ delegate. It and the resize, row and scroll
    /// delegates just above it have no HTMLLabelEvents_ counterpart in this file.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents2_onselectstartEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    /// <summary>
    /// The HTMLLabelEvents_ family keeps the same names and return types but has no parameters, so
    /// a handler attached through it receives no event object. Any details about the event must
    /// come from somewhere other than the delegate's arguments. Because there is no parameter,
    /// these declarations also carry no marshaling attributes beyond ComVisible(false).
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onactivateEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onafterupdateEventHandler();
    
    /// <summary>
    /// This delegate returns bool like its HTMLLabelEvents2_onbeforeactivate twin. Keeping the
    /// return types paired means a handler's result handling carries over when switching between
    /// the two families; only the parameter list changes.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforeactivateEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforecopyEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforecutEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforedeactivateEventHandler();
    
    /// <summary>
    /// onbeforeeditfocus appears only in this parameterless family. It returns void even though the
    /// other onbefore delegates in this file return bool, so it hands no result back.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onbeforeeditfocusEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforepasteEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onbeforeupdateEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onblurEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_oncellchangeEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onclickEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncontextmenuEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncontrolselectEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncopyEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_oncutEventHandler();
    
    /// <summary>
    /// The data events ondataavailable, ondatasetchanged and ondatasetcomplete return void in both
    /// families, while onerrorupdate returns bool in both.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondataavailableEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondatasetchangedEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondatasetcompleteEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondblclickEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondeactivateEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondragendEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragenterEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_ondragleaveEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragoverEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondragstartEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_ondropEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onerrorupdateEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfilterchangeEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfocusEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfocusinEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onfocusoutEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onhelpEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onkeydownEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onkeypressEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onkeyupEventHandler();
    
    /// <summary>
    /// onlayoutcomplete, onlosecapture and onpage return void in both families, so their handlers
    /// only observe the event.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onlayoutcompleteEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onlosecaptureEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmousedownEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseenterEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseleaveEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmousemoveEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseoutEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseoverEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmouseupEventHandler();
    
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onmousewheelEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmoveEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onmoveendEventHandler();
    
    /// <summary>
    /// onmovestart returns bool here as in the other family. This family has move delegates but no
    /// resize delegates.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onmovestartEventHandler();
    
    [ComVisible(false)]
    public delegate void HTMLLabelEvents_onpageEventHandler();
    
    /// <summary>
    /// onpaste is the last delegate in this family. A new event added here needs the return type
    /// that its HTMLLabelEvents2_ twin already has, if it has one, so the pairing described above
    /// keeps holding.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLLabelEvents_onpasteEventHandler();
}
