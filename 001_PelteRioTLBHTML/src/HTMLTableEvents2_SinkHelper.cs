/*
 * Forwards events from an HTML table event source to delegates held by one helper object, with one
 * delegate field per event. Each public method is the callback for one event: it checks its own
 * delegate field and, when a handler is present, passes the event object through unchanged.
 * Methods that return void only notify. Methods that return bool hand the handler's answer back to
 * the caller, and answer false when no handler is set. The constructor starts the object with a
 * zero cookie and every delegate field null, so a new helper reacts to nothing until fields are
 * assigned.
 */
namespace PelteRio.TLB.HTML
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The class HTMLTableEvents2_SinkHelper is used to sink the coclass's interface supplied as the source interface
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class HTMLTableEvents2_SinkHelper
    {
        /// <summary>
        /// This is a notification-only callback. With no delegate stored, the event is dropped
        /// silently, and a handler has no return path back to the caller. The null test stops an
        /// unset field from throwing NullReferenceException when it is invoked.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            if (m_ondragleaveDelegate != null)
                m_ondragleaveDelegate(a);
        }

        /// <summary>
        /// Unlike the void callbacks, this one returns a value to the event source. The &amp;&amp;
        /// short-circuits, so the delegate is called only when the field is non-null, and an unset
        /// field yields false. For example, with no handler the result is false, and with a handler
        /// that returns true the result is true.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            // If several handlers are combined into this field, C# delegate invocation runs them
            // in order, and only the last one's return value reaches the caller.
            return m_ondropDelegate != null && m_ondropDelegate(a);
        }

        /// <summary>
        /// Each before-cut, before-copy and before-paste callback returns the handler's verdict. A
        /// missing handler gives false, the same as a handler that answered false, so the caller
        /// cannot tell the two cases apart.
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
        /// The row-delete, row-insert and cell-change callbacks pass the event straight through
        /// with no result, so a handler receives the event object but cannot answer the caller.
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
        /// As in the other void callbacks, nothing here catches exceptions, so a handler that
        /// throws lets the exception propagate out of this method to the caller.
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
        /// This before-deactivate and before-activate pair returns a value, while the plain
        /// activate and deactivate callbacks above do not. So only these two can pass a handler's
        /// answer back.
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
        /// The control-select, move-start and resize-start callbacks return bool, while the move,
        /// move-end and resize-end callbacks return void. Only the start-side callbacks carry a
        /// handler result.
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
                m_onmoveendDelegate(a);
        }

        public bool onresizestart(IHTMLEventObj a)
        {
            return m_onresizestartDelegate != null && m_onresizestartDelegate(a);
        }

        public void onresizeend(IHTMLEventObj a)
        {
            if (m_onresizeendDelegate != null)
                m_onresizeendDelegate(a);
        }

        /// <summary>
        /// The mouse-wheel and help callbacks also return the handler's bool. A wheel or help event
        /// with no handler set reports false.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            return m_onmousewheelDelegate != null && m_onmousewheelDelegate(a);
        }

        public bool onhelp(IHTMLEventObj a)
        {
            return m_onhelpDelegate != null && m_onhelpDelegate(a);
        }

        /// <summary>
        /// The click, double-click and key-press callbacks return the handler's bool. The key-down,
        /// key-up and mouse button and motion callbacks below return void.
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
        /// Key and mouse notifications from here through the mouse-up callback invoke the handler
        /// only if one is set, and return nothing.
        /// </summary>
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

        public bool onselectstart(IHTMLEventObj a)
        {
            return m_onselectstartDelegate != null && m_onselectstartDelegate(a);
        }

        public void onfilterchange(IHTMLEventObj a)
        {
            if (m_onfilterchangeDelegate != null)
                m_onfilterchangeDelegate(a);
        }

        public bool ondragstart(IHTMLEventObj a)
        {
            return m_ondragstartDelegate != null && m_ondragstartDelegate(a);
        }

        /// <summary>
        /// The before-update, error-update and row-exit callbacks return the handler's bool. The
        /// after-update, row-enter and dataset callbacks return void, so an unset field there makes
        /// the call a no-op.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate(a);
        }

        public void onafterupdate(IHTMLEventObj a)
        {
            if (m_onafterupdateDelegate != null)
                m_onafterupdateDelegate(a);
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

        public void onlosecapture(IHTMLEventObj a)
        {
            if (m_onlosecaptureDelegate != null)
                m_onlosecaptureDelegate(a);
        }

        /// <summary>
        /// From here through the resize callback, every method is void. When no handler is stored,
        /// the call does nothing and reports nothing.
        /// </summary>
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
        /// The drag, drag-enter and drag-over callbacks return bool, whereas drag-end and the
        /// drag-leave callback at the top return void. An unset delegate on any of the bool ones
        /// makes the method return false.
        /// </summary>
        public bool ondrag(IHTMLEventObj a)
        {
            return m_ondragDelegate != null && m_ondragDelegate(a);
        }

        public void ondragend(IHTMLEventObj a)
        {
            if (m_ondragendDelegate != null)
                m_ondragendDelegate(a);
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
        /// Constructor that sets the cookie value to 0, indicates no cookie
        /// </summary>
        internal HTMLTableEvents2_SinkHelper()
        {
            // Fields of a class already start at zero or null, but the cookie and every delegate
            // field are reset explicitly here. After construction, each void callback is a no-op
            // and each bool callback returns false until a handler is stored.
            m_dwCookie = 0;

            // Each delegate field reset below matches one callback method above by name. Adding an
            // event means adding a field, a callback that tests that field, and a reset line in
            // this constructor.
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

            // This is the last reset. When the constructor returns, the helper holds no handlers
            // and a zero cookie.
            m_ondragoverDelegate = null;
        }
    }
}
