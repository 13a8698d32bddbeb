/*
 * Forwards each event object it receives to a delegate held in a per-event field: each public
 * method checks whether its field is set and, if so, invokes that delegate with the same object.
 * Void methods ignore an event that has no delegate, while bool methods return the delegate's
 * result, or false when none is set. The internal constructor clears the cookie and the delegate
 * fields, so a new instance handles nothing until delegates are assigned. ClassInterfaceType.None
 * stops COM from generating a class interface, and FHidden hides the type in a type library.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

namespace PelteRio.TLB.HTML
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLMapEvents2_SinkHelper
	{
		/// -----------------------------------------------------------------------
		/// <summary>
		/// default constructor (internal)
		/// </summary>
		/// -----------------------------------------------------------------------

		internal HTMLMapEvents2_SinkHelper()
		{
			// Zero is the starting cookie value; none of the event methods in this class read or
			// change it.
			m_dwCookie = 0;

			// Because every delegate starts null, each event method takes its no-handler path
			// until a delegate is assigned: void methods return without effect, and bool methods
			// return false.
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
			m_ondragoverDelegate = null;
		}

		/// <summary>
		/// Handles the drag-leave event; like every void method here, it reports nothing back, so
		/// the delegate's own work is the only effect.
		/// </summary>
		public void ondragleave(IHTMLEventObj a)
		{
			// A null field means no handler is attached; the event is then dropped silently rather
			// than raising an error.
			if (m_ondragleaveDelegate != null)
			{
				// The return right after the call leaves the method; reaching the end with no
				// delegate has the same outcome, so both paths finish with nothing further done.
				m_ondragleaveDelegate(a);
				return;
			}
		}
		/// <summary>
		/// Bool methods pass the delegate's result through unchanged: if the ondrop delegate
		/// returns true, ondrop returns true; if it returns false or no delegate is set, ondrop
		/// returns false.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			if (m_ondropDelegate != null)
				return m_ondropDelegate(a);
			// False is the result whenever no delegate is attached, so a caller cannot tell an
			// absent handler from one that returned false.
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
		/// Row, cell and ready-state notifications like this one return nothing; the delegate
		/// receives the same event object the caller passed in.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a)
		{
			if (m_onrowsdeleteDelegate != null)
			{
				m_onrowsdeleteDelegate(a);
				return;
			}
		}
		public void onrowsinserted(IHTMLEventObj a)
		{
			if (m_onrowsinsertedDelegate != null)
			{
				m_onrowsinsertedDelegate(a);
				return;
			}
		}
		public void oncellchange(IHTMLEventObj a)
		{
			if (m_oncellchangeDelegate != null)
			{
				m_oncellchangeDelegate(a);
				return;
			}
		}
		public void onreadystatechange(IHTMLEventObj a)
		{
			if (m_onreadystatechangeDelegate != null)
			{
				m_onreadystatechangeDelegate(a);
				return;
			}
		}
		public void onlayoutcomplete(IHTMLEventObj a)
		{
			if (m_onlayoutcompleteDelegate != null)
			{
				m_onlayoutcompleteDelegate(a);
				return;
			}
		}
		public void onpage(IHTMLEventObj a)
		{
			if (m_onpageDelegate != null)
			{
				m_onpageDelegate(a);
				return;
			}
		}
		public void onmouseenter(IHTMLEventObj a)
		{
			if (m_onmouseenterDelegate != null)
			{
				m_onmouseenterDelegate(a);
				return;
			}
		}
		public void onmouseleave(IHTMLEventObj a)
		{
			if (m_onmouseleaveDelegate != null)
			{
				m_onmouseleaveDelegate(a);
				return;
			}
		}
		public void onactivate(IHTMLEventObj a)
		{
			if (m_onactivateDelegate != null)
			{
				m_onactivateDelegate(a);
				return;
			}
		}
		public void ondeactivate(IHTMLEventObj a)
		{
			if (m_ondeactivateDelegate != null)
			{
				m_ondeactivateDelegate(a);
				return;
			}
		}
		/// <summary>
		/// onbeforedeactivate and onbeforeactivate return a bool while ondeactivate and onactivate
		/// are void, so only the "before" pair can hand a handler's answer back to the caller.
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
			{
				m_onfocusinDelegate(a);
				return;
			}
		}
		public void onfocusout(IHTMLEventObj a)
		{
			if (m_onfocusoutDelegate != null)
			{
				m_onfocusoutDelegate(a);
				return;
			}
		}
		public void onmove(IHTMLEventObj a)
		{
			if (m_onmoveDelegate != null)
			{
				m_onmoveDelegate(a);
				return;
			}
		}
		/// <summary>
		/// Passes the delegate's answer straight through; with no delegate it yields false.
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
		/// <summary>
		/// Unlike onmovestart, this end-of-move method returns nothing, so its delegate's outcome
		/// is not reported; onresizestart and onresizeend follow the same split between bool and
		/// void.
		/// </summary>
		public void onmoveend(IHTMLEventObj a)
		{
			if (m_onmoveendDelegate != null)
			{
				m_onmoveendDelegate(a);
				return;
			}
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
			{
				m_onresizeendDelegate(a);
				return;
			}
		}
		public bool onmousewheel(IHTMLEventObj a)
		{
			if (m_onmousewheelDelegate != null)
				return m_onmousewheelDelegate(a);
			return false;
		}
		public bool onhelp(IHTMLEventObj a)
		{
			if (m_onhelpDelegate != null)
				return m_onhelpDelegate(a);
			return false;
		}
		/// <summary>
		/// Click, double-click and key-press each return the delegate's bool, whereas keydown,
		/// keyup and the mouse button and motion methods below are void and only invoke their
		/// delegate.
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
			{
				m_onkeydownDelegate(a);
				return;
			}
		}
		public void onkeyup(IHTMLEventObj a)
		{
			if (m_onkeyupDelegate != null)
			{
				m_onkeyupDelegate(a);
				return;
			}
		}
		public void onmouseout(IHTMLEventObj a)
		{
			if (m_onmouseoutDelegate != null)
			{
				m_onmouseoutDelegate(a);
				return;
			}
		}
		public void onmouseover(IHTMLEventObj a)
		{
			if (m_onmouseoverDelegate != null)
			{
				m_onmouseoverDelegate(a);
				return;
			}
		}
		public void onmousemove(IHTMLEventObj a)
		{
			if (m_onmousemoveDelegate != null)
			{
				m_onmousemoveDelegate(a);
				return;
			}
		}
		public void onmousedown(IHTMLEventObj a)
		{
			if (m_onmousedownDelegate != null)
			{
				m_onmousedownDelegate(a);
				return;
			}
		}
		public void onmouseup(IHTMLEventObj a)
		{
			if (m_onmouseupDelegate != null)
			{
				m_onmouseupDelegate(a);
				return;
			}
		}
		/// <summary>
		/// Returns false when no delegate is attached; with a delegate, its return value is exactly
		/// what the caller sees.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a)
		{
			if (m_onselectstartDelegate != null)
				return m_onselectstartDelegate(a);
			return false;
		}
		public void onfilterchange(IHTMLEventObj a)
		{
			if (m_onfilterchangeDelegate != null)
			{
				m_onfilterchangeDelegate(a);
				return;
			}
		}
		public bool ondragstart(IHTMLEventObj a)
		{
			if (m_ondragstartDelegate != null)
				return m_ondragstartDelegate(a);
			return false;
		}
		public bool onbeforeupdate(IHTMLEventObj a)
		{
			if (m_onbeforeupdateDelegate != null)
				return m_onbeforeupdateDelegate(a);
			return false;
		}
		public void onafterupdate(IHTMLEventObj a)
		{
			if (m_onafterupdateDelegate != null)
			{
				m_onafterupdateDelegate(a);
				return;
			}
		}
		/// <summary>
		/// onerrorupdate and onrowexit return bool, but onafterupdate, onrowenter and the dataset
		/// methods that follow are void and only invoke their delegate.
		/// </summary>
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
			{
				m_onrowenterDelegate(a);
				return;
			}
		}
		public void ondatasetchanged(IHTMLEventObj a)
		{
			if (m_ondatasetchangedDelegate != null)
			{
				m_ondatasetchangedDelegate(a);
				return;
			}
		}
		public void ondataavailable(IHTMLEventObj a)
		{
			if (m_ondataavailableDelegate != null)
			{
				m_ondataavailableDelegate(a);
				return;
			}
		}
		public void ondatasetcomplete(IHTMLEventObj a)
		{
			if (m_ondatasetcompleteDelegate != null)
			{
				m_ondatasetcompleteDelegate(a);
				return;
			}
		}
		public void onlosecapture(IHTMLEventObj a)
		{
			if (m_onlosecaptureDelegate != null)
			{
				m_onlosecaptureDelegate(a);
				return;
			}
		}
		/// <summary>
		/// The event object is handed to the delegate as is; the method neither inspects nor
		/// changes it.
		/// </summary>
		public void onpropertychange(IHTMLEventObj a)
		{
			if (m_onpropertychangeDelegate != null)
			{
				m_onpropertychangeDelegate(a);
				return;
			}
		}
		public void onscroll(IHTMLEventObj a)
		{
			if (m_onscrollDelegate != null)
			{
				m_onscrollDelegate(a);
				return;
			}
		}
		public void onfocus(IHTMLEventObj a)
		{
			if (m_onfocusDelegate != null)
			{
				m_onfocusDelegate(a);
				return;
			}
		}
		public void onblur(IHTMLEventObj a)
		{
			if (m_onblurDelegate != null)
			{
				m_onblurDelegate(a);
				return;
			}
		}
		public void onresize(IHTMLEventObj a)
		{
			if (m_onresizeDelegate != null)
			{
				m_onresizeDelegate(a);
				return;
			}
		}
		/// <summary>
		/// Among the drag methods, ondrag, ondragenter, ondragover and ondragstart return the
		/// delegate's bool, or false when none is set, while ondragend and ondragleave are void.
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
			{
				m_ondragendDelegate(a);
				return;
			}
		}
		public bool ondragenter(IHTMLEventObj a)
		{
			if (m_ondragenterDelegate != null)
				return m_ondragenterDelegate(a);
			return false;
		}
		/// <summary>
		/// With an ondragover delegate that returns true, this method returns true; with the field
		/// null it returns false.
		/// </summary>
		public bool ondragover(IHTMLEventObj a)
		{
			if (m_ondragoverDelegate != null)
				return m_ondragoverDelegate(a);
			return false;
		}

	}
}// namespace PelteRio.TLB.HTML
