/*
 * Declares the delegate types and the event interface that managed code uses to subscribe to
 * events raised through a COM event source for a text input element. There are two delegate
 * families: one whose handlers take no arguments, and an Events2 family whose handlers each
 * receive the event object as a COM interface pointer. The HTMLInputTextElementEvents2_Event
 * interface exposes 67 events, and each is typed by an Events2 delegate. A subscriber attaches a
 * handler with +=, and the implementing class invokes it with the event object. Every type is
 * marked ComVisible(false), which keeps these managed-side shapes out of what COM clients see if
 * the assembly is exposed to COM.
 */
using System;
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    #region Event Handler Delegate Definitions
    /// <summary>
    /// ComVisible(false) affects only how the delegate appears from COM, not how managed code calls
    /// it. Handlers in this first family take no arguments, so they learn only that the event
    /// fired, not its details.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_onabortEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_onactivateEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_onafterupdateEventHandler();
    /// <summary>
    /// This is the first delegate here to return bool. In both families the return type varies from
    /// event to event: onbeforeactivate returns bool while onactivate returns void. Any change to a
    /// signature must match the value the event raiser expects to get back from the handler.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onbeforeactivateEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onbeforecopyEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onbeforecutEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onbeforedeactivateEventHandler();
    /// <summary>
    /// onbeforeeditfocus exists only in this parameterless family. Neither the Events2 family nor
    /// the interface has a counterpart for it.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_onbeforeeditfocusEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onbeforepasteEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onbeforeupdateEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_onblurEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_oncellchangeEventHandler();
    /// <summary>
    /// onchange returns bool even though it reports a finished change and has no "before" prefix.
    /// The prefix cannot be used to infer which handlers must return a value.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onchangeEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_onclickEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_oncontextmenuEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_oncontrolselectEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_oncopyEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_oncutEventHandler();
    /// <summary>
    /// The three data-set notifications all return void, so handlers for them cannot hand a result
    /// back to the raiser.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_ondataavailableEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_ondatasetchangedEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_ondatasetcompleteEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_ondblclickEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_ondeactivateEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_ondragEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_ondragendEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_ondragenterEventHandler();
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents_ondragleaveEventHandler();
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_ondragoverEventHandler();
    /// <summary>
    /// This family has 29 delegates and ends at ondragstart. Each of its names except
    /// onbeforeeditfocus has an Events2 namesake below with the same return type, so the two
    /// families can be changed in step.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents_ondragstartEventHandler();
    #endregion
    #region HTMLInputTextElementEvents2 Delegate Definitions
    /// <summary>
    /// Each Events2 delegate takes a single IHTMLEventObj. MarshalAs(UnmanagedType.Interface) has
    /// the interop layer pass it as a COM interface pointer, and In marks the parameter as
    /// travelling only from the raiser to the handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onabortEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onactivateEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onafterupdateEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// These before-events return bool, matching their parameterless namesakes. The handler sees
    /// the event object first and then hands back a boolean.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforeactivateEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforecopyEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforecutEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforedeactivateEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforepasteEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onbeforeupdateEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// onblur returns void, and so do onfocus, onfocusin and onfocusout further down. None of the
    /// focus-change handlers return a value.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onblurEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_oncellchangeEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onchangeEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onclickEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncontextmenuEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncontrolselectEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncopyEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_oncutEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondataavailableEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondatasetchangedEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondatasetcompleteEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondblclickEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondeactivateEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondragendEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragenterEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_ondragleaveEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragoverEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondragstartEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// ondrop has no parameterless counterpart. From here to the end of the family, each delegate
    /// (onerror, onfocus, the key and mouse events, onload and the rest) exists only in this
    /// event-object form.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_ondropEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onerrorEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// Here the update events pair differently from the error events: onerrorupdate returns bool,
    /// like onbeforeupdate, while onerror returns void.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onerrorupdateEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfilterchangeEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfocusEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfocusinEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onfocusoutEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// onhelp returns bool and takes the event object, so a handler can inspect the event before
    /// answering.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onhelpEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// Among the key events only onkeypress returns bool; onkeydown and onkeyup return void. A
    /// handler moved from one key event to another must change its return type.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onkeydownEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onkeypressEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onkeyupEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onlayoutcompleteEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onloadEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onlosecaptureEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// The mouse button, move and hover events (down, enter, leave, move, out, over, up) all return
    /// void. Only onmousewheel, further down, returns bool.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmousedownEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseenterEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseleaveEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmousemoveEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseoutEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseoverEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmouseupEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onmousewheelEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// The move and resize groups follow one pattern: the start event returns bool, while the plain
    /// event and the end event return void. For example, onmovestart returns bool, and onmove and
    /// onmoveend do not.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmoveEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onmoveendEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onmovestartEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onpageEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onpasteEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onpropertychangeEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onreadystatechangeEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onresizeEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onresizeendEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onresizestartEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// onrowenter returns void, while onrowexit returns bool. Of the row events only leaving a row
    /// passes a value back; onrowsdelete and onrowsinserted return void.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onrowenterEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onrowexitEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onrowsdeleteEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onrowsinsertedEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onscrollEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    /// <summary>
    /// onselect returns void and onselectstart returns bool. The same start-returns-bool split
    /// holds here as for move and resize.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLInputTextElementEvents2_onselectEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    [ComVisible(false)]
    public delegate bool HTMLInputTextElementEvents2_onselectstartEventHandler([MarshalAs(UnmanagedType.Interface), In] IHTMLEventObj pEvtObj);
    #endregion
    #region HTMLInputTextElementEvents2_Event Interface
    /// <summary>
    /// The value 16 equals TypeLibTypeFlags.FHidden, which flags the interface as hidden in
    /// type-library terms. Together with ComVisible(false), this makes the interface a managed-side
    /// way to subscribe rather than something COM clients browse.
    /// </summary>
    [TypeLibType((short)16)]
    [ComVisible(false)]
    public interface HTMLInputTextElementEvents2_Event
    {
        /// <summary>
        /// The events are declared in a different order from the delegates above, starting with
        /// onhelp and the click and key events. Each event uses the Events2 delegate of the same
        /// name, and all 67 Events2 delegates appear exactly once. An implementing class must
        /// supply add and remove accessors for every event.
        /// </summary>
        event HTMLInputTextElementEvents2_onhelpEventHandler onhelp;
        /// <summary>
        /// onclick and ondblclick both return bool, so any handler attached here must produce a
        /// boolean for the raiser.
        /// </summary>
        event HTMLInputTextElementEvents2_onclickEventHandler onclick;
        event HTMLInputTextElementEvents2_ondblclickEventHandler ondblclick;
        event HTMLInputTextElementEvents2_onkeypressEventHandler onkeypress;
        event HTMLInputTextElementEvents2_onkeydownEventHandler onkeydown;
        event HTMLInputTextElementEvents2_onkeyupEventHandler onkeyup;
        event HTMLInputTextElementEvents2_onmouseoutEventHandler onmouseout;
        event HTMLInputTextElementEvents2_onmouseoverEventHandler onmouseover;
        event HTMLInputTextElementEvents2_onmousemoveEventHandler onmousemove;
        event HTMLInputTextElementEvents2_onmousedownEventHandler onmousedown;
        event HTMLInputTextElementEvents2_onmouseupEventHandler onmouseup;
        event HTMLInputTextElementEvents2_onselectstartEventHandler onselectstart;
        event HTMLInputTextElementEvents2_onfilterchangeEventHandler onfilterchange;
        event HTMLInputTextElementEvents2_ondragstartEventHandler ondragstart;
        /// <summary>
        /// Across the update trio, onbeforeupdate returns bool, onafterupdate returns void and
        /// onerrorupdate returns bool. A handler moved between them has to change its return type.
        /// </summary>
        event HTMLInputTextElementEvents2_onbeforeupdateEventHandler onbeforeupdate;
        event HTMLInputTextElementEvents2_onafterupdateEventHandler onafterupdate;
        event HTMLInputTextElementEvents2_onerrorupdateEventHandler onerrorupdate;
        event HTMLInputTextElementEvents2_onrowexitEventHandler onrowexit;
        event HTMLInputTextElementEvents2_onrowenterEventHandler onrowenter;
        event HTMLInputTextElementEvents2_ondatasetchangedEventHandler ondatasetchanged;
        event HTMLInputTextElementEvents2_ondataavailableEventHandler ondataavailable;
        event HTMLInputTextElementEvents2_ondatasetcompleteEventHandler ondatasetcomplete;
        event HTMLInputTextElementEvents2_onlosecaptureEventHandler onlosecapture;
        event HTMLInputTextElementEvents2_onpropertychangeEventHandler onpropertychange;
        event HTMLInputTextElementEvents2_onscrollEventHandler onscroll;
        event HTMLInputTextElementEvents2_onfocusEventHandler onfocus;
        event HTMLInputTextElementEvents2_onblurEventHandler onblur;
        event HTMLInputTextElementEvents2_onresizeEventHandler onresize;
        /// <summary>
        /// Among the drag events, ondrag, ondragenter and ondragover return bool, while ondragend
        /// and ondragleave return void.
        /// </summary>
        event HTMLInputTextElementEvents2_ondragEventHandler ondrag;
        event HTMLInputTextElementEvents2_ondragendEventHandler ondragend;
        event HTMLInputTextElementEvents2_ondragenterEventHandler ondragenter;
        event HTMLInputTextElementEvents2_ondragoverEventHandler ondragover;
        event HTMLInputTextElementEvents2_ondragleaveEventHandler ondragleave;
        /// <summary>
        /// ondrop is the one event in this group with no parameterless delegate. Its handler can
        /// only be written in the event-object form.
        /// </summary>
        event HTMLInputTextElementEvents2_ondropEventHandler ondrop;
        /// <summary>
        /// For cut, copy and paste, both the before-event and the action event return bool, so each
        /// of these six handlers passes a value back.
        /// </summary>
        event HTMLInputTextElementEvents2_onbeforecutEventHandler onbeforecut;
        event HTMLInputTextElementEvents2_oncutEventHandler oncut;
        event HTMLInputTextElementEvents2_onbeforecopyEventHandler onbeforecopy;
        event HTMLInputTextElementEvents2_oncopyEventHandler oncopy;
        event HTMLInputTextElementEvents2_onbeforepasteEventHandler onbeforepaste;
        event HTMLInputTextElementEvents2_onpasteEventHandler onpaste;
        event HTMLInputTextElementEvents2_oncontextmenuEventHandler oncontextmenu;
        event HTMLInputTextElementEvents2_onrowsdeleteEventHandler onrowsdelete;
        event HTMLInputTextElementEvents2_onrowsinsertedEventHandler onrowsinserted;
        event HTMLInputTextElementEvents2_oncellchangeEventHandler oncellchange;
        event HTMLInputTextElementEvents2_onreadystatechangeEventHandler onreadystatechange;
        event HTMLInputTextElementEvents2_onlayoutcompleteEventHandler onlayoutcomplete;
        event HTMLInputTextElementEvents2_onpageEventHandler onpage;
        event HTMLInputTextElementEvents2_onmouseenterEventHandler onmouseenter;
        event HTMLInputTextElementEvents2_onmouseleaveEventHandler onmouseleave;
        /// <summary>
        /// The activation events appear as onactivate, ondeactivate, onbeforedeactivate,
        /// onbeforeactivate. The two before-events return bool, and the plain ones return void.
        /// </summary>
        event HTMLInputTextElementEvents2_onactivateEventHandler onactivate;
        event HTMLInputTextElementEvents2_ondeactivateEventHandler ondeactivate;
        event HTMLInputTextElementEvents2_onbeforedeactivateEventHandler onbeforedeactivate;
        event HTMLInputTextElementEvents2_onbeforeactivateEventHandler onbeforeactivate;
        /// <summary>
        /// onfocusin and onfocusout are declared apart from onfocus and onblur, but like them they
        /// return void.
        /// </summary>
        event HTMLInputTextElementEvents2_onfocusinEventHandler onfocusin;
        event HTMLInputTextElementEvents2_onfocusoutEventHandler onfocusout;
        event HTMLInputTextElementEvents2_onmoveEventHandler onmove;
        event HTMLInputTextElementEvents2_oncontrolselectEventHandler oncontrolselect;
        /// <summary>
        /// The start-returns-bool pattern holds through this run: onmovestart and onresizestart
        /// return bool, and onmove, onmoveend and onresizeend return void.
        /// </summary>
        event HTMLInputTextElementEvents2_onmovestartEventHandler onmovestart;
        event HTMLInputTextElementEvents2_onmoveendEventHandler onmoveend;
        event HTMLInputTextElementEvents2_onresizestartEventHandler onresizestart;
        event HTMLInputTextElementEvents2_onresizeendEventHandler onresizeend;
        /// <summary>
        /// onmousewheel is the only mouse event that returns bool, so its handler cannot share a
        /// delegate type with onmousemove.
        /// </summary>
        event HTMLInputTextElementEvents2_onmousewheelEventHandler onmousewheel;
        /// <summary>
        /// onchange returns bool and onselect returns void, even though they sit next to each other
        /// near the end of the list.
        /// </summary>
        event HTMLInputTextElementEvents2_onchangeEventHandler onchange;
        event HTMLInputTextElementEvents2_onselectEventHandler onselect;
        /// <summary>
        /// The final three events, onload, onerror and onabort, all return void. Each receives the
        /// event object, and none passes a value back to the raiser.
        /// </summary>
        event HTMLInputTextElementEvents2_onloadEventHandler onload;
        event HTMLInputTextElementEvents2_onerrorEventHandler onerror;
        event HTMLInputTextElementEvents2_onabortEventHandler onabort;
    }
    #endregion
}
