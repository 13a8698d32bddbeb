/*
 * Receives HTML anchor events through the HTMLAnchorEvents2 interface and passes each one to the
 * delegate field with the matching name, so onclick goes to m_onclickDelegate. Each interface
 * method checks only its own field. When the field is set, the event object goes to it unchanged.
 * When it is null, void methods do nothing and bool methods return false. The internal constructor
 * starts every delegate field at null and m_dwCookie at 0, so no event reaches a handler until a
 * delegate is assigned. ClassInterfaceType.None stops COM from generating a class interface, so
 * COM sees the type only through the interfaces it implements, and FHidden marks it hidden in the
 * type library.
 */
using System.Runtime.InteropServices;
namespace PelteRio.TLB.HTML
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLAnchorEvents2_SinkHelper : HTMLAnchorEvents2
    {
        #region HTMLAnchorEvents2_Event Implementation

        #region ondragleave
        /// <summary>
        /// This is the void shape of handler: the event object is forwarded and nothing comes back.
        /// Names, parameter types and return types must match HTMLAnchorEvents2 exactly, because
        /// these methods are its implementation. Renaming one, or turning a void into a bool,
        /// breaks that.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            // The null test lets events arrive before any handler is assigned. Invoking a null
            // delegate would throw NullReferenceException back into whoever raised the event.
            if (null != m_ondragleaveDelegate)
            {
                // Exceptions thrown by the handler are not caught here. They leave this method and
                // reach the caller that raised the event.
                m_ondragleaveDelegate(a);
            }
        }
        #endregion

        #region ondrop
        /// <summary>
        /// This is the bool shape: the handler's result is handed back to the caller, and false
        /// stands in when no handler is set.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            // If the field holds a combined delegate, every attached handler runs in order and
            // only the last one's return value is returned.
            if (null != m_ondropDelegate)
                return m_ondropDelegate(a);
            // Every bool method in this class uses the same false fallback, so the caller cannot
            // tell an absent handler from one that returned false.
            return false;
        }
        #endregion

        #region onbeforecut
        /// <summary>
        /// onbeforecut and oncut read separate fields, so a handler assigned to one is never run
        /// for the other. The copy and paste pairs below work the same way.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a)
        {
            if (null != m_onbeforecutDelegate)
                return m_onbeforecutDelegate(a);
            return false;
        }
        #endregion

        #region oncut
        public bool oncut(IHTMLEventObj a)
        {
            if (null != m_oncutDelegate)
                return m_oncutDelegate(a);
            return false;
        }
        #endregion

        #region onbeforecopy
        /// <summary>
        /// onbeforecopy and oncopy both return bool, so both can pass a handler's result back. With
        /// no handler, each answers false.
        /// </summary>
        public bool onbeforecopy(IHTMLEventObj a)
        {
            if (null != m_onbeforecopyDelegate)
                return m_onbeforecopyDelegate(a);
            return false;
        }
        #endregion

        #region oncopy
        public bool oncopy(IHTMLEventObj a)
        {
            if (null != m_oncopyDelegate)
                return m_oncopyDelegate(a);
            return false;
        }
        #endregion

        #region onbeforepaste
        /// <summary>
        /// onbeforepaste and onpaste mirror the cut and copy pairs: two bool methods reading two
        /// separate fields.
        /// </summary>
        public bool onbeforepaste(IHTMLEventObj a)
        {
            if (null != m_onbeforepasteDelegate)
                return m_onbeforepasteDelegate(a);
            return false;
        }
        #endregion

        #region onpaste
        public bool onpaste(IHTMLEventObj a)
        {
            if (null != m_onpasteDelegate)
                return m_onpasteDelegate(a);
            return false;
        }
        #endregion

        #region oncontextmenu
        /// <summary>
        /// oncontextmenu returns false when m_oncontextmenuDelegate is null and otherwise returns
        /// whatever that delegate returns.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a)
        {
            if (null != m_oncontextmenuDelegate)
                return m_oncontextmenuDelegate(a);
            return false;
        }
        #endregion

        #region onrowsdelete
        /// <summary>
        /// The row and cell methods here are void, so any value a handler might compute has no
        /// route back to the caller.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a)
        {
            if (null != m_onrowsdeleteDelegate)
            {
                m_onrowsdeleteDelegate(a);
            }
        }
        #endregion

        #region onrowsinserted
        public void onrowsinserted(IHTMLEventObj a)
        {
            if (null != m_onrowsinsertedDelegate)
            {
                m_onrowsinsertedDelegate(a);
            }
        }
        #endregion

        #region oncellchange
        public void oncellchange(IHTMLEventObj a)
        {
            if (null != m_oncellchangeDelegate)
            {
                m_oncellchangeDelegate(a);
            }
        }
        #endregion

        #region onreadystatechange
        /// <summary>
        /// onreadystatechange passes the event object exactly as received. The parameter a is never
        /// checked, so a null argument reaches the handler as null.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a)
        {
            if (null != m_onreadystatechangeDelegate)
            {
                m_onreadystatechangeDelegate(a);
            }
        }
        #endregion

        #region onlayoutcomplete
        public void onlayoutcomplete(IHTMLEventObj a)
        {
            if (null != m_onlayoutcompleteDelegate)
            {
                m_onlayoutcompleteDelegate(a);
            }
        }
        #endregion

        #region onpage
        public void onpage(IHTMLEventObj a)
        {
            if (null != m_onpageDelegate)
            {
                m_onpageDelegate(a);
            }
        }
        #endregion

        #region onmouseenter
        /// <summary>
        /// onmouseenter and onmouseleave are separate methods from onmouseover and onmouseout
        /// further down, with separate fields. Assigning one pair does not cover the other.
        /// </summary>
        public void onmouseenter(IHTMLEventObj a)
        {
            if (null != m_onmouseenterDelegate)
            {
                m_onmouseenterDelegate(a);
            }
        }
        #endregion

        #region onmouseleave
        public void onmouseleave(IHTMLEventObj a)
        {
            if (null != m_onmouseleaveDelegate)
            {
                m_onmouseleaveDelegate(a);
            }
        }
        #endregion

        #region onactivate
        public void onactivate(IHTMLEventObj a)
        {
            if (null != m_onactivateDelegate)
            {
                m_onactivateDelegate(a);
            }
        }
        #endregion

        #region ondeactivate
        public void ondeactivate(IHTMLEventObj a)
        {
            if (null != m_ondeactivateDelegate)
            {
                m_ondeactivateDelegate(a);
            }
        }
        #endregion

        #region onbeforedeactivate
        /// <summary>
        /// The before-variants return bool while their plain counterparts are void. Here
        /// onbeforedeactivate is paired with ondeactivate above, and onbeforeactivate with
        /// onactivate.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            if (null != m_onbeforedeactivateDelegate)
                return m_onbeforedeactivateDelegate(a);
            return false;
        }
        #endregion

        #region onbeforeactivate
        public bool onbeforeactivate(IHTMLEventObj a)
        {
            if (null != m_onbeforeactivateDelegate)
                return m_onbeforeactivateDelegate(a);
            return false;
        }
        #endregion

        #region onfocusin
        /// <summary>
        /// onfocusin and onfocusout are distinct from onfocus and onblur lower down. Each of the
        /// four reads only its own delegate field.
        /// </summary>
        public void onfocusin(IHTMLEventObj a)
        {
            if (null != m_onfocusinDelegate)
            {
                m_onfocusinDelegate(a);
            }
        }
        #endregion

        #region onfocusout
        public void onfocusout(IHTMLEventObj a)
        {
            if (null != m_onfocusoutDelegate)
            {
                m_onfocusoutDelegate(a);
            }
        }
        #endregion

        #region onmove
        public void onmove(IHTMLEventObj a)
        {
            if (null != m_onmoveDelegate)
            {
                m_onmoveDelegate(a);
            }
        }
        #endregion

        #region oncontrolselect
        /// <summary>
        /// oncontrolselect is a bool method, so its handler's result reaches the caller. With no
        /// handler it answers false.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a)
        {
            if (null != m_oncontrolselectDelegate)
                return m_oncontrolselectDelegate(a);
            return false;
        }
        #endregion

        #region onmovestart
        /// <summary>
        /// In the move group only onmovestart returns a value. onmove and onmoveend are void, so a
        /// result can flow back only at the start.
        /// </summary>
        public bool onmovestart(IHTMLEventObj a)
        {
            if (null != m_onmovestartDelegate)
                return m_onmovestartDelegate(a);
            return false;
        }
        #endregion

        #region onmoveend
        public void onmoveend(IHTMLEventObj a)
        {
            if (null != m_onmoveendDelegate)
            {
                m_onmoveendDelegate(a);
            }
        }
        #endregion

        #region onresizestart
        /// <summary>
        /// Resizing has the same split: onresizestart returns the handler's bool, while onresizeend
        /// and onresize are void.
        /// </summary>
        public bool onresizestart(IHTMLEventObj a)
        {
            if (null != m_onresizestartDelegate)
                return m_onresizestartDelegate(a);
            return false;
        }
        #endregion

        #region onresizeend
        public void onresizeend(IHTMLEventObj a)
        {
            if (null != m_onresizeendDelegate)
            {
                m_onresizeendDelegate(a);
            }
        }
        #endregion

        #region onmousewheel
        /// <summary>
        /// Among the onmouse methods, only onmousewheel returns bool. onmouseenter, onmouseleave,
        /// onmouseout, onmouseover, onmousemove, onmousedown and onmouseup are all void.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            if (null != m_onmousewheelDelegate)
                return m_onmousewheelDelegate(a);
            return false;
        }
        #endregion

        #region onhelp
        public bool onhelp(IHTMLEventObj a)
        {
            if (null != m_onhelpDelegate)
                return m_onhelpDelegate(a);
            return false;
        }
        #endregion

        #region onclick
        /// <summary>
        /// onclick returns the handler's bool. ondblclick below reads its own field, so a handler
        /// assigned here is never run by it.
        /// </summary>
        public bool onclick(IHTMLEventObj a)
        {
            if (null != m_onclickDelegate)
                return m_onclickDelegate(a);
            return false;
        }
        #endregion

        #region ondblclick
        public bool ondblclick(IHTMLEventObj a)
        {
            if (null != m_ondblclickDelegate)
                return m_ondblclickDelegate(a);
            return false;
        }
        #endregion

        #region onkeypress
        /// <summary>
        /// Among the key events, only onkeypress returns a value. onkeydown and onkeyup are void.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            if (null != m_onkeypressDelegate)
                return m_onkeypressDelegate(a);
            return false;
        }
        #endregion

        #region onkeydown
        public void onkeydown(IHTMLEventObj a)
        {
            if (null != m_onkeydownDelegate)
            {
                m_onkeydownDelegate(a);
            }
        }
        #endregion

        #region onkeyup
        public void onkeyup(IHTMLEventObj a)
        {
            if (null != m_onkeyupDelegate)
            {
                m_onkeyupDelegate(a);
            }
        }
        #endregion

        #region onmouseout
        public void onmouseout(IHTMLEventObj a)
        {
            if (null != m_onmouseoutDelegate)
            {
                m_onmouseoutDelegate(a);
            }
        }
        #endregion

        #region onmouseover
        public void onmouseover(IHTMLEventObj a)
        {
            if (null != m_onmouseoverDelegate)
            {
                m_onmouseoverDelegate(a);
            }
        }
        #endregion

        #region onmousemove
        public void onmousemove(IHTMLEventObj a)
        {
            if (null != m_onmousemoveDelegate)
            {
                m_onmousemoveDelegate(a);
            }
        }
        #endregion

        #region onmousedown
        public void onmousedown(IHTMLEventObj a)
        {
            if (null != m_onmousedownDelegate)
            {
                m_onmousedownDelegate(a);
            }
        }
        #endregion

        #region onmouseup
        public void onmouseup(IHTMLEventObj a)
        {
            if (null != m_onmouseupDelegate)
            {
                m_onmouseupDelegate(a);
            }
        }
        #endregion

        #region onselectstart
        public bool onselectstart(IHTMLEventObj a)
        {
            if (null != m_onselectstartDelegate)
                return m_onselectstartDelegate(a);
            return false;
        }
        #endregion

        #region onfilterchange
        /// <summary>
        /// onfilterchange is void, so its handler can act on the event object but cannot reply
        /// through a return value.
        /// </summary>
        public void onfilterchange(IHTMLEventObj a)
        {
            if (null != m_onfilterchangeDelegate)
            {
                m_onfilterchangeDelegate(a);
            }
        }
        #endregion

        #region ondragstart
        public bool ondragstart(IHTMLEventObj a)
        {
            if (null != m_ondragstartDelegate)
                return m_ondragstartDelegate(a);
            return false;
        }
        #endregion

        #region onbeforeupdate
        /// <summary>
        /// Of the three update methods, onbeforeupdate and onerrorupdate return bool and
        /// onafterupdate is void.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            if (null != m_onbeforeupdateDelegate)
                return m_onbeforeupdateDelegate(a);
            return false;
        }
        #endregion

        #region onafterupdate
        public void onafterupdate(IHTMLEventObj a)
        {
            if (null != m_onafterupdateDelegate)
            {
                m_onafterupdateDelegate(a);
            }
        }
        #endregion

        #region onerrorupdate
        public bool onerrorupdate(IHTMLEventObj a)
        {
            if (null != m_onerrorupdateDelegate)
                return m_onerrorupdateDelegate(a);
            return false;
        }
        #endregion

        #region onrowexit
        /// <summary>
        /// onrowexit returns bool while onrowenter below is void, so only the exit handler's result
        /// is passed back.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a)
        {
            if (null != m_onrowexitDelegate)
                return m_onrowexitDelegate(a);
            return false;
        }
        #endregion

        #region onrowenter
        public void onrowenter(IHTMLEventObj a)
        {
            if (null != m_onrowenterDelegate)
            {
                m_onrowenterDelegate(a);
            }
        }
        #endregion

        #region ondatasetchanged
        public void ondatasetchanged(IHTMLEventObj a)
        {
            if (null != m_ondatasetchangedDelegate)
            {
                m_ondatasetchangedDelegate(a);
            }
        }
        #endregion

        #region ondataavailable
        public void ondataavailable(IHTMLEventObj a)
        {
            if (null != m_ondataavailableDelegate)
            {
                m_ondataavailableDelegate(a);
            }
        }
        #endregion

        #region ondatasetcomplete
        public void ondatasetcomplete(IHTMLEventObj a)
        {
            if (null != m_ondatasetcompleteDelegate)
            {
                m_ondatasetcompleteDelegate(a);
            }
        }
        #endregion

        #region onlosecapture
        /// <summary>
        /// onlosecapture, onpropertychange, onscroll and the focus methods below are all void. They
        /// differ only in which field they read.
        /// </summary>
        public void onlosecapture(IHTMLEventObj a)
        {
            if (null != m_onlosecaptureDelegate)
            {
                m_onlosecaptureDelegate(a);
            }
        }
        #endregion

        #region onpropertychange
        public void onpropertychange(IHTMLEventObj a)
        {
            if (null != m_onpropertychangeDelegate)
            {
                m_onpropertychangeDelegate(a);
            }
        }
        #endregion

        #region onscroll
        public void onscroll(IHTMLEventObj a)
        {
            if (null != m_onscrollDelegate)
            {
                m_onscrollDelegate(a);
            }
        }
        #endregion

        #region onfocus
        public void onfocus(IHTMLEventObj a)
        {
            if (null != m_onfocusDelegate)
            {
                m_onfocusDelegate(a);
            }
        }
        #endregion

        #region onblur
        public void onblur(IHTMLEventObj a)
        {
            if (null != m_onblurDelegate)
            {
                m_onblurDelegate(a);
            }
        }
        #endregion

        #region onresize
        public void onresize(IHTMLEventObj a)
        {
            if (null != m_onresizeDelegate)
            {
                m_onresizeDelegate(a);
            }
        }
        #endregion

        #region ondrag
        /// <summary>
        /// For dragging, ondrag, ondragstart, ondragenter, ondragover and ondrop return bool, while
        /// ondragend and ondragleave are void.
        /// </summary>
        public bool ondrag(IHTMLEventObj a)
        {
            if (null != m_ondragDelegate)
                return m_ondragDelegate(a);
            return false;
        }
        #endregion

        #region ondragend
        public void ondragend(IHTMLEventObj a)
        {
            if (null != m_ondragendDelegate)
            {
                m_ondragendDelegate(a);
            }
        }
        #endregion

        #region ondragenter
        public bool ondragenter(IHTMLEventObj a)
        {
            if (null != m_ondragenterDelegate)
                return m_ondragenterDelegate(a);
            return false;
        }
        #endregion

        #region ondragover
        public bool ondragover(IHTMLEventObj a)
        {
            if (null != m_ondragoverDelegate)
                return m_ondragoverDelegate(a);
            return false;
        }
        #endregion
        #endregion

        /// <summary>
        /// The constructor is internal, so only code in this assembly can call it to create a
        /// helper.
        /// </summary>
        internal HTMLAnchorEvents2_SinkHelper()
        {
            // m_dwCookie starts at 0. None of the event methods above read it.
            m_dwCookie = 0;
            // Starting each delegate at null puts every event method on its fallback path, doing
            // nothing or returning false, until a delegate is assigned.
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
            // m_onclickDelegate is set only to null here, so a handler must be assigned afterwards
            // before onclick can return anything but false.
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
            // A new event method's field belongs in this list as well, which keeps the starting
            // state of every handler in one place.
            m_ondragoverDelegate = null;
        }
    }
}
