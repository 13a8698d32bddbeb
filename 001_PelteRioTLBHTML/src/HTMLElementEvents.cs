/*
 * Declares one delegate type for each element event, named after the event and taking no
 * parameters, so a handler learns only that the event fired and gets no event details through its
 * arguments. The delegates come in two shapes: void for events that only notify, and bool for
 * events whose handler passes a value back to the code that raises them. Every delegate carries
 * ComVisible(false), which keeps these managed-only types out of COM's view and out of any type
 * library exported from the assembly.
 */
namespace PelteRio.TLB.HTML
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// A method can be bound to one of these delegates only if its parameter list and return type
	/// match exactly, so changing either here forces every bound handler to change with it.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLElementEvents_onactivateEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onafterupdateEventHandler();

	/// <summary>
	/// onbeforeactivate returns bool, as do beforecopy, beforecut, beforedeactivate, beforepaste
	/// and beforeupdate, while the paired follow-up events such as onactivate and onafterupdate
	/// return void.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onbeforeactivateEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onbeforecopyEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onbeforecutEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onbeforedeactivateEventHandler();

	/// <summary>
	/// onbeforeeditfocus is the one before-prefixed delegate here that returns void, so the prefix
	/// alone does not decide the return type.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLElementEvents_onbeforeeditfocusEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onbeforepasteEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onbeforeupdateEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onblurEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_oncellchangeEventHandler();

	/// <summary>
	/// Click, context menu and control selection return bool. The onmouse-prefixed press, release
	/// and movement events further down return void, except onmousewheel.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onclickEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_oncontextmenuEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_oncontrolselectEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_oncopyEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_oncutEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_ondataavailableEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_ondatasetchangedEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_ondatasetcompleteEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_ondblclickEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_ondeactivateEventHandler();

	/// <summary>
	/// Within the drag family, ondrag, ondragenter, ondragover, ondragstart and ondrop return bool,
	/// while ondragend and ondragleave return void; binding a void method to one of the bool
	/// delegates does not compile.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents_ondragEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_ondragendEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_ondragenterEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_ondragleaveEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_ondragoverEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_ondragstartEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_ondropEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onerrorupdateEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onfilterchangeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onfocusEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onfocusinEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onfocusoutEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onhelpEventHandler();

	/// <summary>
	/// Of the three key events only onkeypress returns bool; onkeydown and onkeyup are void.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLElementEvents_onkeydownEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onkeypressEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onkeyupEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onlayoutcompleteEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onlosecaptureEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmousedownEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmouseenterEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmouseleaveEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmousemoveEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmouseoutEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmouseoverEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmouseupEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onmousewheelEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmoveEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onmoveendEventHandler();

	/// <summary>
	/// Of the move events only onmovestart returns bool; onmove and onmoveend are void, as are both
	/// resize delegates below.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onmovestartEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onpageEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLElementEvents_onpasteEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onpropertychangeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onreadystatechangeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onresizeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLElementEvents_onresizeendEventHandler();
}
