/*
 * Receives HTML event calls for an area element and passes each one, with its IHTMLEventObj
 * argument, to a matching delegate field named m_<event>Delegate. Each void method calls its
 * delegate only when one is set, so an event with no subscriber is dropped without error. Each
 * bool method returns what its delegate returns, or false when the field is null. The internal
 * constructor sets m_dwCookie to zero and every delegate field to null, so until code in the same
 * assembly assigns delegates, every call here does nothing or returns false. The attributes stop
 * COM interop from generating a class interface and mark the type hidden in a type library.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLAreaEvents2_SinkHelper
	{
		/// <summary>
		/// The null-conditional invoke reads the field once and skips the call when it is null, so
		/// ondragleave with no subscriber simply returns.
		/// </summary>
		public void ondragleave(IHTMLEventObj a)
		{
			m_ondragleaveDelegate?.Invoke(a);
		}

		/// <summary>
		/// ondrop and the other bool methods below follow one pattern: the delegate's answer is
		/// passed back to the caller unchanged.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			if (m_ondropDelegate != null)
			{
				// If the field holds a multicast delegate, every handler runs in order but only
				// the last one's bool comes back; handlers returning true then false yield false.
				return m_ondropDelegate(a);
			}

			// With no delegate assigned the result is false, not an exception, so the caller
			// always gets a bool.
			return false;
		}

		public bool onbeforecut(IHTMLEventObj a)
		{
			if (m_onbeforecutDelegate != null)
			{
				return m_onbeforecutDelegate(a);
			}

			return false;
		}

		public bool oncut(IHTMLEventObj a)
		{
			if (m_oncutDelegate != null)
			{
				return m_oncutDelegate(a);
			}

			return false;
		}

		public bool onbeforecopy(IHTMLEventObj a)
		{
			if (m_onbeforecopyDelegate != null)
			{
				return m_onbeforecopyDelegate(a);
			}

			return false;
		}

		public bool oncopy(IHTMLEventObj a)
		{
			if (m_oncopyDelegate != null)
			{
				return m_oncopyDelegate(a);
			}

			return false;
		}

		public bool onbeforepaste(IHTMLEventObj a)
		{
			if (m_onbeforepasteDelegate != null)
			{
				return m_onbeforepasteDelegate(a);
			}

			return false;
		}

		public bool onpaste(IHTMLEventObj a)
		{
			if (m_onpasteDelegate != null)
			{
				return m_onpasteDelegate(a);
			}

			return false;
		}

		public bool oncontextmenu(IHTMLEventObj a)
		{
			if (m_oncontextmenuDelegate != null)
			{
				return m_oncontextmenuDelegate(a);
			}

			return false;
		}

		/// <summary>
		/// onrowsdelete and the row, cell and state events after it return nothing, so any outcome
		/// of the handler does not reach the caller.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a)
		{
			m_onrowsdeleteDelegate?.Invoke(a);
		}

		public void onrowsinserted(IHTMLEventObj a)
		{
			m_onrowsinsertedDelegate?.Invoke(a);
		}

		public void oncellchange(IHTMLEventObj a)
		{
			m_oncellchangeDelegate?.Invoke(a);
		}

		public void onreadystatechange(IHTMLEventObj a)
		{
			m_onreadystatechangeDelegate?.Invoke(a);
		}

		public void onlayoutcomplete(IHTMLEventObj a)
		{
			m_onlayoutcompleteDelegate?.Invoke(a);
		}

		public void onpage(IHTMLEventObj a)
		{
			m_onpageDelegate?.Invoke(a);
		}

		public void onmouseenter(IHTMLEventObj a)
		{
			m_onmouseenterDelegate?.Invoke(a);
		}

		public void onmouseleave(IHTMLEventObj a)
		{
			m_onmouseleaveDelegate?.Invoke(a);
		}

		public void onactivate(IHTMLEventObj a)
		{
			m_onactivateDelegate?.Invoke(a);
		}

		public void ondeactivate(IHTMLEventObj a)
		{
			m_ondeactivateDelegate?.Invoke(a);
		}

		/// <summary>
		/// onbeforedeactivate and onbeforeactivate return bool, while onactivate and ondeactivate
		/// above are void; a method's return type decides whether a handler's answer reaches the
		/// caller.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			if (m_onbeforedeactivateDelegate != null)
			{
				return m_onbeforedeactivateDelegate(a);
			}

			return false;
		}

		public bool onbeforeactivate(IHTMLEventObj a)
		{
			if (m_onbeforeactivateDelegate != null)
			{
				return m_onbeforeactivateDelegate(a);
			}

			return false;
		}

		public void onfocusin(IHTMLEventObj a)
		{
			m_onfocusinDelegate?.Invoke(a);
		}

		public void onfocusout(IHTMLEventObj a)
		{
			m_onfocusoutDelegate?.Invoke(a);
		}

		public void onmove(IHTMLEventObj a)
		{
			m_onmoveDelegate?.Invoke(a);
		}

		public bool oncontrolselect(IHTMLEventObj a)
		{
			if (m_oncontrolselectDelegate != null)
			{
				return m_oncontrolselectDelegate(a);
			}

			return false;
		}

		public bool onmovestart(IHTMLEventObj a)
		{
			if (m_onmovestartDelegate != null)
			{
				return m_onmovestartDelegate(a);
			}

			return false;
		}

		public void onmoveend(IHTMLEventObj a)
		{
			m_onmoveendDelegate?.Invoke(a);
		}

		public bool onresizestart(IHTMLEventObj a)
		{
			if (m_onresizestartDelegate != null)
			{
				return m_onresizestartDelegate(a);
			}

			return false;
		}

		public void onresizeend(IHTMLEventObj a)
		{
			m_onresizeendDelegate?.Invoke(a);
		}

		/// <summary>
		/// onmousewheel returns the handler's bool, or false with no handler, like the other bool
		/// methods.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			if (m_onmousewheelDelegate != null)
			{
				return m_onmousewheelDelegate(a);
			}

			return false;
		}

		public bool onhelp(IHTMLEventObj a)
		{
			if (m_onhelpDelegate != null)
			{
				return m_onhelpDelegate(a);
			}

			return false;
		}

		public bool onclick(IHTMLEventObj a)
		{
			if (m_onclickDelegate != null)
			{
				return m_onclickDelegate(a);
			}

			return false;
		}

		public bool ondblclick(IHTMLEventObj a)
		{
			if (m_ondblclickDelegate != null)
			{
				return m_ondblclickDelegate(a);
			}

			return false;
		}

		public bool onkeypress(IHTMLEventObj a)
		{
			if (m_onkeypressDelegate != null)
			{
				return m_onkeypressDelegate(a);
			}

			return false;
		}

		/// <summary>
		/// onkeydown and onkeyup are void while onkeypress above is bool, so only key-press
		/// handlers can send a value back.
		/// </summary>
		public void onkeydown(IHTMLEventObj a)
		{
			m_onkeydownDelegate?.Invoke(a);
		}

		public void onkeyup(IHTMLEventObj a)
		{
			m_onkeyupDelegate?.Invoke(a);
		}

		public void onmouseout(IHTMLEventObj a)
		{
			m_onmouseoutDelegate?.Invoke(a);
		}

		public void onmouseover(IHTMLEventObj a)
		{
			m_onmouseoverDelegate?.Invoke(a);
		}

		public void onmousemove(IHTMLEventObj a)
		{
			m_onmousemoveDelegate?.Invoke(a);
		}

		public void onmousedown(IHTMLEventObj a)
		{
			m_onmousedownDelegate?.Invoke(a);
		}

		public void onmouseup(IHTMLEventObj a)
		{
			m_onmouseupDelegate?.Invoke(a);
		}

		public bool onselectstart(IHTMLEventObj a)
		{
			if (m_onselectstartDelegate != null)
			{
				return m_onselectstartDelegate(a);
			}

			return false;
		}

		public void onfilterchange(IHTMLEventObj a)
		{
			m_onfilterchangeDelegate?.Invoke(a);
		}

		public bool ondragstart(IHTMLEventObj a)
		{
			if (m_ondragstartDelegate != null)
			{
				return m_ondragstartDelegate(a);
			}

			return false;
		}

		public bool onbeforeupdate(IHTMLEventObj a)
		{
			if (m_onbeforeupdateDelegate != null)
			{
				return m_onbeforeupdateDelegate(a);
			}

			return false;
		}

		public void onafterupdate(IHTMLEventObj a)
		{
			m_onafterupdateDelegate?.Invoke(a);
		}

		/// <summary>
		/// onerrorupdate, like onbeforeupdate, returns the handler's result; onafterupdate above
		/// does not.
		/// </summary>
		public bool onerrorupdate(IHTMLEventObj a)
		{
			if (m_onerrorupdateDelegate != null)
			{
				return m_onerrorupdateDelegate(a);
			}

			return false;
		}

		public bool onrowexit(IHTMLEventObj a)
		{
			if (m_onrowexitDelegate != null)
			{
				return m_onrowexitDelegate(a);
			}

			return false;
		}

		public void onrowenter(IHTMLEventObj a)
		{
			m_onrowenterDelegate?.Invoke(a);
		}

		public void ondatasetchanged(IHTMLEventObj a)
		{
			m_ondatasetchangedDelegate?.Invoke(a);
		}

		public void ondataavailable(IHTMLEventObj a)
		{
			m_ondataavailableDelegate?.Invoke(a);
		}

		public void ondatasetcomplete(IHTMLEventObj a)
		{
			m_ondatasetcompleteDelegate?.Invoke(a);
		}

		public void onlosecapture(IHTMLEventObj a)
		{
			m_onlosecaptureDelegate?.Invoke(a);
		}

		public void onpropertychange(IHTMLEventObj a)
		{
			m_onpropertychangeDelegate?.Invoke(a);
		}

		public void onscroll(IHTMLEventObj a)
		{
			m_onscrollDelegate?.Invoke(a);
		}

		public void onfocus(IHTMLEventObj a)
		{
			m_onfocusDelegate?.Invoke(a);
		}

		public void onblur(IHTMLEventObj a)
		{
			m_onblurDelegate?.Invoke(a);
		}

		public void onresize(IHTMLEventObj a)
		{
			m_onresizeDelegate?.Invoke(a);
		}

		/// <summary>
		/// ondrag, ondragenter and ondragover return bool, while ondragend and ondragleave are
		/// void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			if (m_ondragDelegate != null)
			{
				return m_ondragDelegate(a);
			}

			return false;
		}

		public void ondragend(IHTMLEventObj a)
		{
			m_ondragendDelegate?.Invoke(a);
		}

		public bool ondragenter(IHTMLEventObj a)
		{
			if (m_ondragenterDelegate != null)
			{
				return m_ondragenterDelegate(a);
			}

			return false;
		}

		public bool ondragover(IHTMLEventObj a)
		{
			if (m_ondragoverDelegate != null)
			{
				return m_ondragoverDelegate(a);
			}

			return false;
		}

		/// <summary>
		/// Internal, so only code in this assembly can create the helper; the body leaves it with
		/// no subscribers.
		/// </summary>
		internal HTMLAreaEvents2_SinkHelper()
		{
			// m_dwCookie starts at zero; none of the event methods above read or change it.
			m_dwCookie = 0;
			// Each delegate field is set to null; the event methods test for null, so an
			// unassigned handler makes its event do nothing or return false.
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
			// ondragover is the last field reset; each forwarding method above has its field
			// nulled in this list, so a new helper forwards nothing.
			m_ondragoverDelegate = null;
		}
	}
}
