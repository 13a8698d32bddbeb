/*
 * Forwards HTML text-container events raised through the HTMLTextContainerEvents interface to
 * whatever .NET delegates have been stored in this helper's fields. Each event method checks its
 * own delegate field. If it is set, the method invokes it and returns the delegate's result for
 * the Boolean events. If it is null, a void event does nothing and a Boolean event returns false.
 * The internal constructor starts every delegate field at null and m_dwCookie at 0, so until
 * delegates are assigned each event is a no-op.
 */
namespace PelteRio.TLB.HTML
{
	using System;
	using System.Runtime.InteropServices;
	
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed partial class HTMLTextContainerEvents_SinkHelper : HTMLTextContainerEvents
	{
		/// <summary>
		/// Handles the select event: invokes m_onselectDelegate when it is non-null and otherwise
		/// returns without effect; there is no result to pass back.
		/// </summary>
		public void onselect()
		{
			if( m_onselectDelegate != null )
				m_onselectDelegate();
			else
				return; 
		}
		/// <summary>
		/// The void events from here on follow the same shape: the field test guards against
		/// calling a null delegate, which would throw a NullReferenceException into the code that
		/// raised the event.
		/// </summary>
		public void ondragleave()
		{
			if( m_ondragleaveDelegate != null )
				m_ondragleaveDelegate();
			else
				return; 
		}
		/// <summary>
		/// Boolean events hand the delegate's return value straight back to the caller; with no
		/// delegate stored, false is returned. For example, a delegate that returns true makes
		/// ondrop return true, and an empty field makes it return false.
		/// </summary>
		public System.Boolean ondrop()
		{
			if( m_ondropDelegate != null )
				return m_ondropDelegate();
			else
				return false;
		}
		/// <summary>
		/// Same pattern as ondrop: the result comes only from m_onbeforecutDelegate, and the helper
		/// adds no logic of its own.
		/// </summary>
		public System.Boolean onbeforecut()
		{
			if( m_onbeforecutDelegate != null )
				return m_onbeforecutDelegate();
			else
				return false;
		}
		public System.Boolean oncut()
		{
			if( m_oncutDelegate != null )
				return m_oncutDelegate();
			else
				return false;
		}
		public System.Boolean onbeforecopy()
		{
			if( m_onbeforecopyDelegate != null )
				return m_onbeforecopyDelegate();
			else
				return false;
		}
		public System.Boolean oncopy()
		{
			if( m_oncopyDelegate != null )
				return m_oncopyDelegate();
			else
				return false;
		}
		public System.Boolean onbeforepaste()
		{
			if( m_onbeforepasteDelegate != null )
				return m_onbeforepasteDelegate();
			else
				return false;
		}
		public System.Boolean onpaste()
		{
			if( m_onpasteDelegate != null )
				return m_onpasteDelegate();
			else
				return false;
		}
		public System.Boolean oncontextmenu()
		{
			if( m_oncontextmenuDelegate != null )
				return m_oncontextmenuDelegate();
			else
				return false;
		}
		/// <summary>
		/// Row and cell notifications are void, so whether or not a delegate is stored the caller
		/// receives nothing back.
		/// </summary>
		public void onrowsdelete()
		{
			if( m_onrowsdeleteDelegate != null )
				m_onrowsdeleteDelegate();
			else
				return; 
		}
		public void onrowsinserted()
		{
			if( m_onrowsinsertedDelegate != null )
				m_onrowsinsertedDelegate();
			else
				return; 
		}
		public void oncellchange()
		{
			if( m_oncellchangeDelegate != null )
				m_oncellchangeDelegate();
			else
				return; 
		}
		/// <summary>
		/// Forwards only the bare notification; the delegate is called with no arguments, so any
		/// state it needs must be obtained elsewhere.
		/// </summary>
		public void onreadystatechange()
		{
			if( m_onreadystatechangeDelegate != null )
				m_onreadystatechangeDelegate();
			else
				return; 
		}
		public void onbeforeeditfocus()
		{
			if( m_onbeforeeditfocusDelegate != null )
				m_onbeforeeditfocusDelegate();
			else
				return; 
		}
		public void onlayoutcomplete()
		{
			if( m_onlayoutcompleteDelegate != null )
				m_onlayoutcompleteDelegate();
			else
				return; 
		}
		public void onpage()
		{
			if( m_onpageDelegate != null )
				m_onpageDelegate();
			else
				return; 
		}
		/// <summary>
		/// Returns false when m_onbeforedeactivateDelegate is null; otherwise the value is whatever
		/// the delegate computes.
		/// </summary>
		public System.Boolean onbeforedeactivate()
		{
			if( m_onbeforedeactivateDelegate != null )
				return m_onbeforedeactivateDelegate();
			else
				return false;
		}
		public System.Boolean onbeforeactivate()
		{
			if( m_onbeforeactivateDelegate != null )
				return m_onbeforeactivateDelegate();
			else
				return false;
		}
		/// <summary>
		/// The move events are split: onmovestart is Boolean, while onmove and onmoveend are void,
		/// so only the start event can carry a result back.
		/// </summary>
		public void onmove()
		{
			if( m_onmoveDelegate != null )
				m_onmoveDelegate();
			else
				return; 
		}
		public System.Boolean oncontrolselect()
		{
			if( m_oncontrolselectDelegate != null )
				return m_oncontrolselectDelegate();
			else
				return false;
		}
		public System.Boolean onmovestart()
		{
			if( m_onmovestartDelegate != null )
				return m_onmovestartDelegate();
			else
				return false;
		}
		public void onmoveend()
		{
			if( m_onmoveendDelegate != null )
				m_onmoveendDelegate();
			else
				return; 
		}
		public System.Boolean onresizestart()
		{
			if( m_onresizestartDelegate != null )
				return m_onresizestartDelegate();
			else
				return false;
		}
		public void onresizeend()
		{
			if( m_onresizeendDelegate != null )
				m_onresizeendDelegate();
			else
				return; 
		}
		/// <summary>
		/// Mouse enter and leave are void; a handler stored here can react but cannot hand a value
		/// back through this method.
		/// </summary>
		public void onmouseenter()
		{
			if( m_onmouseenterDelegate != null )
				m_onmouseenterDelegate();
			else
				return; 
		}
		public void onmouseleave()
		{
			if( m_onmouseleaveDelegate != null )
				m_onmouseleaveDelegate();
			else
				return; 
		}
		public System.Boolean onmousewheel()
		{
			if( m_onmousewheelDelegate != null )
				return m_onmousewheelDelegate();
			else
				return false;
		}
		public void onactivate()
		{
			if( m_onactivateDelegate != null )
				m_onactivateDelegate();
			else
				return; 
		}
		public void ondeactivate()
		{
			if( m_ondeactivateDelegate != null )
				m_ondeactivateDelegate();
			else
				return; 
		}
		public void onfocusin()
		{
			if( m_onfocusinDelegate != null )
				m_onfocusinDelegate();
			else
				return; 
		}
		public void onfocusout()
		{
			if( m_onfocusoutDelegate != null )
				m_onfocusoutDelegate();
			else
				return; 
		}
		public void onchange()
		{
			if( m_onchangeDelegate != null )
				m_onchangeDelegate();
			else
				return; 
		}
		public System.Boolean onhelp()
		{
			if( m_onhelpDelegate != null )
				return m_onhelpDelegate();
			else
				return false;
		}
		/// <summary>
		/// The click result is the delegate's own return value; replacing the delegate changes the
		/// outcome of later calls, since the field is read on each event.
		/// </summary>
		public System.Boolean onclick()
		{
			if( m_onclickDelegate != null )
				return m_onclickDelegate();
			else
				return false;
		}
		public System.Boolean ondblclick()
		{
			if( m_ondblclickDelegate != null )
				return m_ondblclickDelegate();
			else
				return false;
		}
		/// <summary>
		/// Of the three keyboard events only onkeypress returns a Boolean; onkeydown and onkeyup
		/// below are void.
		/// </summary>
		public System.Boolean onkeypress()
		{
			if( m_onkeypressDelegate != null )
				return m_onkeypressDelegate();
			else
				return false;
		}
		/// <summary>
		/// No delegate means the key-down event is silently dropped.
		/// </summary>
		public void onkeydown()
		{
			if( m_onkeydownDelegate != null )
				m_onkeydownDelegate();
			else
				return; 
		}
		public void onkeyup()
		{
			if( m_onkeyupDelegate != null )
				m_onkeyupDelegate();
			else
				return; 
		}
		public void onmouseout()
		{
			if( m_onmouseoutDelegate != null )
				m_onmouseoutDelegate();
			else
				return; 
		}
		public void onmouseover()
		{
			if( m_onmouseoverDelegate != null )
				m_onmouseoverDelegate();
			else
				return; 
		}
		public void onmousemove()
		{
			if( m_onmousemoveDelegate != null )
				m_onmousemoveDelegate();
			else
				return; 
		}
		public void onmousedown()
		{
			if( m_onmousedownDelegate != null )
				m_onmousedownDelegate();
			else
				return; 
		}
		public void onmouseup()
		{
			if( m_onmouseupDelegate != null )
				m_onmouseupDelegate();
			else
				return; 
		}
		/// <summary>
		/// Returns false with no delegate stored, so any caller that tests this result sees the
		/// same value it would see from a handler that returns false.
		/// </summary>
		public System.Boolean onselectstart()
		{
			if( m_onselectstartDelegate != null )
				return m_onselectstartDelegate();
			else
				return false;
		}
		public void onfilterchange()
		{
			if( m_onfilterchangeDelegate != null )
				m_onfilterchangeDelegate();
			else
				return; 
		}
		public System.Boolean ondragstart()
		{
			if( m_ondragstartDelegate != null )
				return m_ondragstartDelegate();
			else
				return false;
		}
		public System.Boolean onbeforeupdate()
		{
			if( m_onbeforeupdateDelegate != null )
				return m_onbeforeupdateDelegate();
			else
				return false;
		}
		public void onafterupdate()
		{
			if( m_onafterupdateDelegate != null )
				m_onafterupdateDelegate();
			else
				return; 
		}
		/// <summary>
		/// Of the update events, onbeforeupdate and onerrorupdate return a Boolean, while
		/// onafterupdate is void.
		/// </summary>
		public System.Boolean onerrorupdate()
		{
			if( m_onerrorupdateDelegate != null )
				return m_onerrorupdateDelegate();
			else
				return false;
		}
		public System.Boolean onrowexit()
		{
			if( m_onrowexitDelegate != null )
				return m_onrowexitDelegate();
			else
				return false;
		}
		public void onrowenter()
		{
			if( m_onrowenterDelegate != null )
				m_onrowenterDelegate();
			else
				return; 
		}
		public void ondatasetchanged()
		{
			if( m_ondatasetchangedDelegate != null )
				m_ondatasetchangedDelegate();
			else
				return; 
		}
		public void ondataavailable()
		{
			if( m_ondataavailableDelegate != null )
				m_ondataavailableDelegate();
			else
				return; 
		}
		public void ondatasetcomplete()
		{
			if( m_ondatasetcompleteDelegate != null )
				m_ondatasetcompleteDelegate();
			else
				return; 
		}
		public void onlosecapture()
		{
			if( m_onlosecaptureDelegate != null )
				m_onlosecaptureDelegate();
			else
				return; 
		}
		/// <summary>
		/// The property-change notification is forwarded with no argument, so the delegate is not
		/// told which property changed.
		/// </summary>
		public void onpropertychange()
		{
			if( m_onpropertychangeDelegate != null )
				m_onpropertychangeDelegate();
			else
				return; 
		}
		public void onscroll()
		{
			if( m_onscrollDelegate != null )
				m_onscrollDelegate();
			else
				return; 
		}
		public void onfocus()
		{
			if( m_onfocusDelegate != null )
				m_onfocusDelegate();
			else
				return; 
		}
		public void onblur()
		{
			if( m_onblurDelegate != null )
				m_onblurDelegate();
			else
				return; 
		}
		public void onresize()
		{
			if( m_onresizeDelegate != null )
				m_onresizeDelegate();
			else
				return; 
		}
		/// <summary>
		/// Drag events mix return types: ondrag, ondragenter, ondragover and ondragstart return a
		/// Boolean (false with no delegate), while ondragend and ondragleave are void.
		/// </summary>
		public System.Boolean ondrag()
		{
			if( m_ondragDelegate != null )
				return m_ondragDelegate();
			else
				return false;
		}
		public void ondragend()
		{
			if( m_ondragendDelegate != null )
				m_ondragendDelegate();
			else
				return; 
		}
		public System.Boolean ondragenter()
		{
			if( m_ondragenterDelegate != null )
				return m_ondragenterDelegate();
			else
				return false;
		}
		/// <summary>
		/// Last event method; like the other Boolean events it yields false when
		/// m_ondragoverDelegate is null.
		/// </summary>
		public System.Boolean ondragover()
		{
			if( m_ondragoverDelegate != null )
				return m_ondragoverDelegate();
			else
				return false;
		}

		/// <summary>
		/// Internal, so only code in this assembly can create the helper; the class is also sealed,
		/// so it cannot be subclassed.
		/// </summary>
		internal HTMLTextContainerEvents_SinkHelper()
		{
			// m_dwCookie starts at 0 in every new instance; nothing else in these methods reads or
			// writes it.
			m_dwCookie           = 0;
			// Every delegate field is explicitly set to null, which puts each event method on its
			// no-delegate branch until a delegate is assigned.
			m_onselectDelegate   = null;
			m_ondragleaveDelegate   = null;
			m_ondropDelegate   = null;
			m_onbeforecutDelegate   = null;
			m_oncutDelegate   = null;
			m_onbeforecopyDelegate   = null;
			m_oncopyDelegate   = null;
			m_onbeforepasteDelegate   = null;
			m_onpasteDelegate   = null;
			m_oncontextmenuDelegate   = null;
			m_onrowsdeleteDelegate   = null;
			m_onrowsinsertedDelegate   = null;
			m_oncellchangeDelegate   = null;
			m_onreadystatechangeDelegate   = null;
			m_onbeforeeditfocusDelegate   = null;
			m_onlayoutcompleteDelegate   = null;
			m_onpageDelegate   = null;
			m_onbeforedeactivateDelegate   = null;
			m_onbeforeactivateDelegate   = null;
			m_onmoveDelegate   = null;
			m_oncontrolselectDelegate   = null;
			m_onmovestartDelegate   = null;
			m_onmoveendDelegate   = null;
			m_onresizestartDelegate   = null;
			m_onresizeendDelegate   = null;
			m_onmouseenterDelegate   = null;
			m_onmouseleaveDelegate   = null;
			m_onmousewheelDelegate   = null;
			m_onactivateDelegate   = null;
			m_ondeactivateDelegate   = null;
			m_onfocusinDelegate   = null;
			m_onfocusoutDelegate   = null;
			m_onchangeDelegate   = null;
			m_onhelpDelegate   = null;
			m_onclickDelegate   = null;
			m_ondblclickDelegate   = null;
			m_onkeypressDelegate   = null;
			m_onkeydownDelegate   = null;
			m_onkeyupDelegate   = null;
			m_onmouseoutDelegate   = null;
			m_onmouseoverDelegate   = null;
			m_onmousemoveDelegate   = null;
			m_onmousedownDelegate   = null;
			m_onmouseupDelegate   = null;
			m_onselectstartDelegate   = null;
			m_onfilterchangeDelegate   = null;
			m_ondragstartDelegate   = null;
			m_onbeforeupdateDelegate   = null;
			m_onafterupdateDelegate   = null;
			m_onerrorupdateDelegate   = null;
			m_onrowexitDelegate   = null;
			m_onrowenterDelegate   = null;
			m_ondatasetchangedDelegate   = null;
			m_ondataavailableDelegate   = null;
			m_ondatasetcompleteDelegate   = null;
			m_onlosecaptureDelegate   = null;
			m_onpropertychangeDelegate   = null;
			m_onscrollDelegate   = null;
			m_onfocusDelegate   = null;
			m_onblurDelegate   = null;
			m_onresizeDelegate   = null;
			m_ondragDelegate   = null;
			m_ondragendDelegate   = null;
			m_ondragenterDelegate   = null;
			// Once this last assignment runs, every event field has been cleared, and the object
			// is ready to have delegates assigned.
			m_ondragoverDelegate   = null;
		}
	}
}
