/*
 * Forwards each event notification to a delegate held in a matching field, so a handler receives
 * an event only once that field is assigned. Each method reads its own field and does nothing when
 * the field is null. Methods that return bool pass back the handler's result, or false when no
 * handler is set. The internal constructor resets the cookie to zero and every delegate field to
 * null, so a new helper forwards nothing until the fields are filled in. The attributes stop COM
 * from generating a class interface and mark the type hidden in the type library.
 */
namespace PelteRio.TLB.HTML
{
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)] 
public sealed partial class HTMLAreaEvents_SinkHelper
{
	/// <summary>
	/// Handlers of void events take no arguments, so nothing about the event reaches them through
	/// this call.
	/// </summary>
	public void ondragleave()
	{
		// Without this check, an event that no handler has claimed would throw
		// NullReferenceException instead of being ignored.
		if (m_ondragleaveDelegate != null)
			m_ondragleaveDelegate();
	}

	/// <summary>
	/// Bool events return the handler's own result unchanged, so whatever the handler decides
	/// reaches the caller as is.
	/// </summary>
	public bool ondrop()
	{
		if (m_ondropDelegate != null)
			return m_ondropDelegate();
		// With no handler assigned the caller gets false; for example, with the drop field null
		// this returns false, and with a handler that returns true it returns true.
		return false;
	}

	/// <summary>
	/// The "before" and plain versions of cut, copy and paste each have their own field, so
	/// assigning one handler leaves the other event unhandled.
	/// </summary>
	public bool onbeforecut()
	{
		if (m_onbeforecutDelegate != null)
			return m_onbeforecutDelegate();
		return false;
	}

	public bool oncut()
	{
		if (m_oncutDelegate != null)
			return m_oncutDelegate();
		return false;
	}

	public bool onbeforecopy()
	{
		if (m_onbeforecopyDelegate != null)
			return m_onbeforecopyDelegate();
		return false;
	}

	public bool oncopy()
	{
		if (m_oncopyDelegate != null)
			return m_oncopyDelegate();
		return false;
	}

	public bool onbeforepaste()
	{
		if (m_onbeforepasteDelegate != null)
			return m_onbeforepasteDelegate();
		return false;
	}

	public bool onpaste()
	{
		if (m_onpasteDelegate != null)
			return m_onpasteDelegate();
		return false;
	}

	/// <summary>
	/// Same null-check-then-forward pattern; a missing context menu handler yields false, not an
	/// exception.
	/// </summary>
	public bool oncontextmenu()
	{
		if (m_oncontextmenuDelegate != null)
			return m_oncontextmenuDelegate();
		return false;
	}

	/// <summary>
	/// Row and cell events are void, so a handler here cannot send a value back through this
	/// helper.
	/// </summary>
	public void onrowsdelete()
	{
		if (m_onrowsdeleteDelegate != null)
			m_onrowsdeleteDelegate();
	}

	public void onrowsinserted()
	{
		if (m_onrowsinsertedDelegate != null)
			m_onrowsinsertedDelegate();
	}

	public void oncellchange()
	{
		if (m_oncellchangeDelegate != null)
			m_oncellchangeDelegate();
	}

	public void onreadystatechange()
	{
		if (m_onreadystatechangeDelegate != null)
			m_onreadystatechangeDelegate();
	}

	public void onbeforeeditfocus()
	{
		if (m_onbeforeeditfocusDelegate != null)
			m_onbeforeeditfocusDelegate();
	}

	public void onlayoutcomplete()
	{
		if (m_onlayoutcompleteDelegate != null)
			m_onlayoutcompleteDelegate();
	}

	public void onpage()
	{
		if (m_onpageDelegate != null)
			m_onpageDelegate();
	}

	/// <summary>
	/// The activate and deactivate pairs mix shapes: the "before" events return bool, while
	/// onactivate and ondeactivate further down return nothing.
	/// </summary>
	public bool onbeforedeactivate()
	{
		if (m_onbeforedeactivateDelegate != null)
			return m_onbeforedeactivateDelegate();
		return false;
	}

	public bool onbeforeactivate()
	{
		if (m_onbeforeactivateDelegate != null)
			return m_onbeforeactivateDelegate();
		return false;
	}

	public void onmove()
	{
		if (m_onmoveDelegate != null)
			m_onmoveDelegate();
	}

	/// <summary>
	/// Like the other bool events, control selection falls back to false when its field is null.
	/// </summary>
	public bool oncontrolselect()
	{
		if (m_oncontrolselectDelegate != null)
			return m_oncontrolselectDelegate();
		return false;
	}

	public bool onmovestart()
	{
		if (m_onmovestartDelegate != null)
			return m_onmovestartDelegate();
		return false;
	}

