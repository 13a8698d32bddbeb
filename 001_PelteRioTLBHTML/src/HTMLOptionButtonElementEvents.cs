/*
 * Declares parameterless delegate types, one per event name of the option button element event
 * group. Each is marked ComVisible(false), so COM registration and type library export leave it
 * out, and it stays a managed-only type. Some return void and some return bool, and none takes
 * arguments. Only types are declared here, so there is no shared state and no required call order;
 * all behaviour depends on the code that builds and invokes these delegates.
 */
namespace PelteRio.TLB.HTML {
	using System.Runtime.InteropServices;

	/// <summary>
	/// A void handler hands nothing back to the invoker. Combining several with += runs them in
	/// subscription order, and an exception thrown by one stops the later ones from running.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onabortEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onactivateEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onafterupdateEventHandler();

	/// <summary>
	/// A bool return lets a handler pass a value back to the invoker. When several handlers are
	/// combined, invoking the multicast delegate returns only the last handler's result: handlers
	/// returning true and then false yield false, and the true is lost. Callers who need every
	/// answer must walk GetInvocationList.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onbeforeactivateEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onbeforecopyEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onbeforecutEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onbeforedeactivateEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onbeforeeditfocusEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onbeforepasteEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onbeforeupdateEventHandler();

	/// <summary>
	/// No event data arrives through parameters, so anything a handler needs has to come from state
	/// it captured or can reach itself.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onblurEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_oncellchangeEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onchangeEventHandler();

	/// <summary>
	/// Invoking a null reference of this type, which is what a field holds when nothing is
	/// subscribed, throws NullReferenceException. The ?.Invoke() pattern returns a nullable bool
	/// instead, and that value is null when no handler is attached.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onclickEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_oncontextmenuEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_oncontrolselectEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_oncopyEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_oncutEventHandler();

	/// <summary>
	/// A void type has no result to combine, so the number of subscribers changes only how many
	/// times work runs, not what the invoker gets back.
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_ondataavailableEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_ondatasetchangedEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_ondatasetcompleteEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_ondblclickEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_ondeactivateEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_ondragEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_ondragendEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_ondragenterEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_ondragleaveEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_ondragoverEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_ondragstartEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_ondropEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onerrorEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onerrorupdateEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onfilterchangeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onfocusEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onfocusinEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onfocusoutEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onhelpEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onkeydownEventHandler();

	/// <summary>
	/// The keypress type returns bool while the keydown and keyup types return void. A method group
	/// converts only where the return types match, so reusing one method for both shapes needs a
	/// lambda wrapper.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onkeypressEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onkeyupEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onlayoutcompleteEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onloadEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onlosecaptureEventHandler();

	/// <summary>
	/// Delegate types with identical signatures are still distinct. For example, a mousedown
	/// handler instance cannot be assigned to a mouseup variable directly; it must be rewrapped, as
	/// in new X(handler.Invoke).
	/// </summary>
	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmousedownEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmouseenterEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmouseleaveEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmousemoveEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmouseoutEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmouseoverEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmouseupEventHandler();

	/// <summary>
	/// This bool-returning type sits among void mouse types, so existing mouse handler methods
	/// written as void will not bind to it.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onmousewheelEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmoveEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onmoveendEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onmovestartEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onpageEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onpasteEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onpropertychangeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onreadystatechangeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onresizeEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onresizeendEventHandler();

	/// <summary>
	/// The resizestart type returns bool, unlike the void resize and resizeend types that precede
	/// it. Code that treats the three alike must handle the differing return types.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onresizestartEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onrowenterEventHandler();

	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onrowexitEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onrowsdeleteEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onrowsinsertedEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onscrollEventHandler();

	[ComVisible(false)]
	public delegate void HTMLOptionButtonElementEvents_onselectEventHandler();

	/// <summary>
	/// The last type follows the same ComVisible(false), parameterless, bool-returning shape as the
	/// other bool types, so the multicast return rule noted above applies here too.
	/// </summary>
	[ComVisible(false)]
	public delegate bool HTMLOptionButtonElementEvents_onselectstartEventHandler();

}
