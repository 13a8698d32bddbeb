/*
 * Declares two families of event-handler delegate types for HTML form element events, for code
 * that connects COM event sources to .NET handlers. The Events2 family gives each delegate exactly
 * one IHTMLEventObj parameter, marshaled in as a COM interface, while the Events family gives each
 * delegate no parameters. Every event name that appears in both families has the same return type
 * in each, either void or bool, so a handler's return contract stays the same when switching
 * families. The delegates share no state and need no call order; each is an independent type that
 * only fixes a handler signature.
 */
namespace PelteRio.TLB.HTML
{

	#region Delegates

	/// <summary>
	/// Every delegate in this region carries ComVisible(false), which keeps the delegate type
	/// itself out of what the assembly exposes to COM, such as an exported type library. Only
	/// managed code sees these as types. Removing the attribute would make them visible to COM
	/// clients whenever the assembly is otherwise COM-visible.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onactivateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// The [In] and MarshalAs(UnmanagedType.Interface) attributes on pEvtObj take effect only when
	/// the delegate is marshaled across the managed and unmanaged boundary. There the argument
	/// travels as a COM interface pointer from caller to callee, and nothing is passed back out
	/// through the parameter. A direct managed Invoke ignores both attributes and passes the
	/// reference unchanged.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onafterupdateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// onbeforeactivate returns bool, while onactivate returns void. A method group converted to
	/// this delegate must return bool, so a void method will not compile against it. This
	/// declaration only hands the bool back to whoever invokes the delegate; it gives true and
	/// false no meaning of its own.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onbeforeactivateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// The clipboard events onbeforecopy, onbeforecut, onbeforepaste, oncopy, oncut and onpaste all
	/// return bool, both the before and the plain forms. A handler written for one of them can
	/// therefore be reused for any other as a method group, since all six share the same signature.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onbeforecopyEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// Nothing in these declarations rejects a null pEvtObj. A handler receives whatever reference
	/// the invoker passes, so a handler that reads members of the event object depends on the
	/// invoker supplying one.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onbeforecutEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// Among the Events2 delegates, each name starting with onbefore returns bool: activate, copy,
	/// cut, deactivate, paste and update. The matching activation events onactivate and
	/// ondeactivate return void, so the bool is offered only before the change.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onbeforedeactivateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onbeforepasteEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// The update trio is split by return type. onbeforeupdate and onerrorupdate return bool, while
	/// onafterupdate returns void. A single method cannot serve all three without a wrapper lambda
	/// that adapts its return type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onbeforeupdateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onblurEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// oncellchange returns void, as do the other data notifications ondataavailable,
	/// ondatasetchanged and ondatasetcomplete. With a void multicast delegate, each combined
	/// handler runs in invocation-list order, and an exception thrown by one stops the handlers
	/// after it from running.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_oncellchangeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// onclick and ondblclick return bool, unlike the button events onmousedown and onmouseup,
	/// which return void. A shared mouse handler therefore cannot be attached to both groups
	/// unchanged.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onclickEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// oncontextmenu returns bool, as do oncontrolselect and onhelp. When several handlers are
	/// combined into one bool delegate, Invoke returns only the last handler's result. For example,
	/// combining a handler that returns false with one that returns true yields true, and the false
	/// is lost.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_oncontextmenuEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_oncontrolselectEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_oncopyEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_oncutEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_ondataavailableEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_ondatasetchangedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_ondatasetcompleteEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_ondblclickEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_ondeactivateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// The drag events do not all share one shape. ondrag, ondragenter, ondragover, ondragstart and
	/// ondrop return bool, while ondragend and ondragleave return void. Code that subscribes to the
	/// whole set needs two handler signatures.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_ondragEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_ondragendEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_ondragenterEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_ondragleaveEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_ondragoverEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_ondragstartEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_ondropEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onerrorupdateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onfilterchangeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// onfocus, onfocusin, onfocusout and onblur all return void. Focus movement is reported to
	/// handlers without a value back, unlike onbeforeactivate and onbeforedeactivate.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onfocusEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onfocusinEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onfocusoutEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onhelpEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// Of the keyboard events, only onkeypress returns bool. onkeydown and onkeyup return void, so
	/// a single method shared across all three needs a wrapper for the press case.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onkeydownEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onkeypressEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onkeyupEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onlayoutcompleteEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onlosecaptureEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// Every mouse event named onmouse returns void except onmousewheel. That covers down, enter,
	/// leave, move, out, over and up.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmousedownEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmouseenterEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmouseleaveEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmousemoveEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmouseoutEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmouseoverEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmouseupEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// onmousewheel is the only mouse-named delegate here that returns bool. A void wheel handler
	/// must be wrapped, for example pEvtObj =&gt; { Handle(pEvtObj); return true; }, where choosing
	/// true is the caller's own decision.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onmousewheelEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// In the move group, only onmovestart returns bool, while onmove and onmoveend return void.
	/// The resize group follows the same split, with only onresizestart returning bool.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmoveEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onmoveendEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onmovestartEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onpageEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onpasteEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// onpropertychange and onreadystatechange return void. The declaration carries no property
	/// name or state value, so anything a handler learns about the change must come through
	/// pEvtObj.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onpropertychangeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onreadystatechangeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// onreset returns bool, and so does onsubmit. Both form-level actions give their handlers a
	/// value back to the invoker, unlike most notification-style events in this list.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onresetEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onresizeEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onresizeendEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onresizestartEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// Among the row events, only onrowexit returns bool. onrowenter, onrowsdelete and
	/// onrowsinserted return void.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onrowenterEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onrowexitEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onrowsdeleteEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onrowsinsertedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents2_onscrollEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// onselectstart returns bool, while onscroll, onpage, onlayoutcomplete, onlosecapture and
	/// onfilterchange return void. Each signature has to be matched separately when subscribing.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onselectstartEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
	/// <summary>
	/// Delegate types with identical signatures are still distinct types. An instance of this
	/// onsubmit delegate cannot be assigned to a variable of onreset's type. It needs a new
	/// delegate built from its Invoke method or from the original method group.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents2_onsubmitEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// Delegates in this family take no parameters, so nothing about the event reaches a handler
	/// through the call itself. Their return types mirror the IHTMLEventObj family name for name,
	/// which the onactivate and onafterupdate pair already shows as void.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onactivateEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onafterupdateEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onbeforeactivateEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onbeforecopyEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onbeforecutEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onbeforedeactivateEventHandler();
	/// <summary>
	/// onbeforeeditfocus is the only onbefore delegate in either family that returns void, and it
	/// has no IHTMLEventObj counterpart among the delegates above. A handler must not assume a bool
	/// result here just from the onbefore prefix.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onbeforeeditfocusEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onbeforepasteEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onbeforeupdateEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onblurEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_oncellchangeEventHandler();
	/// <summary>
	/// This onclick and the Events2 onclick are unrelated types, even though both return bool. The
	/// lambda () =&gt; true converts only to this one, and pEvtObj =&gt; true converts only to the
	/// Events2 version, so switching families means rewriting each handler's parameter list.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onclickEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_oncontextmenuEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_oncontrolselectEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_oncopyEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_oncutEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_ondataavailableEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_ondatasetchangedEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_ondatasetcompleteEventHandler();
	/// <summary>
	/// ondblclick keeps bool here as well. A parameterless handler can still be adapted to the
	/// Events2 form with pEvtObj =&gt; handler(), which simply discards the event object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_ondblclickEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_ondeactivateEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_ondragEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_ondragendEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_ondragenterEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_ondragleaveEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_ondragoverEventHandler();
	/// <summary>
	/// ondragstart returns bool in this family too, and ondragend returns void. So the same
	/// two-signature split found among the Events2 drag delegates applies here.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_ondragstartEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_ondropEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onerrorupdateEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onfilterchangeEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onfocusEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onfocusinEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onfocusoutEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onhelpEventHandler();
	/// <summary>
	/// onkeydown returns void in both families, and onkeypress and onkeyup keep their Events2
	/// return types as well. A maintainer adding a key event must copy the return type from its
	/// counterpart so the two families stay in agreement.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onkeydownEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLFormElementEvents_onkeypressEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onkeyupEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onlayoutcompleteEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onlosecaptureEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onmousedownEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onmouseenterEventHandler();
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onmouseleaveEventHandler();
	/// <summary>
	/// Declarations in each family are sorted alphabetically by event name, which keeps matching
	/// pairs easy to compare. Nothing depends on their order, since each delegate is a separate
	/// type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLFormElementEvents_onmousemoveEventHandler();


	#endregion Delegates
}