	public void onmoveend()
	{
		if (m_onmoveendDelegate != null)
			m_onmoveendDelegate();
	}

	public bool onresizestart()
	{
		if (m_onresizestartDelegate != null)
			return m_onresizestartDelegate();
		return false;
	}

	public void onresizeend()
	{
		if (m_onresizeendDelegate != null)
			m_onresizeendDelegate();
	}

	public void onmouseenter()
	{
		if (m_onmouseenterDelegate != null)
			m_onmouseenterDelegate();
	}

	public void onmouseleave()
	{
		if (m_onmouseleaveDelegate != null)
			m_onmouseleaveDelegate();
	}

	/// <summary>
	/// The mouse wheel event returns bool, while enter and leave above it are void; the signature
	/// follows the delegate type of the field it calls.
	/// </summary>
	public bool onmousewheel()
	{
		if (m_onmousewheelDelegate != null)
			return m_onmousewheelDelegate();
		return false;
	}

	public void onactivate()
	{
		if (m_onactivateDelegate != null)
			m_onactivateDelegate();
	}

	public void ondeactivate()
	{
		if (m_ondeactivateDelegate != null)
			m_ondeactivateDelegate();
	}

	public void onfocusin()
	{
		if (m_onfocusinDelegate != null)
			m_onfocusinDelegate();
	}

	public void onfocusout()
	{
		if (m_onfocusoutDelegate != null)
			m_onfocusoutDelegate();
	}

	public bool onhelp()
	{
		if (m_onhelpDelegate != null)
			return m_onhelpDelegate();
		return false;
	}

	/// <summary>
	/// Click and double-click each forward to a separate field, so a double-click handler is not
	/// reached through onclick.
	/// </summary>
	public bool onclick()
	{
		if (m_onclickDelegate != null)
			return m_onclickDelegate();
		return false;
	}

	public bool ondblclick()
	{
		if (m_ondblclickDelegate != null)
			return m_ondblclickDelegate();
		return false;
	}

	public bool onkeypress()
	{
		if (m_onkeypressDelegate != null)
			return m_onkeypressDelegate();
		return false;
	}

	/// <summary>
	/// Key down and key up are void, while key press returns bool; changing a method's return type
	/// also requires changing its field's delegate type.
	/// </summary>
	public void onkeydown()
	{
		if (m_onkeydownDelegate != null)
			m_onkeydownDelegate();
	}

	public void onkeyup()
	{
		if (m_onkeyupDelegate != null)
			m_onkeyupDelegate();
	}

	public void onmouseout()
	{
		if (m_onmouseoutDelegate != null)
			m_onmouseoutDelegate();
	}

	public void onmouseover()
	{
		if (m_onmouseoverDelegate != null)
			m_onmouseoverDelegate();
	}

	public void onmousemove()
	{
		if (m_onmousemoveDelegate != null)
			m_onmousemoveDelegate();
	}

	public void onmousedown()
	{
		if (m_onmousedownDelegate != null)
			m_onmousedownDelegate();
	}

	public void onmouseup()
	{
		if (m_onmouseupDelegate != null)
			m_onmouseupDelegate();
	}

	public bool onselectstart()
	{
		if (m_onselectstartDelegate != null)
			return m_onselectstartDelegate();
		return false;
	}

	public void onfilterchange()
	{
		if (m_onfilterchangeDelegate != null)
			m_onfilterchangeDelegate();
	}

	public bool ondragstart()
	{
		if (m_ondragstartDelegate != null)
			return m_ondragstartDelegate();
		return false;
	}

	/// <summary>
	/// The update group mixes shapes: before-update and error-update return bool, while
	/// after-update returns nothing.
	/// </summary>
	public bool onbeforeupdate()
	{
		if (m_onbeforeupdateDelegate != null)
			return m_onbeforeupdateDelegate();
		return false;
	}

	public void onafterupdate()
	{
		if (m_onafterupdateDelegate != null)
			m_onafterupdateDelegate();
	}

	public bool onerrorupdate()
	{
		if (m_onerrorupdateDelegate != null)
			return m_onerrorupdateDelegate();
		return false;
	}

	public bool onrowexit()
	{
		if (m_onrowexitDelegate != null)
			return m_onrowexitDelegate();
		return false;
	}

	public void onrowenter()
	{
		if (m_onrowenterDelegate != null)
			m_onrowenterDelegate();
	}

	public void ondatasetchanged()
	{
		if (m_ondatasetchangedDelegate != null)
			m_ondatasetchangedDelegate();
	}

	public void ondataavailable()
	{
		if (m_ondataavailableDelegate != null)
			m_ondataavailableDelegate();
	}

