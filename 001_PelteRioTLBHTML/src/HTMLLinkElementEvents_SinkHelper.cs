/*
 * Receives calls on the HTMLLinkElementEvents interface and forwards each one to a matching
 * delegate field, so managed code can react once that field is assigned. Every method has one of
 * two shapes. A void event calls its delegate only when one is set and otherwise does nothing. A
 * bool event returns its delegate's result, or false when none is set. The internal constructor
 * starts every delegate as null and m_dwCookie as zero, so a new helper forwards nothing until
 * handlers are attached.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
  [TypeLibType( TypeLibTypeFlags.FHidden )]
	[ClassInterface( ClassInterfaceType.None )]
  public sealed partial class HTMLLinkElementEvents_SinkHelper : HTMLLinkElementEvents
	{

		/// <summary>
		/// Void events give nothing back to the caller, so an unset delegate just means the call is
		/// ignored. The null test stops an unsubscribed event from throwing NullReferenceException.
		/// </summary>
		public void onerror()
		{
      if( m_onerrorDelegate != null )
        m_onerrorDelegate();
		}

		public void ondragleave()
		{
      if( m_ondragleaveDelegate != null )
        m_ondragleaveDelegate();
		}

		/// <summary>
		/// Bool events hand the delegate's return value straight back to whoever raised the event.
		/// For example, a handler returning true makes ondrop return true, and with
		/// m_ondropDelegate null the result is false.
		/// </summary>
		public bool ondrop()
		{
      return ( m_ondropDelegate != null ? m_ondropDelegate() : false );
		}

		/// <summary>
		/// Paired events such as onbeforecut and oncut are independent: each checks only its own
		/// field, so assigning one handler does not route the other event.
		/// </summary>
		public bool onbeforecut()
		{
      return ( m_onbeforecutDelegate != null ? m_onbeforecutDelegate() : false );
		}

		public bool oncut()
		{
      return ( m_oncutDelegate != null ? m_oncutDelegate() : false );
		}

		public bool onbeforecopy()
		{
      return ( m_onbeforecopyDelegate != null ? m_onbeforecopyDelegate() : false );
		}

		public bool oncopy()
		{
      return ( m_oncopyDelegate != null ? m_oncopyDelegate() : false );
		}

		public bool onbeforepaste()
		{
      return ( m_onbeforepasteDelegate != null ? m_onbeforepasteDelegate() : false );
		}

		public bool onpaste()
		{
      return ( m_onpasteDelegate != null ? m_onpasteDelegate() : false );
		}

		/// <summary>
		/// The conditional expression runs the delegate only when the field is non-null. A false
		/// result can therefore come either from no handler being set or from a handler that
		/// returned false.
		/// </summary>
		public bool oncontextmenu()
		{
      return ( m_oncontextmenuDelegate != null ? m_oncontextmenuDelegate() : false );
		}

		/// <summary>
		/// No row data reaches the handler, because the delegate is invoked with no arguments.
		/// </summary>
		public void onrowsdelete()
		{
      if( m_onrowsdeleteDelegate != null )
        m_onrowsdeleteDelegate();
		}

		public void onrowsinserted()
		{
      if( m_onrowsinsertedDelegate != null )
        m_onrowsinsertedDelegate();
		}

		public void oncellchange()
		{
      if( m_oncellchangeDelegate != null )
        m_oncellchangeDelegate();
		}

		public void onreadystatechange()
		{
      if( m_onreadystatechangeDelegate != null )
        m_onreadystatechangeDelegate();
		}

		public void onbeforeeditfocus()
		{
      if( m_onbeforeeditfocusDelegate != null )
        m_onbeforeeditfocusDelegate();
		}

		public void onlayoutcomplete()
		{
      if( m_onlayoutcompleteDelegate != null )
        m_onlayoutcompleteDelegate();
		}

		public void onpage()
		{
      if( m_onpageDelegate != null )
        m_onpageDelegate();
		}

		/// <summary>
		/// The false default applies only while no delegate is assigned. Once one is set, its
		/// result is the only source of the return value.
		/// </summary>
		public bool onbeforedeactivate()
		{
      return ( m_onbeforedeactivateDelegate != null ? m_onbeforedeactivateDelegate() : false );
		}

		public bool onbeforeactivate()
		{
      return ( m_onbeforeactivateDelegate != null ? m_onbeforeactivateDelegate() : false );
		}

		public void onmove()
		{
      if( m_onmoveDelegate != null )
        m_onmoveDelegate();
		}

		public bool oncontrolselect()
		{
      return ( m_oncontrolselectDelegate != null ? m_oncontrolselectDelegate() : false );
		}

		public bool onmovestart()
		{
      return ( m_onmovestartDelegate != null ? m_onmovestartDelegate() : false );
		}

		public void onmoveend()
		{
      if( m_onmoveendDelegate != null )
        m_onmoveendDelegate();
		}

		public bool onresizestart()
		{
      return ( m_onresizestartDelegate != null ? m_onresizestartDelegate() : false );
		}

		public void onresizeend()
		{
      if( m_onresizeendDelegate != null )
        m_onresizeendDelegate();
		}

		public void onmouseenter()
		{
      if( m_onmouseenterDelegate != null )
        m_onmouseenterDelegate();
		}

		public void onmouseleave()
		{
      if( m_onmouseleaveDelegate != null )
        m_onmouseleaveDelegate();
		}

		/// <summary>
		/// onmousewheel returns a bool, while onmousemove, onmouseover and onmouseout are void, so
		/// among these mouse events only wheel handlers can send a value back.
		/// </summary>
		public bool onmousewheel()
		{
      return ( m_onmousewheelDelegate != null ? m_onmousewheelDelegate() : false );
		}

		public void onactivate()
		{
      if( m_onactivateDelegate != null )
        m_onactivateDelegate();
		}

		public void ondeactivate()
		{
      if( m_ondeactivateDelegate != null )
        m_ondeactivateDelegate();
		}

		public void onfocusin()
		{
      if( m_onfocusinDelegate != null )
        m_onfocusinDelegate();
		}

		public void onfocusout()
		{
      if( m_onfocusoutDelegate != null )
        m_onfocusoutDelegate();
		}

		public void onload()
		{
      if( m_onloadDelegate != null )
        m_onloadDelegate();
		}

		public bool onhelp()
		{
      return ( m_onhelpDelegate != null ? m_onhelpDelegate() : false );
		}

		/// <summary>
		/// Any exception a handler throws is not caught here and passes out of this method to the
		/// caller.
		/// </summary>
		public bool onclick()
		{
      return ( m_onclickDelegate != null ? m_onclickDelegate() : false );
		}

		public bool ondblclick()
		{
      return ( m_ondblclickDelegate != null ? m_ondblclickDelegate() : false );
		}

		public bool onkeypress()
		{
      return ( m_onkeypressDelegate != null ? m_onkeypressDelegate() : false );
		}

		/// <summary>
		/// onkeydown and onkeyup are void, unlike onkeypress, so their handlers have no way to
		/// return a value through this sink.
		/// </summary>
		public void onkeydown()
		{
      if( m_onkeydownDelegate != null )
        m_onkeydownDelegate();
		}

		public void onkeyup()
		{
      if( m_onkeyupDelegate != null )
        m_onkeyupDelegate();
		}

		public void onmouseout()
		{
      if( m_onmouseoutDelegate != null )
        m_onmouseoutDelegate();
		}

		public void onmouseover()
		{
      if( m_onmouseoverDelegate != null )
        m_onmouseoverDelegate();
		}

		public void onmousemove()
		{
      if( m_onmousemoveDelegate != null )
        m_onmousemoveDelegate();
		}

		public void onmousedown()
		{
      if( m_onmousedownDelegate != null )
        m_onmousedownDelegate();
		}

		public void onmouseup()
		{
      if( m_onmouseupDelegate != null )
        m_onmouseupDelegate();
		}

		public bool onselectstart()
		{
      return ( m_onselectstartDelegate != null ? m_onselectstartDelegate() : false );
		}

		public void onfilterchange()
		{
      if( m_onfilterchangeDelegate != null )
        m_onfilterchangeDelegate();
		}

		public bool ondragstart()
		{
      return ( m_ondragstartDelegate != null ? m_ondragstartDelegate() : false );
		}

		public bool onbeforeupdate()
		{
      return ( m_onbeforeupdateDelegate != null ? m_onbeforeupdateDelegate() : false );
		}

		public void onafterupdate()
		{
      if( m_onafterupdateDelegate != null )
        m_onafterupdateDelegate();
		}

		public bool onerrorupdate()
		{
      return ( m_onerrorupdateDelegate != null ? m_onerrorupdateDelegate() : false );
		}

		/// <summary>
		/// onrowexit is one of the few data events with a bool result. Its neighbour onrowenter is
		/// void, so only the exit side can report a value.
		/// </summary>
		public bool onrowexit()
		{
      return ( m_onrowexitDelegate != null ? m_onrowexitDelegate() : false );
		}

		public void onrowenter()
		{
      if( m_onrowenterDelegate != null )
        m_onrowenterDelegate();
		}

		public void ondatasetchanged()
		{
      if( m_ondatasetchangedDelegate != null )
        m_ondatasetchangedDelegate();
		}

		public void ondataavailable()
		{
      if( m_ondataavailableDelegate != null )
        m_ondataavailableDelegate();
		}

		public void ondatasetcomplete()
		{
      if( m_ondatasetcompleteDelegate != null )
        m_ondatasetcompleteDelegate();
		}

		public void onlosecapture()
		{
      if( m_onlosecaptureDelegate != null )
        m_onlosecaptureDelegate();
		}

		/// <summary>
		/// The handler learns only that some property changed, since no name or value is passed to
		/// it.
		/// </summary>
		public void onpropertychange()
		{
      if( m_onpropertychangeDelegate != null )
        m_onpropertychangeDelegate();
		}

		public void onscroll()
		{
      if( m_onscrollDelegate != null )
        m_onscrollDelegate();
		}

		public void onfocus()
		{
      if( m_onfocusDelegate != null )
        m_onfocusDelegate();
		}

		public void onblur()
		{
      if( m_onblurDelegate != null )
        m_onblurDelegate();
		}

		public void onresize()
		{
      if( m_onresizeDelegate != null )
        m_onresizeDelegate();
		}

		/// <summary>
		/// ondrag, ondragenter and ondragover return the handler's bool, but ondragend and
		/// ondragleave are void. Code that moves a handler between these events must match the
		/// delegate's return type.
		/// </summary>
		public bool ondrag()
		{
      return ( m_ondragDelegate != null ? m_ondragDelegate() : false );
		}

		public void ondragend()
		{
      if( m_ondragendDelegate != null )
        m_ondragendDelegate();
		}

		public bool ondragenter()
		{
      return ( m_ondragenterDelegate != null ? m_ondragenterDelegate() : false );
		}

		/// <summary>
		/// With no handler assigned, ondragover yields false exactly as ondragenter does, so the
		/// two behave the same until a delegate is set.
		/// </summary>
		public bool ondragover()
		{
      return ( m_ondragoverDelegate != null ? m_ondragoverDelegate() : false );
		}

		/// <summary>
		/// Only code in the same assembly can create the helper, because the constructor is
		/// internal. It assigns every field even though these values match a new object's defaults.
		/// </summary>
		internal HTMLLinkElementEvents_SinkHelper()
		{
        // Zeroing m_dwCookie here gives it a known starting value before any delegate is set.
        m_dwCookie = 0;
        m_onerrorDelegate = null;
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
        m_onloadDelegate = null;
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
        // Once this last field is cleared, every event method takes its no-handler path: void
        // events do nothing and bool events return false.
        m_ondragoverDelegate = null;
		}
	}
}
