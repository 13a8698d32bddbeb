/*
 * Declares managed handler types for the HTMLImgEvents2 set of image-element events, one delegate
 * per event. Each delegate takes the event's IHTMLEventObj as a COM interface pointer. Every
 * delegate is marked ComVisible(false), so none is exported to a COM type library or shown to COM
 * clients; they are used from .NET code that subscribes to these events. Some delegates return
 * bool and the others return void. The return type is part of each delegate's signature, so every
 * handler method must match it exactly, and changing one here breaks every handler already bound
 * to that delegate.
 */
namespace PelteRio.TLB.HTML {
    /// <summary>
    /// In marshals the event object in one direction only, from the caller into the handler.
    /// MarshalAs with UnmanagedType.Interface passes it as a pointer to the IHTMLEventObj interface
    /// itself, rather than as IUnknown or IDispatch. Every delegate in this file repeats this exact
    /// parameter declaration, so a change to how the event object is marshalled has to be made on
    /// each one or the handlers stop matching one another.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onabortEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onactivateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// The after-update handler returns nothing, while the before-update handler further down
    /// returns bool. The same split recurs across this file: the before or start side returns bool
    /// and the plain or end side returns void for activate and deactivate, drag and dragend,
    /// movestart and moveend, and resizestart and resizeend.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onafterupdateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// A bool delegate can hold several handlers. When it is invoked as a multicast delegate, C#
    /// runs them in the order they were added and returns only the last one's result. For example,
    /// with two handlers attached that return true and then false, the invocation yields false and
    /// the first handler's true is discarded.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforeactivateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// The before-copy, before-cut and before-paste handlers all return bool. So do the plain copy,
    /// cut and paste handlers declared further down, so the whole clipboard family shares the bool
    /// signature.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforecopyEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforecutEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforedeactivateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforepasteEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onbeforeupdateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Blur returns void, as do focus, focusin, focusout and deactivate further down. Among the
    /// focus and activation handlers, only the before-activate and before-deactivate ones return a
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onblurEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Cell change returns void, like the data-available, dataset-changed, dataset-complete,
    /// rows-inserted and rows-delete handlers. Among the data-related handlers, only before-update,
    /// errorupdate and rowexit return bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_oncellchangeEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Click returns bool, and so do double-click and context menu. The raw mouse-button handlers,
    /// mousedown and mouseup, return void, so a handler written for one group cannot be reused for
    /// the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onclickEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncontextmenuEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Control select returns bool, like the other selection-related handler, selectstart, at the
    /// end of this file.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncontrolselectEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncopyEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_oncutEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// The three data handlers here all return void, so binding a handler that computes a bool
    /// result to them will not compile.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_ondataavailableEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_ondatasetchangedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_ondatasetcompleteEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondblclickEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_ondeactivateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Among the drag handlers, drag, dragenter, dragover, dragstart and drop return bool, while
    /// dragend and dragleave return void. Dragleave sits between two bool handlers, so check the
    /// return type for each delegate rather than assuming one per group.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_ondragendEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragenterEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_ondragleaveEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragoverEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondragstartEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_ondropEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onerror and onerrorupdate have similar names but different signatures: the first returns
    /// void and the next returns bool. They are distinct types and cannot be assigned to each
    /// other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onerrorEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onerrorupdateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onfilterchangeEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onfocusEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onfocusinEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onfocusoutEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// The help handler returns bool, while none of the neighbouring focus handlers do.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onhelpEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Of the three key handlers, only keypress returns bool; keydown and keyup return void.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onkeydownEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onkeypressEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onkeyupEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Layout complete, load and lose capture all return void, so there is nothing to hand back to
    /// the invoker for these.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onlayoutcompleteEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onloadEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onlosecaptureEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Mouse handlers from mousedown through mouseup return void. Mousewheel is the only mouse
    /// handler in this file that returns bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmousedownEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseenterEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseleaveEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmousemoveEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseoutEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseoverEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmouseupEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onmousewheelEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// For moving, movestart returns bool while move and moveend return void, following the
    /// start-versus-end split noted above.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmoveEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onmoveendEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onmovestartEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// The page handler returns void.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onpageEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onpasteEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Property change and ready-state change both return void, so their handlers only receive the
    /// event object and give nothing back.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onpropertychangeEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onreadystatechangeEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// For resizing, resizestart returns bool, while resize and resizeend return void; this mirrors
    /// the move handlers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onresizeEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onresizeendEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onresizestartEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Rowenter, rowsdelete and rowsinserted return void. Rowexit is the only row handler that
    /// returns bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onrowenterEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onrowexitEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onrowsdeleteEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onrowsinsertedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Scroll returns void, unlike the selectstart handler that follows it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLImgEvents2_onscrollEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Selectstart returns bool. If several handlers are attached, only the last one's result
    /// reaches the invoker.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLImgEvents2_onselectstartEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
}
