/*
 * Forwards events from a COM event source to delegates held on the instance, one delegate field
 * per event method. Each method reads its own field: if the field is null the call does nothing
 * or, for the methods returning bool, yields false; otherwise it invokes the delegate with no
 * arguments. The bool result is what the caller gets back, so for those events an unset handler
 * always reports false. The internal constructor starts the cookie at zero and sets each delegate
 * field to null, so a new instance ignores every event until delegates are assigned.
 */
namespace PelteRio.TLB.HTML
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLMapEvents_SinkHelper
    {
        /// <summary>
        /// Shows the void-event pattern used by about half the methods: nothing is returned to the
        /// caller, so the only effect is running the assigned delegate, if any.
        /// </summary>
        public void ondragleave()
        {
            // The null test makes an event with no assigned handler a silent no-op; invoking a
            // null delegate would throw NullReferenceException back into the caller instead.
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// Shows the bool-event pattern: &amp;&amp; short-circuits, so with no delegate the call
        /// returns false without invoking anything. With a delegate that returns true, ondrop
        /// returns true; if it returns false, ondrop returns false.
        /// </summary>
        public bool ondrop() {
            return ((this.m_ondropDelegate != null) && this.m_ondropDelegate());
        }

        /// <summary>
        /// onbeforecut and oncut read separate fields, so assigning a delegate for one leaves the
        /// other returning false until it gets its own.
        /// </summary>
        public bool onbeforecut() {
            return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate());
        }

        public bool oncut() {
            return ((this.m_oncutDelegate != null) && this.m_oncutDelegate());
        }

        /// <summary>
        /// Same short-circuit rule: an unset m_onbeforecopyDelegate yields false, never an
        /// exception.
        /// </summary>
        public bool onbeforecopy() {
            return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate());
        }

        public bool oncopy() {
            return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate());
        }

        public bool onbeforepaste() {
            return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate());
        }

        public bool onpaste() {
            return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate());
        }

        /// <summary>
        /// An unassigned context-menu delegate makes this return false; the caller can't tell that
        /// apart from a delegate that ran and returned false.
        /// </summary>
        public bool oncontextmenu() {
            return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate());
        }

        /// <summary>
        /// Row deletion and insertion events return nothing, so a delegate here can only react and
        /// can't pass a value back to the caller.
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
        /// Runs the ready-state delegate only when one is set; no state value is passed, since the
        /// method takes no parameters.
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
        /// The before-deactivate and before-activate events are bool methods, so whatever their
        /// delegates return is handed back to the caller, and false is handed back when no delegate
        /// is set.
        /// </summary>
        public bool onbeforedeactivate() {
            return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate());
        }

        public bool onbeforeactivate() {
            return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate());
        }

        /// <summary>
        /// onmove is void while onmovestart below returns bool; the move events don't share one
        /// shape, so check each method's signature before wiring a delegate.
        /// </summary>
        public void onmove()
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate();
            }
        }

        /// <summary>
        /// Control selection follows the bool pattern: null delegate gives false, otherwise the
        /// delegate's own result.
        /// </summary>
        public bool oncontrolselect() {
            return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate());
        }

        public bool onmovestart() {
            return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate());
        }

        public void onmoveend()
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate();
            }
        }
        /// <summary>
        /// onresizestart returns a bool and onresizeend returns nothing, mirroring the split
        /// between onmovestart and onmoveend.
        /// </summary>
        public bool onresizestart() { 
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
        /// Mouse enter and leave are void forwards; each checks only its own field.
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
        /// The wheel event's result comes straight from its delegate; with no delegate assigned the
        /// method returns false.
        /// </summary>
        public bool onmousewheel() {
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

        /// <summary>
        /// Focus-in and focus-out are separate from onfocus and onblur further down; each of the
        /// four reads a different field.
        /// </summary>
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

        public bool onhelp() {
            return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate());
        }

        /// <summary>
        /// Trace: with m_onclickDelegate null, the &amp;&amp; stops at the first operand and
        /// onclick returns false; with a delegate returning true, it returns true.
        /// </summary>
        public bool onclick() {
            return ((this.m_onclickDelegate != null) && this.m_onclickDelegate());
        }

        public bool ondblclick() {
            return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate());
        }

        /// <summary>
        /// onkeypress returns bool, but onkeydown and onkeyup below are void, so only a key-press
        /// delegate can hand a result back to the caller.
        /// </summary>
        public bool onkeypress() {
            return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate());
        }

        /// <summary>
        /// Key-down forwards with no arguments, so the delegate gets no key data through this call.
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

        /// <summary>
        /// Mouse over, move, down and up all use the void pattern and differ only in which field
        /// they read.
        /// </summary>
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
        /// Select-start returns the delegate's result, or false when no delegate is assigned.
        /// </summary>
        public bool onselectstart() {
            return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate());
        }

        public void onfilterchange()
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate();
            }
        }

        public bool ondragstart() {
            return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate());
        }

        /// <summary>
        /// onbeforeupdate returns bool while onafterupdate is void; only the before-update delegate
        /// can send a result back.
        /// </summary>
        public bool onbeforeupdate() {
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
        /// The error-update and row-exit events are bool methods; a missing delegate makes each
        /// return false.
        /// </summary>
        public bool onerrorupdate() {
            return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate());
        }

        public bool onrowexit() {
            return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate());
        }

        public void onrowenter()
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate();
            }
        }

        /// <summary>
        /// The dataset changed, data available and dataset complete events are void forwards with
        /// no arguments.
        /// </summary>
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
        /// Property-change notifications carry no property name here; the delegate is called
        /// without arguments.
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
        /// ondrag returns the delegate's result while ondragend is void, so only the former reports
        /// back.
        /// </summary>
        public bool ondrag() {
            return ((this.m_ondragDelegate != null) && this.m_ondragDelegate());
        }

        public void ondragend()
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate();
            }
        }

        /// <summary>
        /// ondragenter and ondragover, like ondrop, return false whenever their delegate field is
        /// null.
        /// </summary>
        public bool ondragenter() {
            return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate());
        }

        public bool ondragover() {
            return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate());
        }


        /// <summary>
        /// Internal, so only code in the same assembly can create an instance.
        /// </summary>
        internal HTMLMapEvents_SinkHelper()
        {
            // The cookie starts at zero; nothing in these methods reads it.
            this.m_dwCookie = 0;
            // Each delegate field is set to null, so every void handler starts as a no-op and
            // every bool handler starts by returning false.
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
            // After this last assignment every delegate field any handler reads is null, matching
            // the order the handler methods are declared in.
            this.m_ondragoverDelegate = null;
        }

    }
}
