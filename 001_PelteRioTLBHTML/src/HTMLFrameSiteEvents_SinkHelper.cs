/*
 * Relays incoming event calls, one public method per event, to whichever delegate is stored in the
 * matching field, so receivers get the events as plain delegate calls. Methods with no return
 * value do nothing when their field is null. Methods returning bool pass back the delegate's
 * result, or false when no delegate is set. The internal constructor sets m_dwCookie to 0 and
 * clears every delegate field, so a new instance forwards nothing until delegates are assigned. No
 * method depends on another having run first; the fields are the only state they share.
 */
namespace PelteRio.TLB.HTML
{
	using System.Runtime.InteropServices;

[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed partial class HTMLFrameSiteEvents_SinkHelper
{
	/// <summary>
	/// Void forwarder: with no delegate stored the call is dropped silently, and any exception
	/// thrown by the delegate propagates to the caller unchanged.
	/// </summary>
	public void ondragleave()
	{
		// The delegate is invoked with no arguments, so a handler learns only that the event
		// happened, not any details about it.
		if (this.m_ondragleaveDelegate != null)
			this.m_ondragleaveDelegate();
	}

	/// <summary>
	/// Bool forwarder: the delegate's answer is returned as is, so a handler returning true makes
	/// ondrop return true, and a handler returning false makes it return false.
	/// </summary>
	public bool ondrop()
	{
		if (this.m_ondropDelegate != null)
			return this.m_ondropDelegate();
		// False is the fixed fallback when no handler is set. Every bool method in the class uses
		// it, so a caller cannot tell "no handler" apart from "handler returned false".
		return false;
	}

	public bool onbeforecut()
	{
		if (this.m_onbeforecutDelegate != null)
			return this.m_onbeforecutDelegate();
		return false;
	}

	public bool oncut()
	{
		if (this.m_oncutDelegate != null)
			return this.m_oncutDelegate();
		return false;
	}

	public bool onbeforecopy()
	{
		if (this.m_onbeforecopyDelegate != null)
			return this.m_onbeforecopyDelegate();
		return false;
	}

	public bool oncopy()
	{
		if (this.m_oncopyDelegate != null)
			return this.m_oncopyDelegate();
		return false;
	}

	public bool onbeforepaste()
	{
		if (this.m_onbeforepasteDelegate != null)
			return this.m_onbeforepasteDelegate();
		return false;
	}

	public bool onpaste()
	{
		if (this.m_onpasteDelegate != null)
			return this.m_onpasteDelegate();
		return false;
	}

	/// <summary>
	/// oncontextmenu follows the same rule as ondrop: its value is the handler's result when one is
	/// set, and false otherwise.
	/// </summary>
	public bool oncontextmenu()
	{
		if (this.m_oncontextmenuDelegate != null)
			return this.m_oncontextmenuDelegate();
		return false;
	}

	public void onrowsdelete()
	{
		if (this.m_onrowsdeleteDelegate != null)
			this.m_onrowsdeleteDelegate();
	}

	public void onrowsinserted()
	{
		if (this.m_onrowsinsertedDelegate != null)
			this.m_onrowsinsertedDelegate();
	}

	public void oncellchange()
	{
		if (this.m_oncellchangeDelegate != null)
			this.m_oncellchangeDelegate();
	}

	/// <summary>
	/// onreadystatechange returns nothing, so a handler here can react to the change but cannot
	/// send a value back through this method.
	/// </summary>
	public void onreadystatechange()
	{
		if (this.m_onreadystatechangeDelegate != null)
			this.m_onreadystatechangeDelegate();
	}

	public void onbeforeeditfocus()
	{
		if (this.m_onbeforeeditfocusDelegate != null)
			this.m_onbeforeeditfocusDelegate();
	}

	public void onlayoutcomplete()
	{
		if (this.m_onlayoutcompleteDelegate != null)
			this.m_onlayoutcompleteDelegate();
	}

	public void onpage()
	{
		if (this.m_onpageDelegate != null)
			this.m_onpageDelegate();
	}

	/// <summary>
	/// Most before-named methods return bool so a handler's answer can flow back: onbeforecut,
	/// onbeforecopy, onbeforepaste, onbeforedeactivate, onbeforeactivate and onbeforeupdate.
	/// onbeforeeditfocus is the one that returns nothing.
	/// </summary>
	public bool onbeforedeactivate()
	{
		if (this.m_onbeforedeactivateDelegate != null)
			return this.m_onbeforedeactivateDelegate();
		return false;
	}

	public bool onbeforeactivate()
	{
		if (this.m_onbeforeactivateDelegate != null)
			return this.m_onbeforeactivateDelegate();
		return false;
	}

	public void onmove()
	{
		if (this.m_onmoveDelegate != null)
			this.m_onmoveDelegate();
	}

	public bool oncontrolselect()
	{
		if (this.m_oncontrolselectDelegate != null)
			return this.m_oncontrolselectDelegate();
		return false;
	}

	/// <summary>
	/// onmovestart and onresizestart return bool, while their counterparts onmoveend and
	/// onresizeend return nothing. Only the start of a move or resize can carry a handler's result
	/// back.
	/// </summary>
	public bool onmovestart()
	{
		if (this.m_onmovestartDelegate != null)
			return this.m_onmovestartDelegate();
		return false;
	}

	public void onmoveend()
	{
		if (this.m_onmoveendDelegate != null)
			this.m_onmoveendDelegate();
	}

	public bool onresizestart()
	{
		if (this.m_onresizestartDelegate != null)
			return this.m_onresizestartDelegate();
		return false;
	}

	public void onresizeend()
	{
		if (this.m_onresizeendDelegate != null)
			this.m_onresizeendDelegate();
	}

	public void onmouseenter()
	{
		if (this.m_onmouseenterDelegate != null)
			this.m_onmouseenterDelegate();
	}

	public void onmouseleave()
	{
		if (this.m_onmouseleaveDelegate != null)
			this.m_onmouseleaveDelegate();
	}

	public bool onmousewheel()
	{
		if (this.m_onmousewheelDelegate != null)
			return this.m_onmousewheelDelegate();
		return false;
	}

	public void onactivate()
	{
		if (this.m_onactivateDelegate != null)
			this.m_onactivateDelegate();
	}

	public void ondeactivate()
	{
		if (this.m_ondeactivateDelegate != null)
			this.m_ondeactivateDelegate();
	}

	public void onfocusin()
	{
		if (this.m_onfocusinDelegate != null)
			this.m_onfocusinDelegate();
	}

	public void onfocusout()
	{
		if (this.m_onfocusoutDelegate != null)
			this.m_onfocusoutDelegate();
	}

	public void onload()
	{
		if (this.m_onloadDelegate != null)
			this.m_onloadDelegate();
	}

	public bool onhelp()
	{
		if (this.m_onhelpDelegate != null)
			return this.m_onhelpDelegate();
		return false;
	}

	/// <summary>
	/// onclick and ondblclick return the handler's bool, but onmousedown and onmouseup return
	/// nothing. Of the mouse-button methods, only the click-level ones pass a result back.
	/// </summary>
	public bool onclick()
	{
		if (this.m_onclickDelegate != null)
			return this.m_onclickDelegate();
		return false;
	}

	public bool ondblclick()
	{
		if (this.m_ondblclickDelegate != null)
			return this.m_ondblclickDelegate();
		return false;
	}

	/// <summary>
	/// onkeypress returns bool, while onkeydown and onkeyup are void. Only the key-press event
	/// gives its handler a return path.
	/// </summary>
	public bool onkeypress()
	{
		if (this.m_onkeypressDelegate != null)
			return this.m_onkeypressDelegate();
		return false;
	}

	public void onkeydown()
	{
		if (this.m_onkeydownDelegate != null)
			this.m_onkeydownDelegate();
	}

	public void onkeyup()
	{
		if (this.m_onkeyupDelegate != null)
			this.m_onkeyupDelegate();
	}

	public void onmouseout()
	{
		if (this.m_onmouseoutDelegate != null)
			this.m_onmouseoutDelegate();
	}

	public void onmouseover()
	{
		if (this.m_onmouseoverDelegate != null)
			this.m_onmouseoverDelegate();
	}

	public void onmousemove()
	{
		if (this.m_onmousemoveDelegate != null)
			this.m_onmousemoveDelegate();
	}

	public void onmousedown()
	{
		if (this.m_onmousedownDelegate != null)
			this.m_onmousedownDelegate();
	}

	public void onmouseup()
	{
		if (this.m_onmouseupDelegate != null)
			this.m_onmouseupDelegate();
	}

	public bool onselectstart()
	{
		if (this.m_onselectstartDelegate != null)
			return this.m_onselectstartDelegate();
		return false;
	}

	public void onfilterchange()
	{
		if (this.m_onfilterchangeDelegate != null)
			this.m_onfilterchangeDelegate();
	}

	public bool ondragstart()
	{
		if (this.m_ondragstartDelegate != null)
			return this.m_ondragstartDelegate();
		return false;
	}

	public bool onbeforeupdate()
	{
		if (this.m_onbeforeupdateDelegate != null)
			return this.m_onbeforeupdateDelegate();
		return false;
	}

	public void onafterupdate()
	{
		if (this.m_onafterupdateDelegate != null)
			this.m_onafterupdateDelegate();
	}

	/// <summary>
	/// onbeforeupdate and onerrorupdate return bool, while onafterupdate between them returns
	/// nothing. Changing any of these return types changes what callers receive.
	/// </summary>
	public bool onerrorupdate()
	{
		if (this.m_onerrorupdateDelegate != null)
			return this.m_onerrorupdateDelegate();
		return false;
	}

	public bool onrowexit()
	{
		if (this.m_onrowexitDelegate != null)
			return this.m_onrowexitDelegate();
		return false;
	}

	public void onrowenter()
	{
		if (this.m_onrowenterDelegate != null)
			this.m_onrowenterDelegate();
	}

	public void ondatasetchanged()
	{
		if (this.m_ondatasetchangedDelegate != null)
			this.m_ondatasetchangedDelegate();
	}

	public void ondataavailable()
	{
		if (this.m_ondataavailableDelegate != null)
			this.m_ondataavailableDelegate();
	}

	public void ondatasetcomplete()
	{
		if (this.m_ondatasetcompleteDelegate != null)
			this.m_ondatasetcompleteDelegate();
	}

	public void onlosecapture()
	{
		if (this.m_onlosecaptureDelegate != null)
			this.m_onlosecaptureDelegate();
	}

	public void onpropertychange()
	{
		if (this.m_onpropertychangeDelegate != null)
			this.m_onpropertychangeDelegate();
	}

	public void onscroll()
	{
		if (this.m_onscrollDelegate != null)
			this.m_onscrollDelegate();
	}

	public void onfocus()
	{
		if (this.m_onfocusDelegate != null)
			this.m_onfocusDelegate();
	}

	public void onblur()
	{
		if (this.m_onblurDelegate != null)
			this.m_onblurDelegate();
	}

	public void onresize()
	{
		if (this.m_onresizeDelegate != null)
			this.m_onresizeDelegate();
	}

	/// <summary>
	/// Among the drag methods, ondrag, ondragstart, ondragenter, ondragover and ondrop return the
	/// handler's bool, while ondragend and ondragleave return nothing.
	/// </summary>
	public bool ondrag()
	{
		if (this.m_ondragDelegate != null)
			return this.m_ondragDelegate();
		return false;
	}

	public void ondragend()
	{
		if (this.m_ondragendDelegate != null)
			this.m_ondragendDelegate();
	}

	public bool ondragenter()
	{
		if (this.m_ondragenterDelegate != null)
			return this.m_ondragenterDelegate();
		return false;
	}

	public bool ondragover()
	{
		if (this.m_ondragoverDelegate != null)
			return this.m_ondragoverDelegate();
		return false;
	}

	/// <summary>
	/// The constructor is internal and the class is sealed, so only code in the same assembly can
	/// create an instance and no subclass can change the forwarding.
	/// </summary>
	internal HTMLFrameSiteEvents_SinkHelper()
	{
		// With m_dwCookie at 0 and every delegate null, a newly built helper is inert. Each void
		// method returns at once and each bool method answers false until delegates are stored in
		// the fields.
		this.m_dwCookie = 0;
		// The delegate fields are cleared in the same order as the forwarding methods above, which
		// makes it easy to check that each event has both a method and a reset.
		this.m_ondragleaveDelegate = null;
		this.m_ondropDelegate = null;
		this.m_onbeforecutDelegate = null;
		this.m_oncutDelegate = null;
		this.m_onbeforecopyDelegate = null;
		this.m_oncopyDelegate = null;
		this.m_onbeforepasteDelegate = null;
		this.m_onpasteDelegate = null;
		this.m_oncontextmenuDelegate = null;
		this.m_onrowsdeleteDelegate = null;
		this.m_onrowsinsertedDelegate = null;
		this.m_oncellchangeDelegate = null;
		this.m_onreadystatechangeDelegate = null;
		this.m_onbeforeeditfocusDelegate = null;
		this.m_onlayoutcompleteDelegate = null;
		this.m_onpageDelegate = null;
		this.m_onbeforedeactivateDelegate = null;
		this.m_onbeforeactivateDelegate = null;
		this.m_onmoveDelegate = null;
		this.m_oncontrolselectDelegate = null;
		this.m_onmovestartDelegate = null;
		this.m_onmoveendDelegate = null;
		this.m_onresizestartDelegate = null;
		this.m_onresizeendDelegate = null;
		this.m_onmouseenterDelegate = null;
		this.m_onmouseleaveDelegate = null;
		this.m_onmousewheelDelegate = null;
		this.m_onactivateDelegate = null;
		this.m_ondeactivateDelegate = null;
		this.m_onfocusinDelegate = null;
		this.m_onfocusoutDelegate = null;
		this.m_onloadDelegate = null;
		this.m_onhelpDelegate = null;
		this.m_onclickDelegate = null;
		this.m_ondblclickDelegate = null;
		this.m_onkeypressDelegate = null;
		this.m_onkeydownDelegate = null;
		this.m_onkeyupDelegate = null;
		this.m_onmouseoutDelegate = null;
		this.m_onmouseoverDelegate = null;
		this.m_onmousemoveDelegate = null;
		this.m_onmousedownDelegate = null;
		this.m_onmouseupDelegate = null;
		this.m_onselectstartDelegate = null;
		this.m_onfilterchangeDelegate = null;
		this.m_ondragstartDelegate = null;
		this.m_onbeforeupdateDelegate = null;
		this.m_onafterupdateDelegate = null;
		this.m_onerrorupdateDelegate = null;
		this.m_onrowexitDelegate = null;
		this.m_onrowenterDelegate = null;
		this.m_ondatasetchangedDelegate = null;
		this.m_ondataavailableDelegate = null;
		this.m_ondatasetcompleteDelegate = null;
		this.m_onlosecaptureDelegate = null;
		this.m_onpropertychangeDelegate = null;
		this.m_onscrollDelegate = null;
		this.m_onfocusDelegate = null;
		this.m_onblurDelegate = null;
		this.m_onresizeDelegate = null;
		this.m_ondragDelegate = null;
		this.m_ondragendDelegate = null;
		this.m_ondragenterDelegate = null;
		// This is the last reset. A new event field needs a null assignment here to keep the
		// all-cleared starting state, plus a forwarding method above that follows the void or bool
		// pattern.
		this.m_ondragoverDelegate = null;
	}
}
}
