/*
 * Receives the label element's events through the HTMLLabelEvents2 interface and passes each one
 * on to a delegate held in a field of the same name, for example ondrop to m_ondropDelegate. Every
 * handler has the same shape: if its field is null the event is dropped, otherwise the event
 * object `a` goes to the delegate unchanged. Handlers declared bool return the delegate's answer,
 * or false when no delegate is set. The internal constructor clears m_dwCookie and every delegate
 * field, so a new instance forwards nothing until code in the same assembly assigns the fields.
 * ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
 * reach the object only through the interfaces it implements, and FHidden marks the type hidden in
 * the type library.
 */
namespace PelteRio.TLB.HTML {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLLabelEvents2_SinkHelper : PelteRio.TLB.HTML.HTMLLabelEvents2 {
        /// <summary>
        /// Void handlers such as this one return nothing to the caller, so a null
        /// m_ondragleaveDelegate turns the event into a no-op.
        /// </summary>
        public void ondragleave(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondragleaveDelegate != null)) {
                m_ondragleaveDelegate(a);
            }
        }
        
        /// <summary>
        /// Bool handlers fall back to false, not an exception, when no delegate is set: with
        /// m_ondropDelegate null, ondrop(a) returns false; with a delegate returning true,
        /// ondrop(a) returns true.
        /// </summary>
        public bool ondrop(PelteRio.TLB.HTML.IHTMLEventObj a) {
            // Only the null check guards the call, so any exception the delegate throws leaves
            // this method and goes back to the caller of ondrop.
            if ((m_ondropDelegate != null)) {
                return m_ondropDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The clipboard handlers from onbeforecut through onpaste are all bool-returning and
        /// forward in the same way, each with its own delegate field.
        /// </summary>
        public bool onbeforecut(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onbeforecutDelegate != null)) {
                return m_onbeforecutDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The oncut field is separate from the onbeforecut field, so setting one delegate has no
        /// effect on whether the other event is forwarded.
        /// </summary>
        public bool oncut(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_oncutDelegate != null)) {
                return m_oncutDelegate(a);
            }
            return false;
        }
        
        public bool onbeforecopy(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onbeforecopyDelegate != null)) {
                return m_onbeforecopyDelegate(a);
            }
            return false;
        }
        
        public bool oncopy(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_oncopyDelegate != null)) {
                return m_oncopyDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// Like the other bool handlers, onbeforepaste hands back the delegate's result as is, so
        /// the same false comes back whether the delegate returned false or no delegate was
        /// assigned.
        /// </summary>
        public bool onbeforepaste(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onbeforepasteDelegate != null)) {
                return m_onbeforepasteDelegate(a);
            }
            return false;
        }
        
        public bool onpaste(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onpasteDelegate != null)) {
                return m_onpasteDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The caller of oncontextmenu gets back the delegate's bool unchanged; false is also what
        /// it sees when no delegate is assigned.
        /// </summary>
        public bool oncontextmenu(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_oncontextmenuDelegate != null)) {
                return m_oncontextmenuDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The row and cell change handlers return void, so whatever the delegate does, nothing is
        /// reported back through this interface.
        /// </summary>
        public void onrowsdelete(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onrowsdeleteDelegate != null)) {
                m_onrowsdeleteDelegate(a);
            }
        }
        
        public void onrowsinserted(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onrowsinsertedDelegate != null)) {
                m_onrowsinsertedDelegate(a);
            }
        }
        
        public void oncellchange(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_oncellchangeDelegate != null)) {
                m_oncellchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// onreadystatechange passes the event object straight on; this class itself neither reads
        /// nor stores anything from `a`.
        /// </summary>
        public void onreadystatechange(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onreadystatechangeDelegate != null)) {
                m_onreadystatechangeDelegate(a);
            }
        }
        
        public void onlayoutcomplete(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onlayoutcompleteDelegate != null)) {
                m_onlayoutcompleteDelegate(a);
            }
        }
        
        public void onpage(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onpageDelegate != null)) {
                m_onpageDelegate(a);
            }
        }
        
        /// <summary>
        /// The mouse enter and leave handlers are void and are forwarded through their own fields,
        /// separate from onmouseover and onmouseout further down.
        /// </summary>
        public void onmouseenter(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmouseenterDelegate != null)) {
                m_onmouseenterDelegate(a);
            }
        }
        
        public void onmouseleave(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmouseleaveDelegate != null)) {
                m_onmouseleaveDelegate(a);
            }
        }
        
        /// <summary>
        /// onactivate and ondeactivate are void, while their onbeforeactivate and
        /// onbeforedeactivate counterparts below are bool, so only the "before" forms pass a result
        /// back.
        /// </summary>
        public void onactivate(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onactivateDelegate != null)) {
                m_onactivateDelegate(a);
            }
        }
        
        public void ondeactivate(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondeactivateDelegate != null)) {
                m_ondeactivateDelegate(a);
            }
        }
        
        /// <summary>
        /// With m_onbeforedeactivateDelegate null this returns false; with a delegate set, its
        /// result is returned unchanged.
        /// </summary>
        public bool onbeforedeactivate(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onbeforedeactivateDelegate != null)) {
                return m_onbeforedeactivateDelegate(a);
            }
            return false;
        }
        
        public bool onbeforeactivate(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onbeforeactivateDelegate != null)) {
                return m_onbeforeactivateDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The focusin and focusout handlers are void and sit beside the separate onfocus and
        /// onblur handlers near the end of the class.
        /// </summary>
        public void onfocusin(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onfocusinDelegate != null)) {
                m_onfocusinDelegate(a);
            }
        }
        
        public void onfocusout(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onfocusoutDelegate != null)) {
                m_onfocusoutDelegate(a);
            }
        }
        
        /// <summary>
        /// Among the move handlers, only onmovestart returns the delegate's result; onmove and
        /// onmoveend are void.
        /// </summary>
        public void onmove(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmoveDelegate != null)) {
                m_onmoveDelegate(a);
            }
        }
        
        /// <summary>
        /// oncontrolselect follows the bool pattern, returning false when its field is null.
        /// </summary>
        public bool oncontrolselect(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_oncontrolselectDelegate != null)) {
                return m_oncontrolselectDelegate(a);
            }
            return false;
        }
        
        public bool onmovestart(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmovestartDelegate != null)) {
                return m_onmovestartDelegate(a);
            }
            return false;
        }
        
        public void onmoveend(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmoveendDelegate != null)) {
                m_onmoveendDelegate(a);
            }
        }
        
        /// <summary>
        /// onresizestart is bool, while onresizeend and the plain onresize further down are void,
        /// so only the start of a resize passes a result back.
        /// </summary>
        public bool onresizestart(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onresizestartDelegate != null)) {
                return m_onresizestartDelegate(a);
            }
            return false;
        }
        
        public void onresizeend(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onresizeendDelegate != null)) {
                m_onresizeendDelegate(a);
            }
        }
        
        /// <summary>
        /// onmousewheel is the only mouse-movement handler here with a bool result; the other mouse
        /// handlers below return void.
        /// </summary>
        public bool onmousewheel(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmousewheelDelegate != null)) {
                return m_onmousewheelDelegate(a);
            }
            return false;
        }
        
        public bool onhelp(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onhelpDelegate != null)) {
                return m_onhelpDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// onclick and ondblclick each return the delegate's bool, or false when their own field is
        /// unset.
        /// </summary>
        public bool onclick(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onclickDelegate != null)) {
                return m_onclickDelegate(a);
            }
            return false;
        }
        
        public bool ondblclick(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondblclickDelegate != null)) {
                return m_ondblclickDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// Of the three key handlers, only onkeypress passes a result back; onkeydown and onkeyup
        /// below are void.
        /// </summary>
        public bool onkeypress(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onkeypressDelegate != null)) {
                return m_onkeypressDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// With m_onkeydownDelegate null a key-down event is dropped without notice.
        /// </summary>
        public void onkeydown(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onkeydownDelegate != null)) {
                m_onkeydownDelegate(a);
            }
        }
        
        public void onkeyup(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onkeyupDelegate != null)) {
                m_onkeyupDelegate(a);
            }
        }
        
        /// <summary>
        /// The five mouse handlers from onmouseout to onmouseup share the void pattern, each gated
        /// by its own null check.
        /// </summary>
        public void onmouseout(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmouseoutDelegate != null)) {
                m_onmouseoutDelegate(a);
            }
        }
        
        public void onmouseover(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmouseoverDelegate != null)) {
                m_onmouseoverDelegate(a);
            }
        }
        
        public void onmousemove(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmousemoveDelegate != null)) {
                m_onmousemoveDelegate(a);
            }
        }
        
        public void onmousedown(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmousedownDelegate != null)) {
                m_onmousedownDelegate(a);
            }
        }
        
        public void onmouseup(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onmouseupDelegate != null)) {
                m_onmouseupDelegate(a);
            }
        }
        
        /// <summary>
        /// onselectstart follows the bool pattern, so a missing delegate yields false.
        /// </summary>
        public bool onselectstart(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onselectstartDelegate != null)) {
                return m_onselectstartDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// onfilterchange is void and forwards only when its field is set.
        /// </summary>
        public void onfilterchange(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onfilterchangeDelegate != null)) {
                m_onfilterchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// ondragstart is bool, while the plain ondrag, ondragend, ondragenter and ondragover are
        /// handled near the end of the class.
        /// </summary>
        public bool ondragstart(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondragstartDelegate != null)) {
                return m_ondragstartDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// The update handlers mix return types: onbeforeupdate and onerrorupdate are bool,
        /// onafterupdate is void.
        /// </summary>
        public bool onbeforeupdate(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onbeforeupdateDelegate != null)) {
                return m_onbeforeupdateDelegate(a);
            }
            return false;
        }
        
        public void onafterupdate(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onafterupdateDelegate != null)) {
                m_onafterupdateDelegate(a);
            }
        }
        
        public bool onerrorupdate(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onerrorupdateDelegate != null)) {
                return m_onerrorupdateDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// onrowexit returns the delegate's bool, while onrowenter below is void.
        /// </summary>
        public bool onrowexit(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onrowexitDelegate != null)) {
                return m_onrowexitDelegate(a);
            }
            return false;
        }
        
        public void onrowenter(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onrowenterDelegate != null)) {
                m_onrowenterDelegate(a);
            }
        }
        
        /// <summary>
        /// The three dataset handlers are void and each is forwarded independently.
        /// </summary>
        public void ondatasetchanged(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondatasetchangedDelegate != null)) {
                m_ondatasetchangedDelegate(a);
            }
        }
        
        public void ondataavailable(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondataavailableDelegate != null)) {
                m_ondataavailableDelegate(a);
            }
        }
        
        public void ondatasetcomplete(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondatasetcompleteDelegate != null)) {
                m_ondatasetcompleteDelegate(a);
            }
        }
        
        /// <summary>
        /// onlosecapture and onpropertychange are void and return nothing to the caller.
        /// </summary>
        public void onlosecapture(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onlosecaptureDelegate != null)) {
                m_onlosecaptureDelegate(a);
            }
        }
        
        public void onpropertychange(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onpropertychangeDelegate != null)) {
                m_onpropertychangeDelegate(a);
            }
        }
        
        /// <summary>
        /// onscroll forwards only when its delegate is non-null.
        /// </summary>
        public void onscroll(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onscrollDelegate != null)) {
                m_onscrollDelegate(a);
            }
        }
        
        /// <summary>
        /// onfocus and onblur are void and are handled apart from onfocusin and onfocusout above.
        /// </summary>
        public void onfocus(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onfocusDelegate != null)) {
                m_onfocusDelegate(a);
            }
        }
        
        public void onblur(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onblurDelegate != null)) {
                m_onblurDelegate(a);
            }
        }
        
        /// <summary>
        /// onresize is void, unlike onresizestart above.
        /// </summary>
        public void onresize(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_onresizeDelegate != null)) {
                m_onresizeDelegate(a);
            }
        }
        
        /// <summary>
        /// ondrag, ondragenter and ondragover are bool with a false fallback, while ondragend and
        /// ondragleave at the top of the class are void.
        /// </summary>
        public bool ondrag(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondragDelegate != null)) {
                return m_ondragDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// ondragend is void, so nothing comes back from its delegate.
        /// </summary>
        public void ondragend(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondragendDelegate != null)) {
                m_ondragendDelegate(a);
            }
        }
        
        /// <summary>
        /// ondragenter and ondragover each return false when their own field is null.
        /// </summary>
        public bool ondragenter(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondragenterDelegate != null)) {
                return m_ondragenterDelegate(a);
            }
            return false;
        }
        
        public bool ondragover(PelteRio.TLB.HTML.IHTMLEventObj a) {
            if ((m_ondragoverDelegate != null)) {
                return m_ondragoverDelegate(a);
            }
            return false;
        }
        
        /// <summary>
        /// Being internal, this constructor can only be called from within the same assembly, so
        /// that code both creates the helper and assigns its delegate fields.
        /// </summary>
        internal HTMLLabelEvents2_SinkHelper() {
            // m_dwCookie starts at 0; nothing in this class reads or changes it after that.
            this.m_dwCookie = 0;
            // Every delegate field is set to null here, so each handler above takes its
            // no-delegate path until a field is assigned.
            this.m_ondragleaveDelegate = null;
            this.m_ondropDelegate = null;
            this.m_onbeforecutDelegate = null;
            this.m_oncutDelegate = null;
            this.m_onbeforecopyDelegate = null;
            this.m_oncopyDelegate = null;
            this.m_onbeforepasteDelegate = null;
            this.m_onpasteDelegate = null;
            this.m_oncontextmenuDelegate = null;
            this.m_onrowsdeleteDelegate = null;
            this.m_onrowsinsertedDelegate = null;
            this.m_oncellchangeDelegate = null;
            this.m_onreadystatechangeDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onpageDelegate = null;
            this.m_onmouseenterDelegate = null;
            this.m_onmouseleaveDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onbeforedeactivateDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_onfocusoutDelegate = null;
            this.m_onmoveDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onmovestartDelegate = null;
            this.m_onmoveendDelegate = null;
            this.m_onresizestartDelegate = null;
            this.m_onresizeendDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_onhelpDelegate = null;
            this.m_onclickDelegate = null;
            this.m_ondblclickDelegate = null;
            this.m_onkeypressDelegate = null;
            this.m_onkeydownDelegate = null;
            this.m_onkeyupDelegate = null;
            this.m_onmouseoutDelegate = null;
            this.m_onmouseoverDelegate = null;
            this.m_onmousemoveDelegate = null;
            this.m_onmousedownDelegate = null;
            this.m_onmouseupDelegate = null;
            this.m_onselectstartDelegate = null;
            this.m_onfilterchangeDelegate = null;
            this.m_ondragstartDelegate = null;
            this.m_onbeforeupdateDelegate = null;
            this.m_onafterupdateDelegate = null;
            this.m_onerrorupdateDelegate = null;
            this.m_onrowexitDelegate = null;
            this.m_onrowenterDelegate = null;
            this.m_ondatasetchangedDelegate = null;
            this.m_ondataavailableDelegate = null;
            this.m_ondatasetcompleteDelegate = null;
            this.m_onlosecaptureDelegate = null;
            this.m_onpropertychangeDelegate = null;
            this.m_onscrollDelegate = null;
            this.m_onfocusDelegate = null;
            this.m_onblurDelegate = null;
            this.m_onresizeDelegate = null;
            this.m_ondragDelegate = null;
            this.m_ondragendDelegate = null;
            this.m_ondragenterDelegate = null;
            // Each of the sixty-two handler fields is cleared, one for each event method above.
            this.m_ondragoverDelegate = null;
        }
    }
}
