/*
 * Forwards each event of an HTML button element's event interface to an optional delegate held in
 * a matching field. Each interface method reads its own m_…Delegate field and calls it only when
 * that field is non-null. Void events then simply return, while events typed bool pass the
 * handler's result back to the caller. With no handler assigned, void events do nothing and bool
 * events return false. The internal constructor sets every delegate field to null and m_dwCookie
 * to 0, so a new sink gives the no-handler result for every event until delegates are assigned.
 */
namespace PelteRio.TLB.HTML {
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLButtonElementEvents_SinkHelper : HTMLButtonElementEvents
    {
        /// <summary>
        /// Every void event follows this pattern: the null test comes first because calling a null
        /// delegate throws NullReferenceException, and when no handler is set the event is silently
        /// dropped.
        /// </summary>
        public void ondragleave() {
            if ((this.m_ondragleaveDelegate != null)) {
                // No try/catch surrounds the call, so an exception thrown by the handler
                // propagates straight out of this method to whoever raised the event.
                this.m_ondragleaveDelegate();
            }
        }
        
        /// <summary>
        /// Every bool event follows this pattern. The handler's return value goes back unchanged,
        /// and with no handler the method returns false. An unhandled ondrop therefore gives the
        /// same false as a handler that returns false, and the caller cannot tell the two apart.
        /// </summary>
        public bool ondrop() {
            if ((this.m_ondropDelegate != null)) {
                return this.m_ondropDelegate();
            }
            return false;
        }
        
        public bool onbeforecut() {
            if ((this.m_onbeforecutDelegate != null)) {
                return this.m_onbeforecutDelegate();
            }
            return false;
        }
        
        public bool oncut() {
            if ((this.m_oncutDelegate != null)) {
                return this.m_oncutDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// onbeforecopy and oncopy read separate fields, so assigning one handler does not route
        /// the other event; a caller that wants both must set both delegates.
        /// </summary>
        public bool onbeforecopy() {
            if ((this.m_onbeforecopyDelegate != null)) {
                return this.m_onbeforecopyDelegate();
            }
            return false;
        }
        
        public bool oncopy() {
            if ((this.m_oncopyDelegate != null)) {
                return this.m_oncopyDelegate();
            }
            return false;
        }
        
        public bool onbeforepaste() {
            if ((this.m_onbeforepasteDelegate != null)) {
                return this.m_onbeforepasteDelegate();
            }
            return false;
        }
        
        public bool onpaste() {
            if ((this.m_onpasteDelegate != null)) {
                return this.m_onpasteDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// Like the other bool events, oncontextmenu reports false whenever m_oncontextmenuDelegate
        /// is null, regardless of what the event source might expect.
        /// </summary>
        public bool oncontextmenu() {
            if ((this.m_oncontextmenuDelegate != null)) {
                return this.m_oncontextmenuDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// onrowsdelete, onrowsinserted and oncellchange take no arguments and pass none to their
        /// delegates, so a handler learns only that the event fired, not which rows or cells were
        /// involved.
        /// </summary>
        public void onrowsdelete() {
            if ((this.m_onrowsdeleteDelegate != null)) {
                this.m_onrowsdeleteDelegate();
            }
        }
        
        public void onrowsinserted() {
            if ((this.m_onrowsinsertedDelegate != null)) {
                this.m_onrowsinsertedDelegate();
            }
        }
        
        public void oncellchange() {
            if ((this.m_oncellchangeDelegate != null)) {
                this.m_oncellchangeDelegate();
            }
        }
        
        public void onreadystatechange() {
            if ((this.m_onreadystatechangeDelegate != null)) {
                this.m_onreadystatechangeDelegate();
            }
        }
        
        public void onbeforeeditfocus() {
            if ((this.m_onbeforeeditfocusDelegate != null)) {
                this.m_onbeforeeditfocusDelegate();
            }
        }
        
        public void onlayoutcomplete() {
            if ((this.m_onlayoutcompleteDelegate != null)) {
                this.m_onlayoutcompleteDelegate();
            }
        }
        
        public void onpage() {
            if ((this.m_onpageDelegate != null)) {
                this.m_onpageDelegate();
            }
        }
        
        /// <summary>
        /// The handler's bool is returned as is. For example, a handler returning true makes
        /// onbeforedeactivate return true, while no handler gives false.
        /// </summary>
        public bool onbeforedeactivate() {
            if ((this.m_onbeforedeactivateDelegate != null)) {
                return this.m_onbeforedeactivateDelegate();
            }
            return false;
        }
        
        public bool onbeforeactivate() {
            if ((this.m_onbeforeactivateDelegate != null)) {
                return this.m_onbeforeactivateDelegate();
            }
            return false;
        }
        
        public void onmove() {
            if ((this.m_onmoveDelegate != null)) {
                this.m_onmoveDelegate();
            }
        }
        
        /// <summary>
        /// oncontrolselect forwards with the same null guard; its false default applies whenever no
        /// delegate is stored.
        /// </summary>
        public bool oncontrolselect() {
            if ((this.m_oncontrolselectDelegate != null)) {
                return this.m_oncontrolselectDelegate();
            }
            return false;
        }
        
        public bool onmovestart() {
            if ((this.m_onmovestartDelegate != null)) {
                return this.m_onmovestartDelegate();
            }
            return false;
        }
        
        public void onmoveend() {
            if ((this.m_onmoveendDelegate != null)) {
                this.m_onmoveendDelegate();
            }
        }
        
        public bool onresizestart() {
            if ((this.m_onresizestartDelegate != null)) {
                return this.m_onresizestartDelegate();
            }
            return false;
        }
        
        public void onresizeend() {
            if ((this.m_onresizeendDelegate != null)) {
                this.m_onresizeendDelegate();
            }
        }
        
        /// <summary>
        /// onmouseenter and onmouseleave are void, so their handlers cannot return any value to the
        /// event source.
        /// </summary>
        public void onmouseenter() {
            if ((this.m_onmouseenterDelegate != null)) {
                this.m_onmouseenterDelegate();
            }
        }
        
        public void onmouseleave() {
            if ((this.m_onmouseleaveDelegate != null)) {
                this.m_onmouseleaveDelegate();
            }
        }
        
        /// <summary>
        /// Unlike the other mouse events in this class, onmousewheel is typed bool, so it is the
        /// one mouse handler whose result reaches the caller.
        /// </summary>
        public bool onmousewheel() {
            if ((this.m_onmousewheelDelegate != null)) {
                return this.m_onmousewheelDelegate();
            }
            return false;
        }
        
        public void onactivate() {
            if ((this.m_onactivateDelegate != null)) {
                this.m_onactivateDelegate();
            }
        }
        
        public void ondeactivate() {
            if ((this.m_ondeactivateDelegate != null)) {
                this.m_ondeactivateDelegate();
            }
        }
        
        public void onfocusin() {
            if ((this.m_onfocusinDelegate != null)) {
                this.m_onfocusinDelegate();
            }
        }
        
        public void onfocusout() {
            if ((this.m_onfocusoutDelegate != null)) {
                this.m_onfocusoutDelegate();
            }
        }
        
        public bool onhelp() {
            if ((this.m_onhelpDelegate != null)) {
                return this.m_onhelpDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// Example: with m_onclickDelegate set to a handler that returns true, onclick returns
        /// true. After the field is set back to null, onclick runs no handler code and returns
        /// false.
        /// </summary>
        public bool onclick() {
            if ((this.m_onclickDelegate != null)) {
                return this.m_onclickDelegate();
            }
            return false;
        }
        
        public bool ondblclick() {
            if ((this.m_ondblclickDelegate != null)) {
                return this.m_ondblclickDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// onkeypress is typed bool, but the neighbouring onkeydown and onkeyup are void, so only a
        /// key-press handler can pass a value back.
        /// </summary>
        public bool onkeypress() {
            if ((this.m_onkeypressDelegate != null)) {
                return this.m_onkeypressDelegate();
            }
            return false;
        }
        
        public void onkeydown() {
            if ((this.m_onkeydownDelegate != null)) {
                this.m_onkeydownDelegate();
            }
        }
        
        public void onkeyup() {
            if ((this.m_onkeyupDelegate != null)) {
                this.m_onkeyupDelegate();
            }
        }
        
        public void onmouseout() {
            if ((this.m_onmouseoutDelegate != null)) {
                this.m_onmouseoutDelegate();
            }
        }
        
        public void onmouseover() {
            if ((this.m_onmouseoverDelegate != null)) {
                this.m_onmouseoverDelegate();
            }
        }
        
        public void onmousemove() {
            if ((this.m_onmousemoveDelegate != null)) {
                this.m_onmousemoveDelegate();
            }
        }
        
        public void onmousedown() {
            if ((this.m_onmousedownDelegate != null)) {
                this.m_onmousedownDelegate();
            }
        }
        
        public void onmouseup() {
            if ((this.m_onmouseupDelegate != null)) {
                this.m_onmouseupDelegate();
            }
        }
        
        /// <summary>
        /// onselectstart and ondragstart return the handler's value, so the caller receives
        /// whatever bool the assigned delegate produces.
        /// </summary>
        public bool onselectstart() {
            if ((this.m_onselectstartDelegate != null)) {
                return this.m_onselectstartDelegate();
            }
            return false;
        }
        
        public void onfilterchange() {
            if ((this.m_onfilterchangeDelegate != null)) {
                this.m_onfilterchangeDelegate();
            }
        }
        
        public bool ondragstart() {
            if ((this.m_ondragstartDelegate != null)) {
                return this.m_ondragstartDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// onbeforeupdate returns a bool, while the paired onafterupdate below is void; only the
        /// "before" step can pass a handler's result back.
        /// </summary>
        public bool onbeforeupdate() {
            if ((this.m_onbeforeupdateDelegate != null)) {
                return this.m_onbeforeupdateDelegate();
            }
            return false;
        }
        
        public void onafterupdate() {
            if ((this.m_onafterupdateDelegate != null)) {
                this.m_onafterupdateDelegate();
            }
        }
        
        /// <summary>
        /// onerrorupdate follows the bool pattern: its handler's result is returned, and false is
        /// returned when the field is empty.
        /// </summary>
        public bool onerrorupdate() {
            if ((this.m_onerrorupdateDelegate != null)) {
                return this.m_onerrorupdateDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// onrowexit is typed bool, but the matching onrowenter is void, so only the exit side
        /// returns a handler value.
        /// </summary>
        public bool onrowexit() {
            if ((this.m_onrowexitDelegate != null)) {
                return this.m_onrowexitDelegate();
            }
            return false;
        }
        
        public void onrowenter() {
            if ((this.m_onrowenterDelegate != null)) {
                this.m_onrowenterDelegate();
            }
        }
        
        public void ondatasetchanged() {
            if ((this.m_ondatasetchangedDelegate != null)) {
                this.m_ondatasetchangedDelegate();
            }
        }
        
        public void ondataavailable() {
            if ((this.m_ondataavailableDelegate != null)) {
                this.m_ondataavailableDelegate();
            }
        }
        
        public void ondatasetcomplete() {
            if ((this.m_ondatasetcompleteDelegate != null)) {
                this.m_ondatasetcompleteDelegate();
            }
        }
        
        public void onlosecapture() {
            if ((this.m_onlosecaptureDelegate != null)) {
                this.m_onlosecaptureDelegate();
            }
        }
        
        /// <summary>
        /// onpropertychange passes no property name to its delegate; a handler must find out by
        /// other means what changed.
        /// </summary>
        public void onpropertychange() {
            if ((this.m_onpropertychangeDelegate != null)) {
                this.m_onpropertychangeDelegate();
            }
        }
        
        public void onscroll() {
            if ((this.m_onscrollDelegate != null)) {
                this.m_onscrollDelegate();
            }
        }
        
        /// <summary>
        /// onfocus and onblur are separate from onfocusin and onfocusout above, each with its own
        /// field, so a handler set on one pair does not see the other.
        /// </summary>
        public void onfocus() {
            if ((this.m_onfocusDelegate != null)) {
                this.m_onfocusDelegate();
            }
        }
        
        public void onblur() {
            if ((this.m_onblurDelegate != null)) {
                this.m_onblurDelegate();
            }
        }
        
        public void onresize() {
            if ((this.m_onresizeDelegate != null)) {
                this.m_onresizeDelegate();
            }
        }
        
        /// <summary>
        /// ondrag, ondragenter and ondragover are typed bool, while ondragend and ondragleave are
        /// void; within the drag family, only the bool methods return a handler result.
        /// </summary>
        public bool ondrag() {
            if ((this.m_ondragDelegate != null)) {
                return this.m_ondragDelegate();
            }
            return false;
        }
        
        public void ondragend() {
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate();
            }
        }
        
        public bool ondragenter() {
            if ((this.m_ondragenterDelegate != null)) {
                return this.m_ondragenterDelegate();
            }
            return false;
        }
        
        public bool ondragover() {
            if ((this.m_ondragoverDelegate != null)) {
                return this.m_ondragoverDelegate();
            }
            return false;
        }
        
        /// <summary>
        /// Internal, so only code in the same assembly can create a sink; other assemblies cannot
        /// construct one directly.
        /// </summary>
        internal HTMLButtonElementEvents_SinkHelper() {
            // m_dwCookie starts at 0; nothing else in this class reads or writes it after
            // construction.
            this.m_dwCookie = 0;
            // Each delegate field gets an explicit null here, one per forwarding method above. An
            // event method added to the class needs its own field, a null-guarded forwarder and a
            // reset line in this list.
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
            this.m_onbeforeeditfocusDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onpageDelegate = null;
            this.m_onbeforedeactivateDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_onmoveDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onmovestartDelegate = null;
            this.m_onmoveendDelegate = null;
            this.m_onresizestartDelegate = null;
            this.m_onresizeendDelegate = null;
            this.m_onmouseenterDelegate = null;
            this.m_onmouseleaveDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_onfocusoutDelegate = null;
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
            // Once the last field is cleared, no handler is attached: every bool event returns
            // false and every void event does nothing until a delegate is assigned.
            this.m_ondragoverDelegate = null;
        }
    }
}
