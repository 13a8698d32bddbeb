/*
 * Implements the HTMLSelectElementEvents interface by forwarding each incoming call to its own
 * delegate field, so the code that owns a helper can attach handlers only for the events it needs.
 * Each void method invokes its delegate when one is set and otherwise does nothing. Each bool
 * method returns false when no delegate is set and otherwise passes back the delegate's own
 * result. The internal constructor starts every delegate field at null and the cookie at zero, so
 * a new helper drops every event until a delegate is assigned. FHidden hides the type in
 * type-library browsing, and ClassInterfaceType.None stops COM interop from generating a class
 * interface, so COM sees the class only through the interfaces it implements.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed partial class HTMLSelectElementEvents_SinkHelper : HTMLSelectElementEvents
	{
		#region Implement interface Methods

        /// <summary>
        /// Void handlers have no result to report, so an unset delegate makes the call a harmless
        /// no-op rather than an error.
        /// </summary>
        public void ondragleave()
        {
            // Without this null check, calling the method before a delegate is attached would
            // throw NullReferenceException back into the caller.
            if (m_ondragleaveDelegate != null)
                m_ondragleaveDelegate();
        }
        /// <summary>
        /// Bool handlers hand back whatever the assigned delegate returns. With no delegate
        /// assigned, the answer is false.
        /// </summary>
        public bool ondrop()
        {
            // The && short-circuits, so the delegate runs only when it is non-null. For example, a
            // null field yields false with no call, and a delegate that returns true yields true.
            return m_ondropDelegate != null && m_ondropDelegate();
        }
        public bool onbeforecut()
        {
            return m_onbeforecutDelegate != null && m_onbeforecutDelegate();
        }
        public bool oncut()
        {
            return m_oncutDelegate != null && m_oncutDelegate();
        }
        public bool onbeforecopy()
        {
            return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate();
        }
        public bool oncopy()
        {
            return m_oncopyDelegate != null && m_oncopyDelegate();
        }
        public bool onbeforepaste()
        {
            return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate();
        }
        public bool onpaste()
        {
            return m_onpasteDelegate != null && m_onpasteDelegate();
        }
        public bool oncontextmenu()
        {
            return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate();
        }
        /// <summary>
        /// Same forwarding rule as ondragleave: invoke the delegate if one is set, otherwise ignore
        /// the call.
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
        /// Like every bool handler here, this method answers false when nothing is attached, so its
        /// result depends on whether a handler was wired as well as on what that handler returns.
        /// </summary>
        public bool onbeforedeactivate()
        {
            return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate();
        }
        public bool onbeforeactivate()
        {
            return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate();
        }
        public void onmove()
        {
            if (m_onmoveDelegate != null)
                m_onmoveDelegate();
        }
        public bool oncontrolselect()
        {
            return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate();
        }
        /// <summary>
        /// onmovestart returns bool while onmoveend below is void. Each return type must match the
        /// signature the implemented interface declares, so changing one breaks the interface
        /// implementation.
        /// </summary>
        public bool onmovestart()
        {
            return m_onmovestartDelegate != null && m_onmovestartDelegate();
        }
        public void onmoveend()
        {
            if (m_onmoveendDelegate != null)
                m_onmoveendDelegate();
        }
        /// <summary>
        /// onresizestart and onresizeend follow the same bool-then-void pairing as the move
        /// handlers, and must keep their declared shapes.
        /// </summary>
        public bool onresizestart()
        {
            return m_onresizestartDelegate != null && m_onresizestartDelegate();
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
        /// Unlike its neighbouring mouse handlers, which are void, onmousewheel returns bool. Its
        /// result therefore defaults to false when unset.
        /// </summary>
        public bool onmousewheel()
        {
            return m_onmousewheelDelegate != null && m_onmousewheelDelegate();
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
        public void onchange()
        {
            if (m_onchangeDelegate != null)
                m_onchangeDelegate();
        }
        public bool onhelp()
        {
            return m_onhelpDelegate != null && m_onhelpDelegate();
        }
        /// <summary>
        /// onclick, ondblclick and onkeypress return bool, while onkeydown and onkeyup further down
        /// are void. Only the bool ones propagate a delegate's answer.
        /// </summary>
        public bool onclick()
        {
            return m_onclickDelegate != null && m_onclickDelegate();
        }
        public bool ondblclick()
        {
            return m_ondblclickDelegate != null && m_ondblclickDelegate();
        }
        public bool onkeypress()
        {
            return m_onkeypressDelegate != null && m_onkeypressDelegate();
        }
        /// <summary>
        /// A void key handler, so any value its delegate computes cannot be returned to the caller.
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
        /// <summary>
        /// onselectstart reports its delegate's answer, or false when none is attached.
        /// </summary>
        public bool onselectstart()
        {
            return m_onselectstartDelegate != null && m_onselectstartDelegate();
        }
        public void onfilterchange()
        {
            if (m_onfilterchangeDelegate != null)
                m_onfilterchangeDelegate();
        }
        public bool ondragstart()
        {
            return m_ondragstartDelegate != null && m_ondragstartDelegate();
        }
        /// <summary>
        /// onbeforeupdate returns bool, onafterupdate is void and onerrorupdate is bool again. The
        /// pattern follows each signature, not the order of the methods.
        /// </summary>
        public bool onbeforeupdate()
        {
            return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate();
        }
        public void onafterupdate()
        {
            if (m_onafterupdateDelegate != null)
                m_onafterupdateDelegate();
        }
        public bool onerrorupdate()
        {
            return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate();
        }
        public bool onrowexit()
        {
            return m_onrowexitDelegate != null && m_onrowexitDelegate();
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
        /// <summary>
        /// onpropertychange is void, so it forwards the notification and reports nothing back.
        /// </summary>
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
        /// ondrag and ondragenter return bool, while ondragend between them is void. Each method
        /// forwards under the rule that matches its own return type.
        /// </summary>
        public bool ondrag()
        {
            return m_ondragDelegate != null && m_ondragDelegate();
        }
        public void ondragend()
        {
            if (m_ondragendDelegate != null)
                m_ondragendDelegate();
        }
        public bool ondragenter()
        {
            return m_ondragenterDelegate != null && m_ondragenterDelegate();
        }
        /// <summary>
        /// Last forwarding method. It follows the same short-circuit rule, so an unset ondragover
        /// delegate answers false.
        /// </summary>
        public bool ondragover()
        {
            return m_ondragoverDelegate != null && m_ondragoverDelegate();
        }
		#endregion
		#region Constructor

		/// <summary>
		/// Internal, so only code in the same assembly can construct a helper. That code is also
		/// the code expected to assign the delegate fields.
		/// </summary>
		internal HTMLSelectElementEvents_SinkHelper()
		{
			// The cookie starts at zero and is not read anywhere in this class.
			m_dwCookie = 0;
			// Each delegate starts null, which by the methods above means void events are ignored
			// and bool events answer false until a delegate is assigned.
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
    		m_onchangeDelegate = null;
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
    		// An event added to the interface needs its own delegate field and forwarding method.
    		// A matching null reset here keeps the starting state uniform across all events.
    		m_ondragoverDelegate = null;
		}

		#endregion
	}
}
