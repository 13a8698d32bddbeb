/*
 * Implements the HTMLLinkElementEvents2 interface by forwarding each event method to a delegate
 * field of the same name, such as ondrop to m_ondropDelegate. Handlers with no return value invoke
 * their delegate if one is set and otherwise do nothing. Handlers returning bool pass the
 * delegate's result back to the caller and return false when no delegate is set. The internal
 * constructor clears every delegate and sets m_dwCookie to 0, so a new instance answers every
 * event as a no-op or false until delegates are assigned. ClassInterfaceType.None keeps .NET from
 * generating a class interface, so COM sees only the implemented event interface.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class HTMLLinkElementEvents2_SinkHelper: HTMLLinkElementEvents2
	{
		/// <summary>
		/// This is the pattern for every void handler: the event object is passed to the delegate
		/// unchanged, and with no delegate the call returns at once.
		/// </summary>
		public void ondragleave(IHTMLEventObj a)
		{
			// The delegate runs on the caller's thread before this method returns, and any
			// exception it throws propagates out of ondragleave.
			if (m_ondragleaveDelegate != null) m_ondragleaveDelegate(a);
			return;
		}

		/// <summary>
		/// This is the pattern for every bool handler: with a delegate set, its result is returned
		/// as is; with none, false is returned. For example, a delegate returning true for a drop
		/// makes ondrop return true, and leaving m_ondropDelegate null makes it return false.
		/// </summary>
		public bool ondrop(IHTMLEventObj a)
		{
			return (m_ondropDelegate != null)?m_ondropDelegate(a):false;
		}

		/// <summary>
		/// onbeforecut and oncut read separate fields, so handling one does not handle the other;
		/// the copy and paste pairs below work the same way.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj a)
		{
			return (m_onbeforecutDelegate != null)?m_onbeforecutDelegate(a):false;
		}

		/// <summary>
		/// If m_oncutDelegate is null this returns false, even when m_onbeforecutDelegate is set.
		/// </summary>
		public bool oncut(IHTMLEventObj a)
		{
			return (m_oncutDelegate != null)?m_oncutDelegate(a):false;
		}

		public bool onbeforecopy(IHTMLEventObj a)
		{
			return (m_onbeforecopyDelegate != null)?m_onbeforecopyDelegate(a):false;
		}

		public bool oncopy(IHTMLEventObj a)
		{
			return (m_oncopyDelegate != null)?m_oncopyDelegate(a):false;
		}

		public bool onbeforepaste(IHTMLEventObj a)
		{
			return (m_onbeforepasteDelegate != null)?m_onbeforepasteDelegate(a):false;
		}

		public bool onpaste(IHTMLEventObj a)
		{
			return (m_onpasteDelegate != null)?m_onpasteDelegate(a):false;
		}

		/// <summary>
		/// The handler's bool result goes straight back to the caller, and false stands in when no
		/// handler is assigned.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj a)
		{
			return (m_oncontextmenuDelegate != null)?m_oncontextmenuDelegate(a):false;
		}

		/// <summary>
		/// The row, cell and ready-state handlers below return void, so whatever their delegates
		/// do, the caller gets no value back.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj a)
		{
			if (m_onrowsdeleteDelegate != null) m_onrowsdeleteDelegate(a);
			return;
		}

		public void onrowsinserted(IHTMLEventObj a)
		{
			if (m_onrowsinsertedDelegate != null) m_onrowsinsertedDelegate(a);
			return;
		}

		public void oncellchange(IHTMLEventObj a)
		{
			if (m_oncellchangeDelegate != null) m_oncellchangeDelegate(a);
			return;
		}

		public void onreadystatechange(IHTMLEventObj a)
		{
			if (m_onreadystatechangeDelegate != null) m_onreadystatechangeDelegate(a);
			return;
		}

		public void onlayoutcomplete(IHTMLEventObj a)
		{
			if (m_onlayoutcompleteDelegate != null) m_onlayoutcompleteDelegate(a);
			return;
		}

		/// <summary>
		/// The event object is forwarded unchanged; this class never reads or alters it.
		/// </summary>
		public void onpage(IHTMLEventObj a)
		{
			if (m_onpageDelegate != null) m_onpageDelegate(a);
			return;
		}

		public void onmouseenter(IHTMLEventObj a)
		{
			if (m_onmouseenterDelegate != null) m_onmouseenterDelegate(a);
			return;
		}

		public void onmouseleave(IHTMLEventObj a)
		{
			if (m_onmouseleaveDelegate != null) m_onmouseleaveDelegate(a);
			return;
		}

		/// <summary>
		/// onactivate returns void, while onbeforeactivate and onbeforedeactivate return bool. Only
		/// the before-variants can pass a result back.
		/// </summary>
		public void onactivate(IHTMLEventObj a)
		{
			if (m_onactivateDelegate != null) m_onactivateDelegate(a);
			return;
		}

		public void ondeactivate(IHTMLEventObj a)
		{
			if (m_ondeactivateDelegate != null) m_ondeactivateDelegate(a);
			return;
		}

		/// <summary>
		/// With no delegate set, this returns false.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj a)
		{
			return (m_onbeforedeactivateDelegate != null)?m_onbeforedeactivateDelegate(a):false;
		}

		public bool onbeforeactivate(IHTMLEventObj a)
		{
			return (m_onbeforeactivateDelegate != null)?m_onbeforeactivateDelegate(a):false;
		}

		public void onfocusin(IHTMLEventObj a)
		{
			if (m_onfocusinDelegate != null) m_onfocusinDelegate(a);
			return;
		}

		public void onfocusout(IHTMLEventObj a)
		{
			if (m_onfocusoutDelegate != null) m_onfocusoutDelegate(a);
			return;
		}

		public void onmove(IHTMLEventObj a)
		{
			if (m_onmoveDelegate != null) m_onmoveDelegate(a);
			return;
		}

		/// <summary>
		/// oncontrolselect, onmovestart and onresizestart return bool, while their matching end and
		/// move handlers return void.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj a)
		{
			return (m_oncontrolselectDelegate != null)?m_oncontrolselectDelegate(a):false;
		}

		public bool onmovestart(IHTMLEventObj a)
		{
			return (m_onmovestartDelegate != null)?m_onmovestartDelegate(a):false;
		}

		public void onmoveend(IHTMLEventObj a)
		{
			if (m_onmoveendDelegate != null) m_onmoveendDelegate(a);
			return;
		}

		public bool onresizestart(IHTMLEventObj a)
		{
			return (m_onresizestartDelegate != null)?m_onresizestartDelegate(a):false;
		}

		public void onresizeend(IHTMLEventObj a)
		{
			if (m_onresizeendDelegate != null) m_onresizeendDelegate(a);
			return;
		}

		/// <summary>
		/// onmousewheel is the only mouse handler here that returns bool; the enter, leave, over,
		/// out, move, down and up handlers return void.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj a)
		{
			return (m_onmousewheelDelegate != null)?m_onmousewheelDelegate(a):false;
		}

		/// <summary>
		/// onload and onerror return void, so a handler's outcome cannot be returned through them.
		/// </summary>
		public void onload(IHTMLEventObj a)
		{
			if (m_onloadDelegate != null) m_onloadDelegate(a);
			return;
		}

		public void onerror(IHTMLEventObj a)
		{
			if (m_onerrorDelegate != null) m_onerrorDelegate(a);
			return;
		}

		public bool onhelp(IHTMLEventObj a)
		{
			return (m_onhelpDelegate != null)?m_onhelpDelegate(a):false;
		}

		/// <summary>
		/// onclick and ondblclick each read their own field, so setting m_onclickDelegate has no
		/// effect on double clicks.
		/// </summary>
		public bool onclick(IHTMLEventObj a)
		{
			return (m_onclickDelegate != null)?m_onclickDelegate(a):false;
		}

		public bool ondblclick(IHTMLEventObj a)
		{
			return (m_ondblclickDelegate != null)?m_ondblclickDelegate(a):false;
		}

		/// <summary>
		/// onkeypress returns bool, while onkeydown and onkeyup below return void.
		/// </summary>
		public bool onkeypress(IHTMLEventObj a)
		{
			return (m_onkeypressDelegate != null)?m_onkeypressDelegate(a):false;
		}

		public void onkeydown(IHTMLEventObj a)
		{
			if (m_onkeydownDelegate != null) m_onkeydownDelegate(a);
			return;
		}

		public void onkeyup(IHTMLEventObj a)
		{
			if (m_onkeyupDelegate != null) m_onkeyupDelegate(a);
			return;
		}

		public void onmouseout(IHTMLEventObj a)
		{
			if (m_onmouseoutDelegate != null) m_onmouseoutDelegate(a);
			return;
		}

		public void onmouseover(IHTMLEventObj a)
		{
			if (m_onmouseoverDelegate != null) m_onmouseoverDelegate(a);
			return;
		}

		public void onmousemove(IHTMLEventObj a)
		{
			if (m_onmousemoveDelegate != null) m_onmousemoveDelegate(a);
			return;
		}

		public void onmousedown(IHTMLEventObj a)
		{
			if (m_onmousedownDelegate != null) m_onmousedownDelegate(a);
			return;
		}

		public void onmouseup(IHTMLEventObj a)
		{
			if (m_onmouseupDelegate != null) m_onmouseupDelegate(a);
			return;
		}

		/// <summary>
		/// This falls back to false when no selection handler is assigned.
		/// </summary>
		public bool onselectstart(IHTMLEventObj a)
		{
			return (m_onselectstartDelegate != null)?m_onselectstartDelegate(a):false;
		}

		public void onfilterchange(IHTMLEventObj a)
		{
			if (m_onfilterchangeDelegate != null) m_onfilterchangeDelegate(a);
			return;
		}

		public bool ondragstart(IHTMLEventObj a)
		{
			return (m_ondragstartDelegate != null)?m_ondragstartDelegate(a):false;
		}

		/// <summary>
		/// onbeforeupdate, onerrorupdate and onrowexit return bool; onafterupdate, onrowenter and
		/// the data set handlers return void.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj a)
		{
			return (m_onbeforeupdateDelegate != null)?m_onbeforeupdateDelegate(a):false;
		}

		public void onafterupdate(IHTMLEventObj a)
		{
			if (m_onafterupdateDelegate != null) m_onafterupdateDelegate(a);
			return;
		}

		public bool onerrorupdate(IHTMLEventObj a)
		{
			return (m_onerrorupdateDelegate != null)?m_onerrorupdateDelegate(a):false;
		}

		public bool onrowexit(IHTMLEventObj a)
		{
			return (m_onrowexitDelegate != null)?m_onrowexitDelegate(a):false;
		}

		public void onrowenter(IHTMLEventObj a)
		{
			if (m_onrowenterDelegate != null) m_onrowenterDelegate(a);
			return;
		}

		public void ondatasetchanged(IHTMLEventObj a)
		{
			if (m_ondatasetchangedDelegate != null) m_ondatasetchangedDelegate(a);
			return;
		}

		public void ondataavailable(IHTMLEventObj a)
		{
			if (m_ondataavailableDelegate != null) m_ondataavailableDelegate(a);
			return;
		}

		public void ondatasetcomplete(IHTMLEventObj a)
		{
			if (m_ondatasetcompleteDelegate != null) m_ondatasetcompleteDelegate(a);
			return;
		}

		public void onlosecapture(IHTMLEventObj a)
		{
			if (m_onlosecaptureDelegate != null) m_onlosecaptureDelegate(a);
			return;
		}

		/// <summary>
		/// Each property change reaches the delegate as its own call, and nothing is batched or
		/// filtered.
		/// </summary>
		public void onpropertychange(IHTMLEventObj a)
		{
			if (m_onpropertychangeDelegate != null) m_onpropertychangeDelegate(a);
			return;
		}

		public void onscroll(IHTMLEventObj a)
		{
			if (m_onscrollDelegate != null) m_onscrollDelegate(a);
			return;
		}

		public void onfocus(IHTMLEventObj a)
		{
			if (m_onfocusDelegate != null) m_onfocusDelegate(a);
			return;
		}

		public void onblur(IHTMLEventObj a)
		{
			if (m_onblurDelegate != null) m_onblurDelegate(a);
			return;
		}

		public void onresize(IHTMLEventObj a)
		{
			if (m_onresizeDelegate != null) m_onresizeDelegate(a);
			return;
		}

		/// <summary>
		/// Among the drag handlers, ondrag, ondragenter, ondragover, ondragstart and ondrop return
		/// bool, while ondragend and ondragleave return void.
		/// </summary>
		public bool ondrag(IHTMLEventObj a)
		{
			return (m_ondragDelegate != null)?m_ondragDelegate(a):false;
		}

		public void ondragend(IHTMLEventObj a)
		{
			if (m_ondragendDelegate != null) m_ondragendDelegate(a);
			return;
		}

		public bool ondragenter(IHTMLEventObj a)
		{
			return (m_ondragenterDelegate != null)?m_ondragenterDelegate(a):false;
		}

		/// <summary>
		/// This is the last bool handler. Like the others, it returns false when its delegate is
		/// null.
		/// </summary>
		public bool ondragover(IHTMLEventObj a)
		{
			return (m_ondragoverDelegate != null)?m_ondragoverDelegate(a):false;
		}

		/// <summary>
		/// Because the constructor is internal, only code in this assembly can create a sink
		/// helper; callers elsewhere get one already built.
		/// </summary>
		internal HTMLLinkElementEvents2_SinkHelper()
		{
			// m_dwCookie starts at 0 and nothing in the shown code changes it.
			m_dwCookie = 0;
			// Every delegate starts null, so each void handler is a no-op and each bool handler
			// returns false until a delegate is assigned.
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
			// This is the last delegate cleared, so once the constructor finishes, all the handler
			// fields read by the methods above hold null.
			m_ondragoverDelegate = null;
		}
	}

}
