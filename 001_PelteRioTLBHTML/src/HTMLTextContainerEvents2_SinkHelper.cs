namespace PelteRio.TLB.HTML
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Helper class that sinks events for the HTMLTextContainerEvents2 interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class HTMLTextContainerEvents2_SinkHelper : HTMLTextContainerEvents2
    {
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondragleave event is forwarded.
        /// </summary>
        public void ondragleave(IHTMLEventObj a) {
            // A void event has no answer to give back, so when no handler is set it simply
            // returns. An exception thrown by the handler is not caught here and propagates to
            // whatever raised the event.
            if ((m_ondragleaveDelegate != null)) {
                m_ondragleaveDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondrop event is forwarded.
        /// </summary>
        public bool ondrop(IHTMLEventObj a) {
            // A cancellable event does not invoke the handler when none is set and answers false.
            // The && short-circuits, so a null field is never invoked. Otherwise the handler's
            // bool is passed back unchanged, so a handler returning true yields true and one
            // returning false yields false.
            return ((m_ondropDelegate != null) 
                        && m_ondropDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onbeforecut event is forwarded.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a) {
            // Same rule as ondrop. Without a handler the result is false, so the caller gets the
            // same answer whether no handler is set or the handler itself returned false.
            return ((m_onbeforecutDelegate != null) 
                        && m_onbeforecutDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.oncut event is forwarded.
        /// </summary>
        public bool oncut(IHTMLEventObj a) {
            // The handler's return value is the only thing that decides the result, and the event
            // object is passed through untouched.
            return ((m_oncutDelegate != null) 
                        && m_oncutDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onbeforecopy event is forwarded.
        /// </summary>
        public bool onbeforecopy(IHTMLEventObj a) {
            // Without a handler this answers false. A handler that needs the opposite answer must
            // return it explicitly, because nothing here supplies a default of true.
            return ((m_onbeforecopyDelegate != null) 
                        && m_onbeforecopyDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.oncopy event is forwarded.
        /// </summary>
        public bool oncopy(IHTMLEventObj a) {
            // The result follows the onbeforecopy pattern: false when the field is null, otherwise
            // the handler's own answer.
            return ((m_oncopyDelegate != null) 
                        && m_oncopyDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onbeforepaste event is forwarded.
        /// </summary>
        public bool onbeforepaste(IHTMLEventObj a) {
            // The same null check guards the handler call. Leaving out the null test would turn a
            // missing handler into a NullReferenceException.
            return ((m_onbeforepasteDelegate != null) 
                        && m_onbeforepasteDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onpaste event is forwarded.
        /// </summary>
        public bool onpaste(IHTMLEventObj a) {
            // The handler's answer is returned as given, and false is returned when no handler is
            // set.
            return ((m_onpasteDelegate != null) 
                        && m_onpasteDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.oncontextmenu event is forwarded.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a) {
            // When no handler is registered the answer is false, which is the same as a handler
            // that returns false.
            return ((m_oncontextmenuDelegate != null) 
                        && m_oncontextmenuDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onrowsdelete event is forwarded.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a) {
            // This follows the same pattern as the other void events: the handler is invoked only
            // when its field is set.
            if ((m_onrowsdeleteDelegate != null)) {
                m_onrowsdeleteDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onrowsinserted event is forwarded.
        /// </summary>
        public void onrowsinserted(IHTMLEventObj a) {
            if ((m_onrowsinsertedDelegate != null)) {
                m_onrowsinsertedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.oncellchange event is forwarded.
        /// </summary>
        public void oncellchange(IHTMLEventObj a) {
            if ((m_oncellchangeDelegate != null)) {
                m_oncellchangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onreadystatechange event is forwarded.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a) {
            if ((m_onreadystatechangeDelegate != null)) {
                m_onreadystatechangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onlayoutcomplete event is forwarded.
        /// </summary>
        public void onlayoutcomplete(IHTMLEventObj a) {
            if ((m_onlayoutcompleteDelegate != null)) {
                m_onlayoutcompleteDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onpage event is forwarded.
        /// </summary>
        public void onpage(IHTMLEventObj a) {
            if ((m_onpageDelegate != null)) {
                m_onpageDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmouseenter event is forwarded.
        /// </summary>
        public void onmouseenter(IHTMLEventObj a) {
            if ((m_onmouseenterDelegate != null)) {
                m_onmouseenterDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmouseleave event is forwarded.
        /// </summary>
        public void onmouseleave(IHTMLEventObj a) {
            if ((m_onmouseleaveDelegate != null)) {
                m_onmouseleaveDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onactivate event is forwarded.
        /// </summary>
        public void onactivate(IHTMLEventObj a) {
            if ((m_onactivateDelegate != null)) {
                m_onactivateDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondeactivate event is forwarded.
        /// </summary>
        public void ondeactivate(IHTMLEventObj a) {
            if ((m_ondeactivateDelegate != null)) {
                m_ondeactivateDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onbeforedeactivate event is forwarded.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a) {
            // This cancellable event pairs with onbeforeactivate further down. Each one checks
            // only its own field, so setting one handler does not affect the other.
            return ((m_onbeforedeactivateDelegate != null) 
                        && m_onbeforedeactivateDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onbeforeactivate event is forwarded.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj a) {
            // The answer is false without a handler, independent of what ondeactivate or
            // onbeforedeactivate do.
            return ((m_onbeforeactivateDelegate != null) 
                        && m_onbeforeactivateDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onfocusin event is forwarded.
        /// </summary>
        public void onfocusin(IHTMLEventObj a) {
            if ((m_onfocusinDelegate != null)) {
                m_onfocusinDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onfocusout event is forwarded.
        /// </summary>
        public void onfocusout(IHTMLEventObj a) {
            if ((m_onfocusoutDelegate != null)) {
                m_onfocusoutDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmove event is forwarded.
        /// </summary>
        public void onmove(IHTMLEventObj a) {
            if ((m_onmoveDelegate != null)) {
                m_onmoveDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.oncontrolselect event is forwarded.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a) {
            // The result follows the same short-circuit rule: the handler is called only when it
            // is not null.
            return ((m_oncontrolselectDelegate != null) 
                        && m_oncontrolselectDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmovestart event is forwarded.
        /// </summary>
        public bool onmovestart(IHTMLEventObj a) {
            // onmovestart returns bool while onmove and onmoveend return void. Only this start
            // event can carry an answer back to the caller.
            return ((m_onmovestartDelegate != null) 
                        && m_onmovestartDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmoveend event is forwarded.
        /// </summary>
        public void onmoveend(IHTMLEventObj a) {
            if ((m_onmoveendDelegate != null)) {
                m_onmoveendDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onresizestart event is forwarded.
        /// </summary>
        public bool onresizestart(IHTMLEventObj a) {
            // onresizestart returns bool while onresizeend does not. A handler's answer matters
            // only here.
            return ((m_onresizestartDelegate != null) 
                        && m_onresizestartDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onresizeend event is forwarded.
        /// </summary>
        public void onresizeend(IHTMLEventObj a) {
            if ((m_onresizeendDelegate != null)) {
                m_onresizeendDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmousewheel event is forwarded.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a) {
            // The answer is false without a handler, otherwise it is the handler's own answer.
            return ((m_onmousewheelDelegate != null) 
                        && m_onmousewheelDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onchange event is forwarded.
        /// </summary>
        public void onchange(IHTMLEventObj a) {
            // onchange and onselect are void, so a handler's return has no channel back to the
            // caller.
            if ((m_onchangeDelegate != null)) {
                m_onchangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onselect event is forwarded.
        /// </summary>
        public void onselect(IHTMLEventObj a) {
            if ((m_onselectDelegate != null)) {
                m_onselectDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onhelp event is forwarded.
        /// </summary>
        public bool onhelp(IHTMLEventObj a) {
            // The handler's return value is passed through unchanged.
            return ((m_onhelpDelegate != null) 
                        && m_onhelpDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onclick event is forwarded.
        /// </summary>
        public bool onclick(IHTMLEventObj a) {
            // onclick and ondblclick answer with their handler's value, but the mouse down, up and
            // move events are void and give no answer.
            return ((m_onclickDelegate != null) 
                        && m_onclickDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondblclick event is forwarded.
        /// </summary>
        public bool ondblclick(IHTMLEventObj a) {
            return ((m_ondblclickDelegate != null) 
                        && m_ondblclickDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onkeypress event is forwarded.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a) {
            // onkeypress returns bool while onkeydown and onkeyup are void. Of the three key
            // events, only keypress passes back an answer.
            return ((m_onkeypressDelegate != null) 
                        && m_onkeypressDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onkeydown event is forwarded.
        /// </summary>
        public void onkeydown(IHTMLEventObj a) {
            if ((m_onkeydownDelegate != null)) {
                m_onkeydownDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onkeyup event is forwarded.
        /// </summary>
        public void onkeyup(IHTMLEventObj a) {
            if ((m_onkeyupDelegate != null)) {
                m_onkeyupDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmouseout event is forwarded.
        /// </summary>
        public void onmouseout(IHTMLEventObj a) {
            if ((m_onmouseoutDelegate != null)) {
                m_onmouseoutDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmouseover event is forwarded.
        /// </summary>
        public void onmouseover(IHTMLEventObj a) {
            if ((m_onmouseoverDelegate != null)) {
                m_onmouseoverDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmousemove event is forwarded.
        /// </summary>
        public void onmousemove(IHTMLEventObj a) {
            if ((m_onmousemoveDelegate != null)) {
                m_onmousemoveDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmousedown event is forwarded.
        /// </summary>
        public void onmousedown(IHTMLEventObj a) {
            if ((m_onmousedownDelegate != null)) {
                m_onmousedownDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onmouseup event is forwarded.
        /// </summary>
        public void onmouseup(IHTMLEventObj a) {
            if ((m_onmouseupDelegate != null)) {
                m_onmouseupDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onselectstart event is forwarded.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a) {
            // The answer is false without a handler, otherwise it is the handler's own answer.
            return ((m_onselectstartDelegate != null) 
                        && m_onselectstartDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onfilterchange event is forwarded.
        /// </summary>
        public void onfilterchange(IHTMLEventObj a) {
            if ((m_onfilterchangeDelegate != null)) {
                m_onfilterchangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondragstart event is forwarded.
        /// </summary>
        public bool ondragstart(IHTMLEventObj a) {
            // ondragstart returns the handler's answer, while ondragend is void. A handler's
            // answer matters only at the start of a drag.
            return ((m_ondragstartDelegate != null) 
                        && m_ondragstartDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onbeforeupdate event is forwarded.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a) {
            // onbeforeupdate returns an answer, while its follow-up onafterupdate is void.
            return ((m_onbeforeupdateDelegate != null) 
                        && m_onbeforeupdateDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onafterupdate event is forwarded.
        /// </summary>
        public void onafterupdate(IHTMLEventObj a) {
            if ((m_onafterupdateDelegate != null)) {
                m_onafterupdateDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onerrorupdate event is forwarded.
        /// </summary>
        public bool onerrorupdate(IHTMLEventObj a) {
            // Without a handler this answers false, like every cancellable event in this class.
            return ((m_onerrorupdateDelegate != null) 
                        && m_onerrorupdateDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onrowexit event is forwarded.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a) {
            // onrowexit returns an answer while onrowenter is void.
            return ((m_onrowexitDelegate != null) 
                        && m_onrowexitDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onrowenter event is forwarded.
        /// </summary>
        public void onrowenter(IHTMLEventObj a) {
            if ((m_onrowenterDelegate != null)) {
                m_onrowenterDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondatasetchanged event is forwarded.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj a) {
            if ((m_ondatasetchangedDelegate != null)) {
                m_ondatasetchangedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondataavailable event is forwarded.
        /// </summary>
        public void ondataavailable(IHTMLEventObj a) {
            if ((m_ondataavailableDelegate != null)) {
                m_ondataavailableDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondatasetcomplete event is forwarded.
        /// </summary>
        public void ondatasetcomplete(IHTMLEventObj a) {
            if ((m_ondatasetcompleteDelegate != null)) {
                m_ondatasetcompleteDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onlosecapture event is forwarded.
        /// </summary>
        public void onlosecapture(IHTMLEventObj a) {
            if ((m_onlosecaptureDelegate != null)) {
                m_onlosecaptureDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onpropertychange event is forwarded.
        /// </summary>
        public void onpropertychange(IHTMLEventObj a) {
            if ((m_onpropertychangeDelegate != null)) {
                m_onpropertychangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onscroll event is forwarded.
        /// </summary>
        public void onscroll(IHTMLEventObj a) {
            if ((m_onscrollDelegate != null)) {
                m_onscrollDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onfocus event is forwarded.
        /// </summary>
        public void onfocus(IHTMLEventObj a) {
            // Each event reads only its own field. onfocus and onfocusin, for example, are
            // independent, and assigning one leaves the other null.
            if ((m_onfocusDelegate != null)) {
                m_onfocusDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onblur event is forwarded.
        /// </summary>
        public void onblur(IHTMLEventObj a) {
            if ((m_onblurDelegate != null)) {
                m_onblurDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.onresize event is forwarded.
        /// </summary>
        public void onresize(IHTMLEventObj a) {
            if ((m_onresizeDelegate != null)) {
                m_onresizeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondrag event is forwarded.
        /// </summary>
        public bool ondrag(IHTMLEventObj a) {
            // ondrag, ondragenter and ondragover all return the handler's answer. When the field
            // is null they answer false.
            return ((m_ondragDelegate != null) 
                        && m_ondragDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondragend event is forwarded.
        /// </summary>
        public void ondragend(IHTMLEventObj a) {
            if ((m_ondragendDelegate != null)) {
                m_ondragendDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondragenter event is forwarded.
        /// </summary>
        public bool ondragenter(IHTMLEventObj a) {
            // The answer is false without a handler, otherwise it is the handler's own answer.
            return ((m_ondragenterDelegate != null) 
                        && m_ondragenterDelegate(a));
        }
        
        /// <summary>
        /// Method called when the DIID_HTMLTextContainerEvents.ondragover event is forwarded.
        /// </summary>
        public bool ondragover(IHTMLEventObj a) {
            // The answer is false without a handler, otherwise it is the handler's own answer.
            return ((m_ondragoverDelegate != null) 
                        && m_ondragoverDelegate(a));
        }
        
        /// <summary>
        /// Only code in this assembly can construct the sink, so handlers can only be assigned
        /// there. Every handler field starts out null, so until one is assigned, each void event
        /// returns without doing anything and each cancellable event answers false.
        /// </summary>
        internal HTMLTextContainerEvents2_SinkHelper() {
            // The cookie starts at zero and nothing in this class changes it. Any code that
            // connects or disconnects this sink has to set and read it.
            m_dwCookie = 0;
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
            m_ondragoverDelegate = null;
        }
    }
}
