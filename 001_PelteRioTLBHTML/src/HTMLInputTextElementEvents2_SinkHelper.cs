/*
 * Forwards events raised on a COM text-input element to .NET delegates held in per-event fields,
 * one field per handler method. Each method checks its own field and does nothing when it is null,
 * so any subset of events can be subscribed. Void handlers only call the delegate, while bool
 * handlers hand the delegate's result back to the caller and return false when no delegate is set.
 * The internal constructor starts every handler field at null and the cookie at zero, so a new
 * helper forwards nothing until code in this assembly assigns delegates.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLInputTextElementEvents2_SinkHelper : HTMLInputTextElementEvents2
	{
		/// <summary>
		/// Void-event pattern: with no delegate set the event is dropped silently; otherwise the
		/// delegate runs with the same event object, and any exception it throws propagates back to
		/// the caller of this method.
		/// </summary>
		public void onload(IHTMLEventObj a)
		{
			if (m_onloadDelegate != null)
			{
				m_onloadDelegate.Invoke(a);
			}
		}

		public void onerror(IHTMLEventObj a)
		{
			if (m_onerrorDelegate != null)
			{
				m_onerrorDelegate.Invoke(a);
			}
		}

		public void onabort(IHTMLEventObj a)
		{
			if (m_onabortDelegate != null)
			{
				m_onabortDelegate.Invoke(a);
			}
		}

		public void ondragleave(IHTMLEventObj a)
		{
			if (m_ondragleaveDelegate != null)
			{
				m_ondragleaveDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// Bool-event pattern: the &amp;&amp; short-circuits, so a null field yields false without
		/// calling anything; a set delegate's own return value is passed through unchanged.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			// If the field holds a multicast delegate, C# runs every target in order but returns
			// only the last target's result, e.g. handlers returning true then false make ondrop
			// return false.
			return m_ondropDelegate != null && m_ondropDelegate(a);
		}

		/// <summary>
		/// The four clipboard events here and the paste pair below all return the delegate's
		/// result, so leaving one unset makes it report false.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj a)
		{
			return m_onbeforecutDelegate != null && m_onbeforecutDelegate(a);
		}

		public bool oncut(IHTMLEventObj a)
		{
			return m_oncutDelegate != null && m_oncutDelegate(a);
		}

		public bool onbeforecopy(IHTMLEventObj a)
		{
			return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate(a);
		}

		public bool oncopy(IHTMLEventObj a)
		{
			return m_oncopyDelegate != null && m_oncopyDelegate(a);
		}

		public bool onbeforepaste(IHTMLEventObj a)
		{
			return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate(a);
		}

		public bool onpaste(IHTMLEventObj a)
		{
			return m_onpasteDelegate != null && m_onpasteDelegate(a);
		}

		public bool oncontextmenu(IHTMLEventObj a)
		{
			return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate(a);
		}

		/// <summary>
		/// Row and cell events are fire-and-forget: nothing the delegate does can produce a value
		/// for the caller.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a)
		{
			if (m_onrowsdeleteDelegate != null)
			{
				m_onrowsdeleteDelegate.Invoke(a);
			}
		}

		public void onrowsinserted(IHTMLEventObj a)
		{
			if (m_onrowsinsertedDelegate != null)
			{
				m_onrowsinsertedDelegate.Invoke(a);
			}
		}

		public void oncellchange(IHTMLEventObj a)
		{
			if (m_oncellchangeDelegate != null)
			{
				m_oncellchangeDelegate.Invoke(a);
			}
		}

		public void onreadystatechange(IHTMLEventObj a)
		{
			if (m_onreadystatechangeDelegate != null)
			{
				m_onreadystatechangeDelegate.Invoke(a);
			}
		}

		public void onlayoutcomplete(IHTMLEventObj a)
		{
			if (m_onlayoutcompleteDelegate != null)
			{
				m_onlayoutcompleteDelegate.Invoke(a);
			}
		}

		public void onpage(IHTMLEventObj a)
		{
			if (m_onpageDelegate != null)
			{
				m_onpageDelegate.Invoke(a);
			}
		}

		public void onmouseenter(IHTMLEventObj a)
		{
			if (m_onmouseenterDelegate != null)
			{
				m_onmouseenterDelegate.Invoke(a);
			}
		}

		public void onmouseleave(IHTMLEventObj a)
		{
			if (m_onmouseleaveDelegate != null)
			{
				m_onmouseleaveDelegate.Invoke(a);
			}
		}

		public void onactivate(IHTMLEventObj a)
		{
			if (m_onactivateDelegate != null)
			{
				m_onactivateDelegate.Invoke(a);
			}
		}

		public void ondeactivate(IHTMLEventObj a)
		{
			if (m_ondeactivateDelegate != null)
			{
				m_ondeactivateDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// The "before" activation events are bool, unlike onactivate and ondeactivate above, so
		/// only these two carry a delegate's answer back to the caller.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate(a);
		}

		public bool onbeforeactivate(IHTMLEventObj a)
		{
			return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate(a);
		}

		public void onfocusin(IHTMLEventObj a)
		{
			if (m_onfocusinDelegate != null)
			{
				m_onfocusinDelegate.Invoke(a);
			}
		}

		public void onfocusout(IHTMLEventObj a)
		{
			if (m_onfocusoutDelegate != null)
			{
				m_onfocusoutDelegate.Invoke(a);
			}
		}

		public void onmove(IHTMLEventObj a)
		{
			if (m_onmoveDelegate != null)
			{
				m_onmoveDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// oncontrolselect, onmovestart and onresizestart return a value, while their matching end
		/// events (onmoveend, onresizeend) are void.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a)
		{
			return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate(a);
		}

		public bool onmovestart(IHTMLEventObj a)
		{
			return m_onmovestartDelegate != null && m_onmovestartDelegate(a);
		}

		public void onmoveend(IHTMLEventObj a)
		{
			if (m_onmoveendDelegate != null)
			{
				m_onmoveendDelegate.Invoke(a);
			}
		}

		public bool onresizestart(IHTMLEventObj a)
		{
			return m_onresizestartDelegate != null && m_onresizestartDelegate(a);
		}

		public void onresizeend(IHTMLEventObj a)
		{
			if (m_onresizeendDelegate != null)
			{
				m_onresizeendDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// Returns false both when no handler is attached and when the handler itself returns
		/// false; the caller cannot tell these cases apart.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			return m_onmousewheelDelegate != null && m_onmousewheelDelegate(a);
		}

		/// <summary>
		/// onchange is bool here, but onselect just below is void, so the two need different
		/// delegate kinds.
		/// </summary>
		public bool onchange(IHTMLEventObj a)
		{
			return m_onchangeDelegate != null && m_onchangeDelegate(a);
		}

		public void onselect(IHTMLEventObj a)
		{
			if (m_onselectDelegate != null)
			{
				m_onselectDelegate.Invoke(a);
			}
		}

		public bool onhelp(IHTMLEventObj a)
		{
			return m_onhelpDelegate != null && m_onhelpDelegate(a);
		}

		/// <summary>
		/// Click, double-click, help and keypress all pass back the delegate's bool; a handler
		/// returning true is the only way these methods return true.
		/// </summary>
		public bool onclick(IHTMLEventObj a)
		{
			return m_onclickDelegate != null && m_onclickDelegate(a);
		}

		public bool ondblclick(IHTMLEventObj a)
		{
			return m_ondblclickDelegate != null && m_ondblclickDelegate(a);
		}

		public bool onkeypress(IHTMLEventObj a)
		{
			return m_onkeypressDelegate != null && m_onkeypressDelegate(a);
		}

		/// <summary>
		/// Key-down and key-up are void, unlike onkeypress above, so their delegates cannot
		/// influence the return path.
		/// </summary>
		public void onkeydown(IHTMLEventObj a)
		{
			if (m_onkeydownDelegate != null)
			{
				m_onkeydownDelegate.Invoke(a);
			}
		}

		public void onkeyup(IHTMLEventObj a)
		{
			if (m_onkeyupDelegate != null)
			{
				m_onkeyupDelegate.Invoke(a);
			}
		}

		public void onmouseout(IHTMLEventObj a)
		{
			if (m_onmouseoutDelegate != null)
			{
				m_onmouseoutDelegate.Invoke(a);
			}
		}

		public void onmouseover(IHTMLEventObj a)
		{
			if (m_onmouseoverDelegate != null)
			{
				m_onmouseoverDelegate.Invoke(a);
			}
		}

		public void onmousemove(IHTMLEventObj a)
		{
			if (m_onmousemoveDelegate != null)
			{
				m_onmousemoveDelegate.Invoke(a);
			}
		}

		public void onmousedown(IHTMLEventObj a)
		{
			if (m_onmousedownDelegate != null)
			{
				m_onmousedownDelegate.Invoke(a);
			}
		}

		public void onmouseup(IHTMLEventObj a)
		{
			if (m_onmouseupDelegate != null)
			{
				m_onmouseupDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// Same bool pattern: without a delegate this reports false for every selection start.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a)
		{
			return m_onselectstartDelegate != null && m_onselectstartDelegate(a);
		}

		public void onfilterchange(IHTMLEventObj a)
		{
			if (m_onfilterchangeDelegate != null)
			{
				m_onfilterchangeDelegate.Invoke(a);
			}
		}

		public bool ondragstart(IHTMLEventObj a)
		{
			return m_ondragstartDelegate != null && m_ondragstartDelegate(a);
		}

		/// <summary>
		/// In the update group, onbeforeupdate, onerrorupdate and onrowexit return values, while
		/// onafterupdate and onrowenter are void.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj a)
		{
			return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate(a);
		}

		public void onafterupdate(IHTMLEventObj a)
		{
			if (m_onafterupdateDelegate != null)
			{
				m_onafterupdateDelegate.Invoke(a);
			}
		}

		public bool onerrorupdate(IHTMLEventObj a)
		{
			return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate(a);
		}

		public bool onrowexit(IHTMLEventObj a)
		{
			return m_onrowexitDelegate != null && m_onrowexitDelegate(a);
		}

		public void onrowenter(IHTMLEventObj a)
		{
			if (m_onrowenterDelegate != null)
			{
				m_onrowenterDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// The three dataset events follow the void pattern and ignore any result.
		/// </summary>
		public void ondatasetchanged(IHTMLEventObj a)
		{
			if (m_ondatasetchangedDelegate != null)
			{
				m_ondatasetchangedDelegate.Invoke(a);
			}
		}

		public void ondataavailable(IHTMLEventObj a)
		{
			if (m_ondataavailableDelegate != null)
			{
				m_ondataavailableDelegate.Invoke(a);
			}
		}

		public void ondatasetcomplete(IHTMLEventObj a)
		{
			if (m_ondatasetcompleteDelegate != null)
			{
				m_ondatasetcompleteDelegate.Invoke(a);
			}
		}

		public void onlosecapture(IHTMLEventObj a)
		{
			if (m_onlosecaptureDelegate != null)
			{
				m_onlosecaptureDelegate.Invoke(a);
			}
		}

		public void onpropertychange(IHTMLEventObj a)
		{
			if (m_onpropertychangeDelegate != null)
			{
				m_onpropertychangeDelegate.Invoke(a);
			}
		}

		public void onscroll(IHTMLEventObj a)
		{
			if (m_onscrollDelegate != null)
			{
				m_onscrollDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// Focus and blur are void here, as are onfocusin and onfocusout earlier.
		/// </summary>
		public void onfocus(IHTMLEventObj a)
		{
			if (m_onfocusDelegate != null)
			{
				m_onfocusDelegate.Invoke(a);
			}
		}

		public void onblur(IHTMLEventObj a)
		{
			if (m_onblurDelegate != null)
			{
				m_onblurDelegate.Invoke(a);
			}
		}

		public void onresize(IHTMLEventObj a)
		{
			if (m_onresizeDelegate != null)
			{
				m_onresizeDelegate.Invoke(a);
			}
		}

		/// <summary>
		/// ondrag, ondragenter and ondragover return the delegate's bool, but ondragend and
		/// ondragleave are void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			return m_ondragDelegate != null && m_ondragDelegate(a);
		}

		public void ondragend(IHTMLEventObj a)
		{
			if (m_ondragendDelegate != null)
			{
				m_ondragendDelegate.Invoke(a);
			}
		}

		public bool ondragenter(IHTMLEventObj a)
		{
			return m_ondragenterDelegate != null && m_ondragenterDelegate(a);
		}

		public bool ondragover(IHTMLEventObj a)
		{
			return m_ondragoverDelegate != null && m_ondragoverDelegate(a);
		}

		/// <summary>
		/// Internal, so only code in this assembly can create the helper; it takes no arguments and
		/// leaves all events unsubscribed.
		/// </summary>
		internal HTMLInputTextElementEvents2_SinkHelper()
		{
			// The cookie starts at zero; nothing in these handler methods reads it.
			m_dwCookie = 0;
			// Each delegate field that a handler method above reads is set to null here, in the
			// same order the methods appear, so every method takes its "no delegate" branch until
			// a field is assigned.
			m_onloadDelegate = null;
			m_onerrorDelegate = null;
			m_onabortDelegate = null;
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
			m_onchangeDelegate = null;
			m_onselectDelegate = null;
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
			// Last field cleared; after construction, bool events return false and void events do
			// nothing.
			m_ondragoverDelegate = null;
		}
	}
}
