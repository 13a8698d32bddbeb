/*
 * Forwards each HTML style element event callback to a matching delegate field, if one has been
 * assigned. Each public method checks its delegate for null and, when it is set, calls it with the
 * incoming event object. Methods declared bool hand back the delegate's result, or false when no
 * delegate is set. Void methods simply return when unset. The internal constructor clears the
 * cookie and every delegate, so a new instance forwards nothing until handlers are assigned.
 * ClassInterfaceType.None keeps COM from generating a class interface, and FHidden marks the type
 * hidden in a type library.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PelteRio.TLB.HTML
{
	[ClassInterface(ClassInterfaceType.None), 
		TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLStyleElementEvents2_SinkHelper
	{
		/// <summary>
		/// Internal, so only code in the same assembly can create a sink. Every field starts
		/// cleared here, and assigning a delegate later is what turns forwarding on for that one
		/// event.
		/// </summary>
		internal HTMLStyleElementEvents2_SinkHelper()
		{
			// Zero is the starting cookie value. None of the event methods in this class read or
			// write the cookie.
			m_dwCookie = 0;
			// These explicit nulls equal the fields' default values. Their order has no effect,
			// since no field depends on another.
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
			m_onlayoutcompleteDelegate = null;
			m_onpageDelegate = null;
			m_onmouseenterDelegate = null;
			m_onmouseleaveDelegate = null;
			m_onactivateDelegate = null;
			m_ondeactivateDelegate = null;
			m_onbeforedeactivateDelegate = null;
			m_onbeforeactivateDelegate = null;
			m_onfocusinDelegate = null;
			m_onfocusoutDelegate = null;
			m_onmoveDelegate = null;
			m_oncontrolselectDelegate = null;
			m_onmovestartDelegate = null;
			m_onmoveendDelegate = null;
			m_onresizestartDelegate = null;
			m_onresizeendDelegate = null;
			m_onmousewheelDelegate = null;
			m_onloadDelegate = null;
			m_onerrorDelegate = null;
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
			m_ondragoverDelegate = null;
		}

		/// <summary>
		/// Void pattern: with a delegate set, the event object is passed through unchanged. Without
		/// one, the call returns having done nothing.
		/// </summary>
		public void ondragleave(IHTMLEventObj a)
		{
			if (m_ondragleaveDelegate != null)
				m_ondragleaveDelegate(a);
		}

		/// <summary>
		/// Bool pattern: the delegate's own result is returned as is. For example, a delegate
		/// returning true makes ondrop return true, and an unset delegate makes it return false.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			if (m_ondropDelegate != null)
				return m_ondropDelegate(a);
			// False is the fallback for every bool event in this class. Callers therefore cannot
			// tell an unset delegate from one that returned false.
			return false;
		}

		public bool onbeforecut(IHTMLEventObj a)
		{
			if (m_onbeforecutDelegate != null)
				return m_onbeforecutDelegate(a);
			return false;
		}

		public bool oncut(IHTMLEventObj a)
		{
			if (m_oncutDelegate != null)
				return m_oncutDelegate(a);
			return false;
		}

		public bool onbeforecopy(IHTMLEventObj a)
		{
			if (m_onbeforecopyDelegate != null)
				return m_onbeforecopyDelegate(a);
			return false;
		}

		public bool oncopy(IHTMLEventObj a)
		{
			if (m_oncopyDelegate != null)
				return m_oncopyDelegate(a);
			return false;
		}

		public bool onbeforepaste(IHTMLEventObj a)
		{
			if (m_onbeforepasteDelegate != null)
				return m_onbeforepasteDelegate(a);
			return false;
		}

		public bool onpaste(IHTMLEventObj a)
		{
			if (m_onpasteDelegate != null)
				return m_onpasteDelegate(a);
			return false;
		}

		public bool oncontextmenu(IHTMLEventObj a)
		{
			if (m_oncontextmenuDelegate != null)
				return m_oncontextmenuDelegate(a);
			return false;
		}

		/// <summary>
		/// onrowsdelete, onrowsinserted and oncellchange use the void pattern. Each delegate
		/// receives the same event object the caller passed in.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a)
		{
			if (m_onrowsdeleteDelegate != null)
				m_onrowsdeleteDelegate(a);
		}

		public void onrowsinserted(IHTMLEventObj a)
		{
			if (m_onrowsinsertedDelegate != null)
				m_onrowsinsertedDelegate(a);
		}

		public void oncellchange(IHTMLEventObj a)
		{
			if (m_oncellchangeDelegate != null)
				m_oncellchangeDelegate(a);
		}

		/// <summary>
		/// onreadystatechange and the layout, page and mouse enter or leave events below are all
		/// void, so nothing is reported back to the caller.
		/// </summary>
		public void onreadystatechange(IHTMLEventObj a)
		{
			if (m_onreadystatechangeDelegate != null)
				m_onreadystatechangeDelegate(a);
		}

		public void onlayoutcomplete(IHTMLEventObj a)
		{
			if (m_onlayoutcompleteDelegate != null)
				m_onlayoutcompleteDelegate(a);
		}

		public void onpage(IHTMLEventObj a)
		{
			if (m_onpageDelegate != null)
				m_onpageDelegate(a);
		}

		public void onmouseenter(IHTMLEventObj a)
		{
			if (m_onmouseenterDelegate != null)
				m_onmouseenterDelegate(a);
		}

		public void onmouseleave(IHTMLEventObj a)
		{
			if (m_onmouseleaveDelegate != null)
				m_onmouseleaveDelegate(a);
		}

		public void onactivate(IHTMLEventObj a)
		{
			if (m_onactivateDelegate != null)
				m_onactivateDelegate(a);
		}

		public void ondeactivate(IHTMLEventObj a)
		{
			if (m_ondeactivateDelegate != null)
				m_ondeactivateDelegate(a);
		}

		/// <summary>
		/// onbeforedeactivate and onbeforeactivate return bool, unlike onactivate and ondeactivate
		/// above, which are void. The return statement only compiles if the delegate type also
		/// returns bool, so change both together.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			if (m_onbeforedeactivateDelegate != null)
				return m_onbeforedeactivateDelegate(a);
			return false;
		}

		public bool onbeforeactivate(IHTMLEventObj a)
		{
			if (m_onbeforeactivateDelegate != null)
				return m_onbeforeactivateDelegate(a);
			return false;
		}

		public void onfocusin(IHTMLEventObj a)
		{
			if (m_onfocusinDelegate != null)
				m_onfocusinDelegate(a);
		}

		public void onfocusout(IHTMLEventObj a)
		{
			if (m_onfocusoutDelegate != null)
				m_onfocusoutDelegate(a);
		}

		public void onmove(IHTMLEventObj a)
		{
			if (m_onmoveDelegate != null)
				m_onmoveDelegate(a);
		}

		/// <summary>
		/// oncontrolselect, onmovestart and onresizestart return bool, while onmove, onmoveend and
		/// onresizeend are void. The start events pass the delegate's answer back, and the end
		/// events do not.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a)
		{
			if (m_oncontrolselectDelegate != null)
				return m_oncontrolselectDelegate(a);
			return false;
		}

		public bool onmovestart(IHTMLEventObj a)
		{
			if (m_onmovestartDelegate != null)
				return m_onmovestartDelegate(a);
			return false;
		}

		public void onmoveend(IHTMLEventObj a)
		{
			if (m_onmoveendDelegate != null)
				m_onmoveendDelegate(a);
		}

		public bool onresizestart(IHTMLEventObj a)
		{
			if (m_onresizestartDelegate != null)
				return m_onresizestartDelegate(a);
			return false;
		}

		public void onresizeend(IHTMLEventObj a)
		{
			if (m_onresizeendDelegate != null)
				m_onresizeendDelegate(a);
		}

		/// <summary>
		/// onmousewheel returns the delegate's bool, or false with no delegate set.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			if (m_onmousewheelDelegate != null)
				return m_onmousewheelDelegate(a);
			return false;
		}

		/// <summary>
		/// onload and onerror are void, so no handler result reaches the caller.
		/// </summary>
		public void onload(IHTMLEventObj a)
		{
			if (m_onloadDelegate != null)
				m_onloadDelegate(a);
		}

		public void onerror(IHTMLEventObj a)
		{
			if (m_onerrorDelegate != null)
				m_onerrorDelegate(a);
		}

		public bool onhelp(IHTMLEventObj a)
		{
			if (m_onhelpDelegate != null)
				return m_onhelpDelegate(a);
			return false;
		}

		/// <summary>
		/// Click, double click and key press report a bool result. Key down, key up and the mouse
		/// movement and button events below are void.
		/// </summary>
		public bool onclick(IHTMLEventObj a)
		{
			if (m_onclickDelegate != null)
				return m_onclickDelegate(a);
			return false;
		}

		public bool ondblclick(IHTMLEventObj a)
		{
			if (m_ondblclickDelegate != null)
				return m_ondblclickDelegate(a);
			return false;
		}

		public bool onkeypress(IHTMLEventObj a)
		{
			if (m_onkeypressDelegate != null)
				return m_onkeypressDelegate(a);
			return false;
		}

		public void onkeydown(IHTMLEventObj a)
		{
			if (m_onkeydownDelegate != null)
				m_onkeydownDelegate(a);
		}

		public void onkeyup(IHTMLEventObj a)
		{
			if (m_onkeyupDelegate != null)
				m_onkeyupDelegate(a);
		}

		public void onmouseout(IHTMLEventObj a)
		{
			if (m_onmouseoutDelegate != null)
				m_onmouseoutDelegate(a);
		}

		public void onmouseover(IHTMLEventObj a)
		{
			if (m_onmouseoverDelegate != null)
				m_onmouseoverDelegate(a);
		}

		public void onmousemove(IHTMLEventObj a)
		{
			if (m_onmousemoveDelegate != null)
				m_onmousemoveDelegate(a);
		}

		public void onmousedown(IHTMLEventObj a)
		{
			if (m_onmousedownDelegate != null)
				m_onmousedownDelegate(a);
		}

		public void onmouseup(IHTMLEventObj a)
		{
			if (m_onmouseupDelegate != null)
				m_onmouseupDelegate(a);
		}

		/// <summary>
		/// onselectstart returns the delegate's bool, or the default false when none is set.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a)
		{
			if (m_onselectstartDelegate != null)
				return m_onselectstartDelegate(a);
			return false;
		}

		/// <summary>
		/// onfilterchange is void and only forwards the event object.
		/// </summary>
		public void onfilterchange(IHTMLEventObj a)
		{
			if (m_onfilterchangeDelegate != null)
				m_onfilterchangeDelegate(a);
		}

		public bool ondragstart(IHTMLEventObj a)
		{
			if (m_ondragstartDelegate != null)
				return m_ondragstartDelegate(a);
			return false;
		}

		/// <summary>
		/// onbeforeupdate, onerrorupdate and onrowexit return bool, while onafterupdate, onrowenter
		/// and the dataset events are void.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj a)
		{
			if (m_onbeforeupdateDelegate != null)
				return m_onbeforeupdateDelegate(a);
			return false;
		}

		public void onafterupdate(IHTMLEventObj a)
		{
			if (m_onafterupdateDelegate != null)
				m_onafterupdateDelegate(a);
		}

		public bool onerrorupdate(IHTMLEventObj a)
		{
			if (m_onerrorupdateDelegate != null)
				return m_onerrorupdateDelegate(a);
			return false;
		}

		public bool onrowexit(IHTMLEventObj a)
		{
			if (m_onrowexitDelegate != null)
				return m_onrowexitDelegate(a);
			return false;
		}

		public void onrowenter(IHTMLEventObj a)
		{
			if (m_onrowenterDelegate != null)
				m_onrowenterDelegate(a);
		}

		public void ondatasetchanged(IHTMLEventObj a)
		{
			if (m_ondatasetchangedDelegate != null)
				m_ondatasetchangedDelegate(a);
		}

		public void ondataavailable(IHTMLEventObj a)
		{
			if (m_ondataavailableDelegate != null)
				m_ondataavailableDelegate(a);
		}

		public void ondatasetcomplete(IHTMLEventObj a)
		{
			if (m_ondatasetcompleteDelegate != null)
				m_ondatasetcompleteDelegate(a);
		}

		/// <summary>
		/// onlosecapture, onpropertychange, onscroll, onfocus, onblur and onresize all follow the
		/// void pattern.
		/// </summary>
		public void onlosecapture(IHTMLEventObj a)
		{
			if (m_onlosecaptureDelegate != null)
				m_onlosecaptureDelegate(a);
		}

		public void onpropertychange(IHTMLEventObj a)
		{
			if (m_onpropertychangeDelegate != null)
				m_onpropertychangeDelegate(a);
		}

		public void onscroll(IHTMLEventObj a)
		{
			if (m_onscrollDelegate != null)
				m_onscrollDelegate(a);
		}

		public void onfocus(IHTMLEventObj a)
		{
			if (m_onfocusDelegate != null)
				m_onfocusDelegate(a);
		}

		public void onblur(IHTMLEventObj a)
		{
			if (m_onblurDelegate != null)
				m_onblurDelegate(a);
		}

		public void onresize(IHTMLEventObj a)
		{
			if (m_onresizeDelegate != null)
				m_onresizeDelegate(a);
		}

		/// <summary>
		/// ondrag, ondragenter, ondragover and ondragstart return bool, while ondragend and
		/// ondragleave are void. Check which pattern an event uses before assuming its result is
		/// seen.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			if (m_ondragDelegate != null)
				return m_ondragDelegate(a);
			return false;
		}

		public void ondragend(IHTMLEventObj a)
		{
			if (m_ondragendDelegate != null)
				m_ondragendDelegate(a);
		}

		public bool ondragenter(IHTMLEventObj a)
		{
			if (m_ondragenterDelegate != null)
				return m_ondragenterDelegate(a);
			return false;
		}

		/// <summary>
		/// ondragover uses the same fallback as the other bool events: with no delegate assigned,
		/// it returns false.
		/// </summary>
		public bool ondragover(IHTMLEventObj a)
		{
			if (m_ondragoverDelegate != null)
				return m_ondragoverDelegate(a);
			return false;
		}

	}
}
