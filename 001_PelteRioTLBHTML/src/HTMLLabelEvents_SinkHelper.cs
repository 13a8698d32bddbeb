/*
 * Turns calls on the HTMLLabelEvents interface into calls on per-event delegate fields of this
 * partial class, so each interface method forwards to whatever delegate is stored at that moment.
 * Methods declared void invoke their delegate only when it is non-null and otherwise return
 * without doing anything. Methods declared bool pair a null check with the call through a
 * short-circuit &&, so an unset delegate yields false and a set one yields exactly what it
 * returns. The internal constructor starts every delegate at null and the cookie field at zero, so
 * until a delegate is assigned each method either does nothing or returns false.
 */
namespace PelteRio.TLB.HTML
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLLabelEvents_SinkHelper : HTMLLabelEvents
    {
        /// <summary>
        /// Void pattern: the null test guards the call, so an event with no delegate assigned
        /// returns quietly instead of throwing NullReferenceException.
        /// </summary>
        public void ondragleave()
        {
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// Bool pattern: with m_ondropDelegate null the &amp;&amp; short-circuits and false comes
        /// back without invoking anything; with a delegate that returns true, the method returns
        /// true.
        /// </summary>
        public bool ondrop()
        {
            return ((this.m_ondropDelegate != null) && this.m_ondropDelegate());
        }

        public bool onbeforecut()
        {
            // The left operand decides whether the right one runs at all, which is what keeps the
            // delegate call behind the null check.
            return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate());
        }

        /// <summary>
        /// Nothing here catches exceptions, so anything the delegate throws propagates straight out
        /// to whoever called oncut.
        /// </summary>
        public bool oncut()
        {
            return ((this.m_oncutDelegate != null) && this.m_oncutDelegate());
        }

        public bool onbeforecopy()
        {
            // Only the delegate's return value matters once it is set: a delegate returning false
            // gives false, one returning true gives true.
            return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate());
        }

        public bool oncopy()
        {
            return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate());
        }

        /// <summary>
        /// A delegate that returns false and a missing delegate both give false, so the return
        /// value alone cannot tell a caller which case occurred.
        /// </summary>
        public bool onbeforepaste()
        {
            return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate());
        }

        public bool onpaste()
        {
            return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate());
        }

        /// <summary>
        /// Reassigning m_oncontextmenuDelegate changes what this method does from the next call
        /// onward, since the field is read fresh on each call.
        /// </summary>
        public bool oncontextmenu()
        {
            return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate());
        }

        /// <summary>
        /// Void handlers return nothing, so the delegate's side effects are the only observable
        /// result of the call.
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

        public void oncellchange()
        {
            if (this.m_oncellchangeDelegate != null)
            {
                this.m_oncellchangeDelegate();
            }
        }

        /// <summary>
        /// With no delegate stored, the call has no effect at all: no state here is touched.
        /// </summary>
        public void onreadystatechange()
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate();
            }
        }

        public void onbeforeeditfocus()
        {
            if (this.m_onbeforeeditfocusDelegate != null)
            {
                this.m_onbeforeeditfocusDelegate();
            }
        }

        public void onlayoutcomplete()
        {
            if (this.m_onlayoutcompleteDelegate != null)
            {
                this.m_onlayoutcompleteDelegate();
            }
        }

        public void onpage()
        {
            if (this.m_onpageDelegate != null)
            {
                this.m_onpageDelegate();
            }
        }

        /// <summary>
        /// The before-deactivate handler returns bool while the later ondeactivate handler is void;
        /// only the bool form passes a delegate result back.
        /// </summary>
        public bool onbeforedeactivate()
        {
            return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate());
        }

        public bool onbeforeactivate()
        {
            return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate());
        }

        public void onmove()
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate();
            }
        }

        /// <summary>
        /// Same short-circuit shape: false when the field is null, otherwise the delegate's answer
        /// unchanged.
        /// </summary>
        public bool oncontrolselect()
        {
            return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate());
        }

        public bool onmovestart()
        {
            return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate());
        }

        public void onmoveend()
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate();
            }
        }

        public bool onresizestart()
        {
            return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate());
        }

        public void onresizeend()
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate();
            }
        }

        /// <summary>
        /// onmouseenter and onmouseleave are both void, so neither can report anything back through
        /// its return value.
        /// </summary>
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

        /// <summary>
        /// Unlike the other mouse handlers here, onmousewheel is bool and returns the delegate's
        /// result, or false when none is set.
        /// </summary>
        public bool onmousewheel()
        {
            return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate());
        }

        public void onactivate()
        {
            if (this.m_onactivateDelegate != null)
            {
                this.m_onactivateDelegate();
            }
        }

        public void ondeactivate()
        {
            if (this.m_ondeactivateDelegate != null)
            {
                this.m_ondeactivateDelegate();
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
        /// Example: with m_onhelpDelegate set to a method that returns true, onhelp returns true;
        /// after the field is set back to null, onhelp returns false.
        /// </summary>
        public bool onhelp()
        {
            return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate());
        }

        /// <summary>
        /// onclick returns a bool, but the mouse button handlers onmousedown and onmouseup below
        /// are void.
        /// </summary>
        public bool onclick()
        {
            return ((this.m_onclickDelegate != null) && this.m_onclickDelegate());
        }

        public bool ondblclick()
        {
            return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate());
        }

        public bool onkeypress()
        {
            return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate());
        }

        /// <summary>
        /// onkeypress above returns a bool, while onkeydown and onkeyup are void and only run their
        /// delegate.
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

        public void onmousemove()
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate();
            }
        }

        /// <summary>
        /// Each mouse handler reads only its own field, so assigning one delegate does not affect
        /// how the others respond.
        /// </summary>
        public void onmousedown()
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate();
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
        /// With no delegate assigned this returns false; any assigned delegate's result is returned
        /// as is.
        /// </summary>
        public bool onselectstart()
        {
            return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate());
        }

        public void onfilterchange()
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate();
            }
        }

        public bool ondragstart()
        {
            return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate());
        }

        /// <summary>
        /// onbeforeupdate returns the delegate's bool, and the matching onafterupdate below is
        /// void, so only the before step returns a value.
        /// </summary>
        public bool onbeforeupdate()
        {
            return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate());
        }

        public void onafterupdate()
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate();
            }
        }

        /// <summary>
        /// onerrorupdate follows the bool pattern too: false for a null field, else the delegate's
        /// result.
        /// </summary>
        public bool onerrorupdate()
        {
            return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate());
        }

        /// <summary>
        /// onrowexit is bool but onrowenter is void; only the exit handler can pass a delegate
        /// result back.
        /// </summary>
        public bool onrowexit()
        {
            return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate());
        }

        public void onrowenter()
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate();
            }
        }

        public void ondatasetchanged()
        {
            if (this.m_ondatasetchangedDelegate != null)
            {
                this.m_ondatasetchangedDelegate();
            }
        }

        public void ondataavailable()
        {
            if (this.m_ondataavailableDelegate != null)
            {
                this.m_ondataavailableDelegate();
            }
        }

        public void ondatasetcomplete()
        {
            if (this.m_ondatasetcompleteDelegate != null)
            {
                this.m_ondatasetcompleteDelegate();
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
        /// Invokes the delegate with no arguments, because the interface method takes none; any
        /// details must come from elsewhere.
        /// </summary>
        public void onpropertychange()
        {
            if (this.m_onpropertychangeDelegate != null)
            {
                this.m_onpropertychangeDelegate();
            }
        }

        public void onscroll()
        {
            if (this.m_onscrollDelegate != null)
            {
                this.m_onscrollDelegate();
            }
        }

        public void onfocus()
        {
            if (this.m_onfocusDelegate != null)
            {
                this.m_onfocusDelegate();
            }
        }

        public void onblur()
        {
            if (this.m_onblurDelegate != null)
            {
                this.m_onblurDelegate();
            }
        }

        public void onresize()
        {
            if (this.m_onresizeDelegate != null)
            {
                this.m_onresizeDelegate();
            }
        }

        /// <summary>
        /// ondrag, ondragenter and ondragover are bool, while ondragend and ondragleave (near the
        /// top) are void.
        /// </summary>
        public bool ondrag()
        {
            return ((this.m_ondragDelegate != null) && this.m_ondragDelegate());
        }

        public void ondragend()
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate();
            }
        }

        public bool ondragenter()
        {
            return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate());
        }

        public bool ondragover()
        {
            return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate());
        }

        /// <summary>
        /// internal limits construction to code in the same assembly; the body fixes the starting
        /// state that every handler method relies on.
        /// </summary>
        internal HTMLLabelEvents_SinkHelper()
        {
            // The cookie starts at zero; the handler methods in this class do not read it.
            this.m_dwCookie = 0;
            // Every delegate field is set to null explicitly, the same value a reference-type
            // field would default to, so each event starts unhandled.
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
            // After this last assignment every void handler is a no-op and every bool handler
            // returns false until a delegate is stored.
            this.m_ondragoverDelegate = null;
        }
    }
}
