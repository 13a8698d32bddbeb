/*
 * Declares delegate types for the same element events as the parameterless set, but each one takes
 * a single IHTMLEventObj argument, so a handler receives the event object directly. Each event
 * name that also appears in the parameterless set keeps the same return type here, void or bool,
 * so moving a handler between the two forms only means adding or dropping the parameter. All
 * delegates are marked ComVisible(false) and carry identical marshaling attributes on their one
 * parameter.
 */
namespace PelteRio.TLB.HTML
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The In attribute marshals pEvtObj only into the handler, so reassigning the parameter inside
	/// the handler is not copied back to the caller. MarshalAs(UnmanagedType.Interface) passes the
	/// object as a pointer to the IHTMLEventObj interface itself, not to IUnknown or IDispatch.
	/// These attributes take effect only when the delegate crosses between managed and unmanaged
	/// code; a plain managed invocation ignores them.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onafterupdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// onbeforeactivate and every other before-prefixed event in this file return bool, letting the
	/// handler pass a result back to whoever raises the event. Their follow-up events, such as
	/// ondeactivate and onafterupdate, return void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onbeforeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onbeforecopyEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onbeforecutEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onbeforedeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onbeforepasteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onbeforeupdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onblurEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_oncellchangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// Clicks, double-clicks, the context menu and control selection return bool. The
	/// onmouse-prefixed press, release and movement events further down return void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onclickEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_oncontextmenuEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_oncontrolselectEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_oncopyEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_oncutEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_ondataavailableEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_ondatasetchangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_ondatasetcompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_ondblclickEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_ondeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// In the drag family, ondrag, ondragenter, ondragover, ondragstart and ondrop return bool,
	/// while ondragend and ondragleave return void. A handler written for one group cannot be bound
	/// to a delegate of the other without changing its return type.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_ondragEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_ondragendEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_ondragenterEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_ondragleaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_ondragoverEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_ondragstartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_ondropEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onerrorupdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onfilterchangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// Focus changes (onfocus, onfocusin, onfocusout and onblur above) all return void, so a
	/// handler can observe them but has no return value to send back.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onfocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onfocusinEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onfocusoutEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onhelpEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onkeydownEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// Only onkeypress among the three key events returns bool; onkeydown and onkeyup are void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onkeypressEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onkeyupEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onlayoutcompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onlosecaptureEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmousedownEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmouseenterEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmouseleaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmousemoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmouseoutEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmouseoverEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmouseupEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// onmousewheel is the one onmouse-prefixed delegate that returns bool; the other seven are
	/// void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onmousewheelEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onmoveendEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// Of the move events only onmovestart returns bool; onmove and onmoveend are void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onmovestartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onpageEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onpasteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onpropertychangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onreadystatechangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onresizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onresizeendEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// onresizestart is the only bool delegate among the resize events. This matches the move and
	/// drag events, where the start delegate returns bool and the end delegate returns void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onresizestartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onrowenterEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// onrowexit returns bool, while onrowenter, onrowsdelete and onrowsinserted return void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onrowexitEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onrowsdeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onrowsinsertedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[ComVisible(false)]
	public delegate void HTMLElementEvents2_onscrollEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	/// <summary>
	/// onselectstart returns bool, unlike onscroll just above; like every delegate here, it
	/// receives the event object as its only argument.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents2_onselectstartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
}
