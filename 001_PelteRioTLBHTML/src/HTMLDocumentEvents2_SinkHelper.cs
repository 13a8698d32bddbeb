namespace PelteRio.TLB.HTML {
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class HTMLDocumentEvents2_SinkHelper {
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onfocusin"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onfocusin"/>
        public void onfocusin (IHTMLEventObj a) {
            // The void relays check for null before invoking. Calling a null delegate would throw
            // NullReferenceException back into whatever raised the event. With no handler
            // assigned, the call simply returns.
            if (m_onfocusinDelegate != null) {
                // Whatever the handler throws is not caught here, so it reaches the caller of
                // onfocusin.
                m_onfocusinDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onfocusout"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onfocusout"/>
        public void onfocusout (IHTMLEventObj a) {
            // Focus out mirrors focus in. It is a no-op when unassigned, and handler exceptions
            // propagate.
            if (m_onfocusoutDelegate != null) {
                m_onfocusoutDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onactivate"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onactivate"/>
        public void onactivate (IHTMLEventObj a) {
            // Activate is void, while beforeactivate is bool-returning. Only the before step can
            // report a result.
            if (m_onactivateDelegate != null) {
                m_onactivateDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.ondeactivate"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.ondeactivate"/>
        public void ondeactivate (IHTMLEventObj a) {
            // Deactivate is void, while beforedeactivate passes back an answer.
            if (m_ondeactivateDelegate != null) {
                m_ondeactivateDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onbeforeactivate"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onbeforeactivate"/>
        public bool onbeforeactivate (IHTMLEventObj a) {
            // The bool-returning relays all follow one rule: with no handler the answer is false,
            // and with a handler the answer is exactly what the handler returns. This method adds
            // no logic of its own on top of the handler's result.
            return (m_onbeforeactivateDelegate != null) ? m_onbeforeactivateDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onbeforedeactivate"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onbeforedeactivate"/>
        public bool onbeforedeactivate (IHTMLEventObj a) {
            // Same rule as onbeforeactivate: false when no handler is set, otherwise the handler's
            // own result.
            return (m_onbeforedeactivateDelegate != null) ? m_onbeforedeactivateDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onhelp"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onhelp"/>
        public bool onhelp (IHTMLEventObj a) {
            // With no handler, the help request is answered with false. Only an assigned handler
            // can change that answer.
            return (m_onhelpDelegate != null) ? m_onhelpDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onclick"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onclick"/>
        public bool onclick (IHTMLEventObj a) {
            // With no handler assigned, a click reports false to the caller. An assigned handler
            // decides the answer alone. The event object is passed through unchanged, and the same
            // instance reaches the handler.
            return (m_onclickDelegate != null) ? m_onclickDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.ondblclick"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.ondblclick"/>
        public bool ondblclick (IHTMLEventObj a) {
            // A double click follows the same pattern as a single click. The two have separate
            // handler fields, so assigning one does not affect the other.
            return (m_ondblclickDelegate != null) ? m_ondblclickDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onkeydown"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onkeydown"/>
        public void onkeydown (IHTMLEventObj a) {
            // Keydown handler results are not observable here, because the delegate is invoked as
            // a statement.
            if (m_onkeydownDelegate != null) {
                m_onkeydownDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onkeyup"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onkeyup"/>
        public void onkeyup (IHTMLEventObj a) {
            if (m_onkeyupDelegate != null) {
                m_onkeyupDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onkeypress"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onkeypress"/>
        public bool onkeypress (IHTMLEventObj a) {
            // Only keypress reports a result among the three key events. Keydown and keyup relay
            // as void, so their handlers cannot return an answer through this class.
            return (m_onkeypressDelegate != null) ? m_onkeypressDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onmousedown"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onmousedown"/>
        public void onmousedown (IHTMLEventObj a) {
            // Mouse button and movement relays are void. They only forward the event object.
            if (m_onmousedownDelegate != null) {
                m_onmousedownDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onmousemove"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onmousemove"/>
        public void onmousemove (IHTMLEventObj a) {
            if (m_onmousemoveDelegate != null) {
                m_onmousemoveDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onmouseup"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onmouseup"/>
        public void onmouseup (IHTMLEventObj a) {
            if (m_onmouseupDelegate != null) {
                m_onmouseupDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onmouseout"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onmouseout"/>
        public void onmouseout (IHTMLEventObj a) {
            if (m_onmouseoutDelegate != null) {
                m_onmouseoutDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onmouseover"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onmouseover"/>
        public void onmouseover (IHTMLEventObj a) {
            if (m_onmouseoverDelegate != null) {
                m_onmouseoverDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onreadystatechange"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onreadystatechange"/>
        public void onreadystatechange (IHTMLEventObj a) {
            // Ready state changes are forwarded with no result. Each call reaches the handler
            // once.
            if (m_onreadystatechangeDelegate != null) {
                m_onreadystatechangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onbeforeupdate"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onbeforeupdate"/>
        public bool onbeforeupdate (IHTMLEventObj a) {
            // Before an update, the caller receives false unless a handler is set. The matching
            // afterupdate relay is void and returns nothing.
            return (m_onbeforeupdateDelegate != null) ? m_onbeforeupdateDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onafterupdate"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onafterupdate"/>
        public void onafterupdate (IHTMLEventObj a) {
            // After update is a void relay, so no answer is passed back.
            if (m_onafterupdateDelegate != null) {
                m_onafterupdateDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onrowexit"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onrowexit"/>
        public bool onrowexit (IHTMLEventObj a) {
            // Row exit is bool-returning, but row enter is void. Only the exit side passes an
            // answer back to the caller.
            return (m_onrowexitDelegate != null) ? m_onrowexitDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onrowenter"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onrowenter"/>
        public void onrowenter (IHTMLEventObj a) {
            // Row enter only forwards the event. Compare onrowexit, which returns an answer.
            if (m_onrowenterDelegate != null) {
                m_onrowenterDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.ondragstart"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.ondragstart"/>
        public bool ondragstart (IHTMLEventObj a) {
            // Drag start reports false by default. An assigned handler's return value is forwarded
            // as is.
            return (m_ondragstartDelegate != null) ? m_ondragstartDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onselectstart"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onselectstart"/>
        public bool onselectstart (IHTMLEventObj a) {
            // Selection start reports false when no handler is assigned. Selection change and
            // control select have separate fields, and their results are handled separately.
            return (m_onselectstartDelegate != null) ? m_onselectstartDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onerrorupdate"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onerrorupdate"/>
        public bool onerrorupdate (IHTMLEventObj a) {
            // Error update reports a result. Its handler's return value is the only thing that can
            // make it true.
            return (m_onerrorupdateDelegate != null) ? m_onerrorupdateDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.oncontextmenu"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.oncontextmenu"/>
        public bool oncontextmenu (IHTMLEventObj a) {
            // With no handler, the context menu event is answered with false. Otherwise the
            // handler's value is returned unchanged.
            return (m_oncontextmenuDelegate != null) ? m_oncontextmenuDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onstop"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onstop"/>
        public bool onstop (IHTMLEventObj a) {
            // Stop reports false unless a handler is assigned. No state in this class changes
            // either way.
            return (m_onstopDelegate != null) ? m_onstopDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onrowsdelete"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onrowsdelete"/>
        public void onrowsdelete (IHTMLEventObj a) {
            // The row deletion, row insertion and cell change relays are void. Each of them is a
            // no-op while its field is null.
            if (m_onrowsdeleteDelegate != null) {
                m_onrowsdeleteDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onrowsinserted"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onrowsinserted"/>
        public void onrowsinserted (IHTMLEventObj a) {
            if (m_onrowsinsertedDelegate != null) {
                m_onrowsinsertedDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.oncellchange"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.oncellchange"/>
        public void oncellchange (IHTMLEventObj a) {
            if (m_oncellchangeDelegate != null) {
                m_oncellchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onpropertychange"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onpropertychange"/>
        public void onpropertychange (IHTMLEventObj a) {
            // Property change is forwarded without a result. The event object reaches the handler
            // as passed in.
            if (m_onpropertychangeDelegate != null) {
                m_onpropertychangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.ondatasetchanged"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.ondatasetchanged"/>
        public void ondatasetchanged (IHTMLEventObj a) {
            // The dataset relays (changed, available, complete) are void. Each has its own handler
            // field.
            if (m_ondatasetchangedDelegate != null) {
                m_ondatasetchangedDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.ondataavailable"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.ondataavailable"/>
        public void ondataavailable (IHTMLEventObj a) {
            if (m_ondataavailableDelegate != null) {
                m_ondataavailableDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.ondatasetcomplete"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.ondatasetcomplete"/>
        public void ondatasetcomplete (IHTMLEventObj a) {
            if (m_ondatasetcompleteDelegate != null) {
                m_ondatasetcompleteDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onbeforeeditfocus"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onbeforeeditfocus"/>
        public void onbeforeeditfocus (IHTMLEventObj a) {
            // Before edit focus is void here, so its handler cannot pass an answer back through
            // this method.
            if (m_onbeforeeditfocusDelegate != null) {
                m_onbeforeeditfocusDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onselectionchange"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onselectionchange"/>
        public void onselectionchange (IHTMLEventObj a) {
            // Selection change is forwarded without a result.
            if (m_onselectionchangeDelegate != null) {
                m_onselectionchangeDelegate(a);
            }
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.oncontrolselect"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.oncontrolselect"/>
        public bool oncontrolselect (IHTMLEventObj a) {
            // Control select is bool-returning, but selection change is void. The two relays must
            // not be assumed to behave alike.
            return (m_oncontrolselectDelegate != null) ? m_oncontrolselectDelegate(a) : false;
        }
        
        /// <summary>
        /// Raises the underlying <see cref="HTMLDocumentEvents2_SinkHelper.onmousewheel"/> event.
        /// </summary>
        /// <param name="a"></param>
        /// <returns>
        /// <c>true</c> if the event is handled. If the event is not handled <c>false</c> is returned.
        /// </returns>
        /// <see cref="HTMLDocumentEvents2_SinkHelper.onmousewheel"/>
        public bool onmousewheel (IHTMLEventObj a) {
            // Among the mouse events, only the wheel relay reports a result. Mousedown, move, up,
            // out and over are void relays, so none of them can return an answer.
            return (m_onmousewheelDelegate != null) ? m_onmousewheelDelegate(a) : false;
        }
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper. A
        /// fresh instance has no handlers: every relay method on it does nothing, and every
        /// bool-returning one answers false, until a handler field is assigned.
        /// </summary>
        internal HTMLDocumentEvents2_SinkHelper() {
            // m_dwCookie starts at zero. Nothing in this class reads or changes it afterwards.
            m_dwCookie = 0;
            // Every handler field starts null. The null checks in the relay methods depend on
            // this, and so do their false defaults. Any handler field added later needs its own
            // reset line here and its own null check in its relay method.
            m_onfocusinDelegate = null;
            m_onfocusoutDelegate = null;
            m_onactivateDelegate = null;
            m_ondeactivateDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_onhelpDelegate = null;
            m_onclickDelegate = null;
            m_ondblclickDelegate = null;
            m_onkeydownDelegate = null;
            m_onkeyupDelegate = null;
            m_onkeypressDelegate = null;
            m_onmousedownDelegate = null;
            m_onmousemoveDelegate = null;
            m_onmouseupDelegate = null;
            m_onmouseoutDelegate = null;
            m_onmouseoverDelegate = null;
            m_onreadystatechangeDelegate = null;
            m_onbeforeupdateDelegate = null;
            m_onafterupdateDelegate = null;
            m_onrowexitDelegate = null;
            m_onrowenterDelegate = null;
            m_ondragstartDelegate = null;
            m_onselectstartDelegate = null;
            m_onerrorupdateDelegate = null;
            m_oncontextmenuDelegate = null;
            m_onstopDelegate = null;
            m_onrowsdeleteDelegate = null;
            m_onrowsinsertedDelegate = null;
            m_oncellchangeDelegate = null;
            m_onpropertychangeDelegate = null;
            m_ondatasetchangedDelegate = null;
            m_ondataavailableDelegate = null;
            m_ondatasetcompleteDelegate = null;
            m_onbeforeeditfocusDelegate = null;
            m_onselectionchangeDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmousewheelDelegate = null;
        }
    }
}
