/*
 * Forwards parameterless calls to optional handlers held in internal delegate fields. Each public
 * method checks its own field and, when a handler is set, calls it with no arguments; otherwise it
 * falls back to a fixed default. Methods typed bool pass the handler's result back to the caller
 * and return false when the field is null, while void methods do nothing in that case. The
 * internal constructor clears all handler fields and sets the integer m_dwCookie to 0. No call
 * order is required, because each method reads only its own field at the moment it runs.
 */
namespace PelteRio.TLB.HTML
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden marks the type as hidden in a type library exported from this assembly.
    /// ClassInterfaceType.None tells COM interop not to generate a class interface, so COM clients
    /// get no automatic dispatch interface listing these public methods.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class HTMLTableEvents_SinkHelper
    {
        /// <summary>
        /// Internal, so this type cannot be constructed from outside its assembly through normal
        /// access. Once this finishes, every bool method returns false and every void method
        /// returns at once, until its matching field is assigned.
        /// </summary>
        internal HTMLTableEvents_SinkHelper()
        {
            // m_dwCookie starts at 0. No method in this class reads or changes it afterwards, so
            // any other value comes from code that assigns the internal field directly.
            this.m_dwCookie = 0;
            // The handler fields are cleared in a different order from their declarations below;
            // the order has no effect, since each assignment touches a separate field.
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
            this.m_ondragoverDelegate = null;
        }

        /// <summary>
        /// This shows the pattern shared by every bool method: the handler's own return value is
        /// passed back unchanged. A handler returning true makes ondblclick return true, and with
        /// no handler the caller gets false.
        /// </summary>
        public bool ondblclick()
        {
            if (this.m_ondblclickDelegate != null)
            {
                return this.m_ondblclickDelegate();
            }
            return false;
        }

        /// <summary>
        /// This shows the pattern shared by every void method: the handler runs for its side
        /// effects only. When m_ondragendDelegate is null, the call returns without doing anything
        /// and without throwing.
        /// </summary>
        public void ondragend()
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate();
            }
        }

        /// <summary>
        /// An exception thrown by the handler is not caught here, so it propagates to whoever
        /// called ondragenter.
        /// </summary>
        public bool ondragenter()
        {
            if (this.m_ondragenterDelegate != null)
            {
                return this.m_ondragenterDelegate();
            }
            return false;
        }

        /// <summary>
        /// The field is read at call time rather than cached, so assigning m_ondragoverDelegate
        /// between two calls changes which handler the second call reaches.
        /// </summary>
        public bool ondragover()
        {
            if (this.m_ondragoverDelegate != null)
            {
                return this.m_ondragoverDelegate();
            }
            return false;
        }

        /// <summary>
        /// If the field holds a multicast delegate, every handler in its invocation list runs in
        /// order. Under standard delegate rules, the value returned is the one from the last
        /// handler.
        /// </summary>
        public bool onbeforeactivate()
        {
            if (this.m_onbeforeactivateDelegate != null)
            {
                return this.m_onbeforeactivateDelegate();
            }
            return false;
        }

        /// <summary>
        /// No data flows into the handler, because the call passes no arguments; any context it
        /// needs must come from state it already holds.
        /// </summary>
        public bool onbeforecopy()
        {
            if (this.m_onbeforecopyDelegate != null)
            {
                return this.m_onbeforecopyDelegate();
            }
            return false;
        }

        /// <summary>
        /// The false default means a missing handler and a handler that returns false look the same
        /// to the caller.
        /// </summary>
        public bool onbeforecut()
        {
            if (this.m_onbeforecutDelegate != null)
            {
                return this.m_onbeforecutDelegate();
            }
            return false;
        }

        /// <summary>
        /// Worked case: with a handler set that returns true, the null test passes and the method
        /// returns true. After the field is set back to null, the same call returns false.
        /// </summary>
        public bool onbeforedeactivate()
        {
            if (this.m_onbeforedeactivateDelegate != null)
            {
                return this.m_onbeforedeactivateDelegate();
            }
            return false;
        }

        /// <summary>
        /// Unlike onbeforecopy and onbeforecut, this method is void, so whatever its handler does
        /// cannot be reported back through the return value.
        /// </summary>
        public void onbeforeeditfocus()
        {
            if (this.m_onbeforeeditfocusDelegate != null)
            {
                this.m_onbeforeeditfocusDelegate();
            }
        }

        /// <summary>
        /// Worked case: with m_onbeforepasteDelegate null, the test fails, the handler branch is
        /// skipped, and the final statement yields false.
        /// </summary>
        public bool onbeforepaste()
        {
            if (this.m_onbeforepasteDelegate != null)
            {
                return this.m_onbeforepasteDelegate();
            }
            return false;
        }

        /// <summary>
        /// The bool result here comes only from the handler; this class adds no logic of its own
        /// before or after the call.
        /// </summary>
        public bool onbeforeupdate()
        {
            if (this.m_onbeforeupdateDelegate != null)
            {
                return this.m_onbeforeupdateDelegate();
            }
            return false;
        }

        /// <summary>
        /// Returns the handler's value directly, with the same false fallback as the other bool
        /// methods.
        /// </summary>
        public bool onerrorupdate()
        {
            if (this.m_onerrorupdateDelegate != null)
            {
                return this.m_onerrorupdateDelegate();
            }
            return false;
        }

        /// <summary>
        /// Each call to ondrag invokes the handler once, so a caller that fires repeatedly runs the
        /// handler repeatedly; nothing here merges or throttles calls.
        /// </summary>
        public bool ondrag()
        {
            if (this.m_ondragDelegate != null)
            {
                return this.m_ondragDelegate();
            }
            return false;
        }

        /// <summary>
        /// A bool method; with no handler, false is returned without anything else happening.
        /// </summary>
        public bool onkeypress()
        {
            if (this.m_onkeypressDelegate != null)
            {
                return this.m_onkeypressDelegate();
            }
            return false;
        }

        /// <summary>
        /// A void method, so nothing the handler produces reaches the caller; side effects are the
        /// only outcome.
        /// </summary>
        public void onactivate()
        {
            if (this.m_onactivateDelegate != null)
            {
                this.m_onactivateDelegate();
            }
        }

        public void onafterupdate()
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate();
            }
        }

        public void onblur()
        {
            if (this.m_onblurDelegate != null)
            {
                this.m_onblurDelegate();
            }
        }

        /// <summary>
        /// Calls the handler with no arguments, so nothing here identifies a particular cell; the
        /// handler works out any detail it needs by itself.
        /// </summary>
        public void oncellchange()
        {
            if (this.m_oncellchangeDelegate != null)
            {
                this.m_oncellchangeDelegate();
            }
        }

        /// <summary>
        /// Worked case: a handler returning false gives false, a handler returning true gives true,
        /// and no handler gives false.
        /// </summary>
        public bool onclick()
        {
            if (this.m_onclickDelegate != null)
            {
                return this.m_onclickDelegate();
            }
            return false;
        }

        /// <summary>
        /// The result is handed straight back, so the handler decides the caller's bool outcome.
        /// </summary>
        public bool oncontextmenu()
        {
            if (this.m_oncontextmenuDelegate != null)
            {
                return this.m_oncontextmenuDelegate();
            }
            return false;
        }

        /// <summary>
        /// Same bool shape as onclick; only the field consulted differs.
        /// </summary>
        public bool oncontrolselect()
        {
            if (this.m_oncontrolselectDelegate != null)
            {
                return this.m_oncontrolselectDelegate();
            }
            return false;
        }

        /// <summary>
        /// oncopy and onbeforecopy use separate fields, so setting one handler has no effect on the
        /// other method.
        /// </summary>
        public bool oncopy()
        {
            if (this.m_oncopyDelegate != null)
            {
                return this.m_oncopyDelegate();
            }
            return false;
        }

        public bool oncut()
        {
            if (this.m_oncutDelegate != null)
            {
                return this.m_oncutDelegate();
            }
            return false;
        }

        /// <summary>
        /// The no-argument call carries no payload; a handler that needs data must obtain it some
        /// other way.
        /// </summary>
        public void ondataavailable()
        {
            if (this.m_ondataavailableDelegate != null)
            {
                this.m_ondataavailableDelegate();
            }
        }

        public void ondatasetchanged()
        {
            if (this.m_ondatasetchangedDelegate != null)
            {
                this.m_ondatasetchangedDelegate();
            }
        }

        public void ondatasetcomplete()
        {
            if (this.m_ondatasetcompleteDelegate != null)
            {
                this.m_ondatasetcompleteDelegate();
            }
        }

        /// <summary>
        /// ondeactivate is void while onbeforedeactivate returns bool, so only the latter can pass
        /// a handler's answer back.
        /// </summary>
        public void ondeactivate()
        {
            if (this.m_ondeactivateDelegate != null)
            {
                this.m_ondeactivateDelegate();
            }
        }

        public void ondragleave()
        {
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// Returns the handler's bool result; false when unset.
        /// </summary>
        public bool ondragstart()
        {
            if (this.m_ondragstartDelegate != null)
            {
                return this.m_ondragstartDelegate();
            }
            return false;
        }

        /// <summary>
        /// ondrop, ondragstart, ondragenter and ondragover return bool, while ondragend and
        /// ondragleave are void.
        /// </summary>
        public bool ondrop()
        {
            if (this.m_ondropDelegate != null)
            {
                return this.m_ondropDelegate();
            }
            return false;
        }

        public void onfilterchange()
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate();
            }
        }

        /// <summary>
        /// onfocus, onfocusin and onfocusout each read a different field, so a handler attached to
        /// one is never triggered by the others.
        /// </summary>
        public void onfocus()
        {
            if (this.m_onfocusDelegate != null)
            {
                this.m_onfocusDelegate();
            }
        }

        public void onfocusin()
        {
            if (this.m_onfocusinDelegate != null)
            {
                this.m_onfocusinDelegate();
            }
        }

        public void onfocusout()
        {
            if (this.m_onfocusoutDelegate != null)
            {
                this.m_onfocusoutDelegate();
            }
        }

        /// <summary>
        /// A bool method; with no handler the caller receives false.
        /// </summary>
        public bool onhelp()
        {
            if (this.m_onhelpDelegate != null)
            {
                return this.m_onhelpDelegate();
            }
            return false;
        }

        /// <summary>
        /// onkeydown and onkeyup are void while onkeypress returns bool, so only the keypress
        /// handler's answer reaches the caller.
        /// </summary>
        public void onkeydown()
        {
            if (this.m_onkeydownDelegate != null)
            {
                this.m_onkeydownDelegate();
            }
        }

        public void onkeyup()
        {
            if (this.m_onkeyupDelegate != null)
            {
                this.m_onkeyupDelegate();
            }
        }

        public void onlayoutcomplete()
        {
            if (this.m_onlayoutcompleteDelegate != null)
            {
                this.m_onlayoutcompleteDelegate();
            }
        }

        public void onlosecapture()
        {
            if (this.m_onlosecaptureDelegate != null)
            {
                this.m_onlosecaptureDelegate();
            }
        }

        /// <summary>
        /// Void: the mouse-button methods return nothing and just forward to their handlers when
        /// those are set.
        /// </summary>
        public void onmousedown()
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate();
            }
        }

        public void onmouseenter()
        {
            if (this.m_onmouseenterDelegate != null)
            {
                this.m_onmouseenterDelegate();
            }
        }

        public void onmouseleave()
        {
            if (this.m_onmouseleaveDelegate != null)
            {
                this.m_onmouseleaveDelegate();
            }
        }

        public void onmousemove()
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate();
            }
        }

        public void onmouseout()
        {
            if (this.m_onmouseoutDelegate != null)
            {
                this.m_onmouseoutDelegate();
            }
        }

        public void onmouseover()
        {
            if (this.m_onmouseoverDelegate != null)
            {
                this.m_onmouseoverDelegate();
            }
        }

        public void onmouseup()
        {
            if (this.m_onmouseupDelegate != null)
            {
                this.m_onmouseupDelegate();
            }
        }

        /// <summary>
        /// onmousewheel is the only mouse method here that returns bool; the others, from
        /// onmousedown to onmouseup, are void.
        /// </summary>
        public bool onmousewheel()
        {
            if (this.m_onmousewheelDelegate != null)
            {
                return this.m_onmousewheelDelegate();
            }
            return false;
        }

        public void onmove()
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate();
            }
        }

        public void onmoveend()
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate();
            }
        }

        /// <summary>
        /// onmovestart returns the handler's result, but onmove and onmoveend are void, so only the
        /// start call can carry an answer back.
        /// </summary>
        public bool onmovestart()
        {
            if (this.m_onmovestartDelegate != null)
            {
                return this.m_onmovestartDelegate();
            }
            return false;
        }

        public void onpage()
        {
            if (this.m_onpageDelegate != null)
            {
                this.m_onpageDelegate();
            }
        }

        /// <summary>
        /// Worked case: a handler that returns true makes onpaste return true; setting the field to
        /// null afterwards makes the next call return false.
        /// </summary>
        public bool onpaste()
        {
            if (this.m_onpasteDelegate != null)
            {
                return this.m_onpasteDelegate();
            }
            return false;
        }

        /// <summary>
        /// No property name or value is passed to the handler, because the delegate is called
        /// without arguments.
        /// </summary>
        public void onpropertychange()
        {
            if (this.m_onpropertychangeDelegate != null)
            {
                this.m_onpropertychangeDelegate();
            }
        }

        public void onreadystatechange()
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate();
            }
        }

        public void onresize()
        {
            if (this.m_onresizeDelegate != null)
            {
                this.m_onresizeDelegate();
            }
        }

        public void onresizeend()
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate();
            }
        }

        /// <summary>
        /// Like onmovestart, only the start call returns bool; onresize and onresizeend are void.
        /// </summary>
        public bool onresizestart()
        {
            if (this.m_onresizestartDelegate != null)
            {
                return this.m_onresizestartDelegate();
            }
            return false;
        }

        /// <summary>
        /// onrowenter is void, while onrowexit returns the handler's bool; both fall back to a
        /// no-op or false when unset.
        /// </summary>
        public void onrowenter()
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate();
            }
        }

        public bool onrowexit()
        {
            if (this.m_onrowexitDelegate != null)
            {
                return this.m_onrowexitDelegate();
            }
            return false;
        }

        /// <summary>
        /// Row deletion and insertion each have their own field; both methods are void.
        /// </summary>
        public void onrowsdelete()
        {
            if (this.m_onrowsdeleteDelegate != null)
            {
                this.m_onrowsdeleteDelegate();
            }
        }

        public void onrowsinserted()
        {
            if (this.m_onrowsinsertedDelegate != null)
            {
                this.m_onrowsinsertedDelegate();
            }
        }

        public void onscroll()
        {
            if (this.m_onscrollDelegate != null)
            {
                this.m_onscrollDelegate();
            }
        }

        /// <summary>
        /// The last bool method; like the rest, it returns false when m_onselectstartDelegate is
        /// null.
        /// </summary>
        public bool onselectstart()
        {
            if (this.m_onselectstartDelegate != null)
            {
                return this.m_onselectstartDelegate();
            }
            return false;
        }

        /// <summary>
        /// Set to 0 in the constructor; nothing in this class reads it, so its meaning comes from
        /// code that accesses the internal field.
        /// </summary>
        internal int m_dwCookie;

        /// <summary>
        /// Each public method tests and invokes only the field whose name matches its own, and a
        /// null field sends that method down its default path.
        /// </summary>
        internal DHTMLTableEvents_ondragleaveEventHandler m_ondragleaveDelegate;
        internal DHTMLTableEvents_ondropEventHandler m_ondropDelegate;
        internal DHTMLTableEvents_onbeforecutEventHandler m_onbeforecutDelegate;
        internal DHTMLTableEvents_oncutEventHandler m_oncutDelegate;
        internal DHTMLTableEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal DHTMLTableEvents_oncopyEventHandler m_oncopyDelegate;
        internal DHTMLTableEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal DHTMLTableEvents_onpasteEventHandler m_onpasteDelegate;
        internal DHTMLTableEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal DHTMLTableEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal DHTMLTableEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal DHTMLTableEvents_oncellchangeEventHandler m_oncellchangeDelegate;
        internal DHTMLTableEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal DHTMLTableEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
        internal DHTMLTableEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal DHTMLTableEvents_onpageEventHandler m_onpageDelegate;
        internal DHTMLTableEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal DHTMLTableEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        internal DHTMLTableEvents_onmoveEventHandler m_onmoveDelegate;
        internal DHTMLTableEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal DHTMLTableEvents_onmovestartEventHandler m_onmovestartDelegate;
        internal DHTMLTableEvents_onmoveendEventHandler m_onmoveendDelegate;
        internal DHTMLTableEvents_onresizestartEventHandler m_onresizestartDelegate;
        internal DHTMLTableEvents_onresizeendEventHandler m_onresizeendDelegate;
        internal DHTMLTableEvents_onmouseenterEventHandler m_onmouseenterDelegate;
        internal DHTMLTableEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal DHTMLTableEvents_onmousewheelEventHandler m_onmousewheelDelegate;
        internal DHTMLTableEvents_onactivateEventHandler m_onactivateDelegate;
        internal DHTMLTableEvents_ondeactivateEventHandler m_ondeactivateDelegate;
        internal DHTMLTableEvents_onfocusinEventHandler m_onfocusinDelegate;
        internal DHTMLTableEvents_onfocusoutEventHandler m_onfocusoutDelegate;
        internal DHTMLTableEvents_onhelpEventHandler m_onhelpDelegate;
        /// <summary>
        /// The delegate type for this field must return a value convertible to bool, because
        /// onclick returns the call's result directly.
        /// </summary>
        internal DHTMLTableEvents_onclickEventHandler m_onclickDelegate;
        internal DHTMLTableEvents_ondblclickEventHandler m_ondblclickDelegate;
        internal DHTMLTableEvents_onkeypressEventHandler m_onkeypressDelegate;
        internal DHTMLTableEvents_onkeydownEventHandler m_onkeydownDelegate;
        internal DHTMLTableEvents_onkeyupEventHandler m_onkeyupDelegate;
        internal DHTMLTableEvents_onmouseoutEventHandler m_onmouseoutDelegate;
        internal DHTMLTableEvents_onmouseoverEventHandler m_onmouseoverDelegate;
        internal DHTMLTableEvents_onmousemoveEventHandler m_onmousemoveDelegate;
        internal DHTMLTableEvents_onmousedownEventHandler m_onmousedownDelegate;
        internal DHTMLTableEvents_onmouseupEventHandler m_onmouseupDelegate;
        internal DHTMLTableEvents_onselectstartEventHandler m_onselectstartDelegate;
        internal DHTMLTableEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal DHTMLTableEvents_ondragstartEventHandler m_ondragstartDelegate;
        internal DHTMLTableEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal DHTMLTableEvents_onafterupdateEventHandler m_onafterupdateDelegate;
        internal DHTMLTableEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal DHTMLTableEvents_onrowexitEventHandler m_onrowexitDelegate;
        internal DHTMLTableEvents_onrowenterEventHandler m_onrowenterDelegate;
        internal DHTMLTableEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal DHTMLTableEvents_ondataavailableEventHandler m_ondataavailableDelegate;
        internal DHTMLTableEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal DHTMLTableEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal DHTMLTableEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal DHTMLTableEvents_onscrollEventHandler m_onscrollDelegate;
        internal DHTMLTableEvents_onfocusEventHandler m_onfocusDelegate;
        internal DHTMLTableEvents_onblurEventHandler m_onblurDelegate;
        internal DHTMLTableEvents_onresizeEventHandler m_onresizeDelegate;
        internal DHTMLTableEvents_ondragEventHandler m_ondragDelegate;
        internal DHTMLTableEvents_ondragendEventHandler m_ondragendDelegate;
        internal DHTMLTableEvents_ondragenterEventHandler m_ondragenterDelegate;
        /// <summary>
        /// All handler fields are internal, so handlers are attached by assigning these fields
        /// within the assembly rather than through any public member of this class.
        /// </summary>
        internal DHTMLTableEvents_ondragoverEventHandler m_ondragoverDelegate;
    }
}