	public void ondatasetcomplete()
	{
		if (m_ondatasetcompleteDelegate != null)
			m_ondatasetcompleteDelegate();
	}

	public void onlosecapture()
	{
		if (m_onlosecaptureDelegate != null)
			m_onlosecaptureDelegate();
	}

	public void onpropertychange()
	{
		if (m_onpropertychangeDelegate != null)
			m_onpropertychangeDelegate();
	}

	public void onscroll()
	{
		if (m_onscrollDelegate != null)
			m_onscrollDelegate();
	}

	public void onfocus()
	{
		if (m_onfocusDelegate != null)
			m_onfocusDelegate();
	}

	public void onblur()
	{
		if (m_onblurDelegate != null)
			m_onblurDelegate();
	}

	public void onresize()
	{
		if (m_onresizeDelegate != null)
			m_onresizeDelegate();
	}

	/// <summary>
	/// The drag events split: drag, drag enter and drag over return bool, while drag end and drag
	/// leave are void.
	/// </summary>
	public bool ondrag()
	{
		if (m_ondragDelegate != null)
			return m_ondragDelegate();
		return false;
	}

	public void ondragend()
	{
		if (m_ondragendDelegate != null)
			m_ondragendDelegate();
	}

	public bool ondragenter()
	{
		if (m_ondragenterDelegate != null)
			return m_ondragenterDelegate();
		return false;
	}

	public bool ondragover()
	{
		if (m_ondragoverDelegate != null)
			return m_ondragoverDelegate();
		return false;
	}

	/// <summary>
	/// Being internal, only code in the same assembly can create the helper; it starts with no
	/// handlers at all.
	/// </summary>
	internal  HTMLAreaEvents_SinkHelper()
	{
		// The cookie starts at zero and is not read or changed by any method here.
		m_dwCookie = 0;
		// Null is already the default value of these fields, so these assignments only make the
		// starting state explicit; a newly added delegate field would still start as null without
		// a line here.
		m_ondragleaveDelegate = null;
		m_ondropDelegate = null;
		m_onbeforecutDelegate = null;
		m_oncutDelegate = null;
		m_onbeforecopyDelegate = null;
		m_oncopyDelegate = null;
		m_onbeforepasteDelegate = null;
		m_onpasteDelegate = null;
		m_oncontextmenuDelegate = null;
		m_onrowsdeleteDelegate = null;
		m_onrowsinsertedDelegate = null;
		m_oncellchangeDelegate = null;
		m_onreadystatechangeDelegate = null;
		m_onbeforeeditfocusDelegate = null;
		m_onlayoutcompleteDelegate = null;
		m_onpageDelegate = null;
		m_onbeforedeactivateDelegate = null;
		m_onbeforeactivateDelegate = null;
		m_onmoveDelegate = null;
		m_oncontrolselectDelegate = null;
		m_onmovestartDelegate = null;
		m_onmoveendDelegate = null;
		m_onresizestartDelegate = null;
		m_onresizeendDelegate = null;
		m_onmouseenterDelegate = null;
		m_onmouseleaveDelegate = null;
		m_onmousewheelDelegate = null;
		m_onactivateDelegate = null;
		m_ondeactivateDelegate = null;
		m_onfocusinDelegate = null;
		m_onfocusoutDelegate = null;
		m_onhelpDelegate = null;
		m_onclickDelegate = null;
		m_ondblclickDelegate = null;
		m_onkeypressDelegate = null;
		m_onkeydownDelegate = null;
		m_onkeyupDelegate = null;
		m_onmouseoutDelegate = null;
		m_onmouseoverDelegate = null;
		m_onmousemoveDelegate = null;
		m_onmousedownDelegate = null;
		m_onmouseupDelegate = null;
		m_onselectstartDelegate = null;
		m_onfilterchangeDelegate = null;
		m_ondragstartDelegate = null;
		m_onbeforeupdateDelegate = null;
		m_onafterupdateDelegate = null;
		m_onerrorupdateDelegate = null;
		m_onrowexitDelegate = null;
		m_onrowenterDelegate = null;
		m_ondatasetchangedDelegate = null;
		m_ondataavailableDelegate = null;
		m_ondatasetcompleteDelegate = null;
		m_onlosecaptureDelegate = null;
		m_onpropertychangeDelegate = null;
		m_onscrollDelegate = null;
		m_onfocusDelegate = null;
		m_onblurDelegate = null;
		m_onresizeDelegate = null;
		m_ondragDelegate = null;
		m_ondragendDelegate = null;
		m_ondragenterDelegate = null;
		// After this last reset every event method is a no-op, and each bool method returns false
		// until its field is assigned.
		m_ondragoverDelegate = null;
	}
}
}
