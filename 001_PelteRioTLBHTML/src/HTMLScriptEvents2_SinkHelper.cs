/*
 * Routes each named HTML event notification to an optional handler delegate held in a private
 * field of HTMLScriptEvents2_SinkHelper. Every public method takes the IHTMLEventObj it is given,
 * checks its own field for null and, if a handler is present, passes the object straight to it.
 * Methods declared to return bool hand back the handler's result, or false when no handler is set,
 * while void methods do nothing in that case. The internal constructor starts every handler field
 * at null and the int field at zero, so a fresh instance ignores every event until a field is
 * given a handler. The methods share no state beyond their own fields and need no particular call
 * order.
 */
namespace PelteRio.TLB.HTML {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FHidden marks the type as hidden in a type library. ClassInterfaceType.None stops COM
    /// interop from generating a class interface, so COM callers get no automatically produced
    /// interface exposing these public methods.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class HTMLScriptEvents2_SinkHelper {
        
        /// <summary>
        /// Starts at zero from the constructor; the event methods below neither read nor write it.
        /// </summary>
        private int m_dwCookie;
        
        /// <summary>
        /// Each field from here on holds the handler for the method with the matching name. A null
        /// field means that event is silently dropped. Because the fields are delegates, one field
        /// can carry a multicast chain of several handlers, all invoked in order by a single call.
        /// </summary>
        private HTMLScriptEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
        
        /// <summary>
        /// This delegate type returns bool, unlike the one above, and ondrop passes that value
        /// back. Throughout the class, the return type of each method follows the return type of
        /// its delegate type.
        /// </summary>
        private HTMLScriptEvents2_ondropEventHandler m_ondropDelegate;
        
        private HTMLScriptEvents2_onbeforecutEventHandler m_onbeforecutDelegate;
        
        private HTMLScriptEvents2_oncutEventHandler m_oncutDelegate;
        
        private HTMLScriptEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;
        
        private HTMLScriptEvents2_oncopyEventHandler m_oncopyDelegate;
        
        private HTMLScriptEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
        
        private HTMLScriptEvents2_onpasteEventHandler m_onpasteDelegate;
        
        private HTMLScriptEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
        
        private HTMLScriptEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        
        private HTMLScriptEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        
        private HTMLScriptEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
        
        private HTMLScriptEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        
        private HTMLScriptEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        
        private HTMLScriptEvents2_onpageEventHandler m_onpageDelegate;
        
        private HTMLScriptEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
        
        private HTMLScriptEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
        
        private HTMLScriptEvents2_onactivateEventHandler m_onactivateDelegate;
        
        private HTMLScriptEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
        
        private HTMLScriptEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        
        private HTMLScriptEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        
        private HTMLScriptEvents2_onfocusinEventHandler m_onfocusinDelegate;
        
        private HTMLScriptEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
        
        private HTMLScriptEvents2_onmoveEventHandler m_onmoveDelegate;
        
        private HTMLScriptEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
        
        private HTMLScriptEvents2_onmovestartEventHandler m_onmovestartDelegate;
        
        private HTMLScriptEvents2_onmoveendEventHandler m_onmoveendDelegate;
        
        private HTMLScriptEvents2_onresizestartEventHandler m_onresizestartDelegate;
        
        private HTMLScriptEvents2_onresizeendEventHandler m_onresizeendDelegate;
        
        private HTMLScriptEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
        
        private HTMLScriptEvents2_onerrorEventHandler m_onerrorDelegate;
        
        private HTMLScriptEvents2_onhelpEventHandler m_onhelpDelegate;
        
        private HTMLScriptEvents2_onclickEventHandler m_onclickDelegate;
        
        private HTMLScriptEvents2_ondblclickEventHandler m_ondblclickDelegate;
        
        private HTMLScriptEvents2_onkeypressEventHandler m_onkeypressDelegate;
        
        private HTMLScriptEvents2_onkeydownEventHandler m_onkeydownDelegate;
        
        private HTMLScriptEvents2_onkeyupEventHandler m_onkeyupDelegate;
        
        private HTMLScriptEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
        
        private HTMLScriptEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
        
        private HTMLScriptEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
        
        private HTMLScriptEvents2_onmousedownEventHandler m_onmousedownDelegate;
        
        private HTMLScriptEvents2_onmouseupEventHandler m_onmouseupDelegate;
        
        private HTMLScriptEvents2_onselectstartEventHandler m_onselectstartDelegate;
        
        private HTMLScriptEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
        
        private HTMLScriptEvents2_ondragstartEventHandler m_ondragstartDelegate;
        
        private HTMLScriptEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        
        private HTMLScriptEvents2_onafterupdateEventHandler m_onafterupdateDelegate;
        
        private HTMLScriptEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
        
        private HTMLScriptEvents2_onrowexitEventHandler m_onrowexitDelegate;
        
        private HTMLScriptEvents2_onrowenterEventHandler m_onrowenterDelegate;
        
        private HTMLScriptEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        
        private HTMLScriptEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
        
        private HTMLScriptEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        
        private HTMLScriptEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
        
        private HTMLScriptEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
        
        private HTMLScriptEvents2_onscrollEventHandler m_onscrollDelegate;
        
        private HTMLScriptEvents2_onfocusEventHandler m_onfocusDelegate;
        
        private HTMLScriptEvents2_onblurEventHandler m_onblurDelegate;
        
        private HTMLScriptEvents2_onresizeEventHandler m_onresizeDelegate;
        
        private HTMLScriptEvents2_ondragEventHandler m_ondragDelegate;
        
        private HTMLScriptEvents2_ondragendEventHandler m_ondragendDelegate;
        
        private HTMLScriptEvents2_ondragenterEventHandler m_ondragenterDelegate;
        
        private HTMLScriptEvents2_ondragoverEventHandler m_ondragoverDelegate;
        
        /// <summary>
        /// Hands the event object to the handler unchanged. With a null field the method returns at
        /// once with no effect. Any exception the handler throws passes out of this method
        /// uncaught.
        /// </summary>
        public void ondragleave(IHTMLEventObj a) {
            if ((this.m_ondragleaveDelegate != null)) {
                this.m_ondragleaveDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Returns the handler's bool result. For example, with no handler set the result is false,
        /// and with a handler that returns true the result is true.
        /// </summary>
        public bool ondrop(IHTMLEventObj a) {
            if ((this.m_ondropDelegate != null)) {
                return this.m_ondropDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Uses the same shape as ondrop: the handler decides the result, and false is returned
        /// only when the field is null.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a) {
            if ((this.m_onbeforecutDelegate != null)) {
                return this.m_onbeforecutDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// With a multicast chain in the field, every handler runs, but C# returns the value of the
        /// last handler invoked. For example, if handler A returns true and handler B, added after
        /// it, returns false, oncut returns false.
        /// </summary>
        public bool oncut(IHTMLEventObj a) {
            if ((this.m_oncutDelegate != null)) {
                return this.m_oncutDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public bool onbeforecopy(IHTMLEventObj a) {
            if ((this.m_onbeforecopyDelegate != null)) {
                return this.m_onbeforecopyDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The argument itself is never checked, so a null event object reaches the handler as
        /// null. Any check on it belongs in the handler.
        /// </summary>
        public bool oncopy(IHTMLEventObj a) {
            if ((this.m_oncopyDelegate != null)) {
                return this.m_oncopyDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public bool onbeforepaste(IHTMLEventObj a) {
            if ((this.m_onbeforepasteDelegate != null)) {
                return this.m_onbeforepasteDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// This method reads nothing but its own field, so a handler set for onbeforepaste has no
        /// effect on what onpaste returns.
        /// </summary>
        public bool onpaste(IHTMLEventObj a) {
            if ((this.m_onpasteDelegate != null)) {
                return this.m_onpasteDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The result is false both when no handler is set and when the handler returns false. The
        /// return value alone cannot tell the caller which of these happened.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj a) {
            if ((this.m_oncontextmenuDelegate != null)) {
                return this.m_oncontextmenuDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// This is a void event, so there is no result to pass back. The method only invokes the
        /// handler when one is present.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a) {
            if ((this.m_onrowsdeleteDelegate != null)) {
                this.m_onrowsdeleteDelegate(a);
                return;
            }
        }
        
        public void onrowsinserted(IHTMLEventObj a) {
            if ((this.m_onrowsinsertedDelegate != null)) {
                this.m_onrowsinsertedDelegate(a);
                return;
            }
        }
        
        public void oncellchange(IHTMLEventObj a) {
            if ((this.m_oncellchangeDelegate != null)) {
                this.m_oncellchangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The event object is passed by reference to the same instance the caller holds. The
        /// method does no copying and no marshalling of its own.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj a) {
            if ((this.m_onreadystatechangeDelegate != null)) {
                this.m_onreadystatechangeDelegate(a);
                return;
            }
        }
        
        public void onlayoutcomplete(IHTMLEventObj a) {
            if ((this.m_onlayoutcompleteDelegate != null)) {
                this.m_onlayoutcompleteDelegate(a);
                return;
            }
        }
        
        public void onpage(IHTMLEventObj a) {
            if ((this.m_onpageDelegate != null)) {
                this.m_onpageDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Each event is kept by three pieces in this class: a field, a forwarding method like this
        /// one, and a null assignment in the constructor. Changing one event's delegate type means
        /// changing its field and its method together.
        /// </summary>
        public void onmouseenter(IHTMLEventObj a) {
            if ((this.m_onmouseenterDelegate != null)) {
                this.m_onmouseenterDelegate(a);
                return;
            }
        }
        
        public void onmouseleave(IHTMLEventObj a) {
            if ((this.m_onmouseleaveDelegate != null)) {
                this.m_onmouseleaveDelegate(a);
                return;
            }
        }
        
        public void onactivate(IHTMLEventObj a) {
            if ((this.m_onactivateDelegate != null)) {
                this.m_onactivateDelegate(a);
                return;
            }
        }
        
        public void ondeactivate(IHTMLEventObj a) {
            if ((this.m_ondeactivateDelegate != null)) {
                this.m_ondeactivateDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// This method returns bool even though the ondeactivate method above is void. The
        /// difference comes only from the delegate types, so a handler's answer reaches the caller
        /// only through the bool methods.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a) {
            if ((this.m_onbeforedeactivateDelegate != null)) {
                return this.m_onbeforedeactivateDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public bool onbeforeactivate(IHTMLEventObj a) {
            if ((this.m_onbeforeactivateDelegate != null)) {
                return this.m_onbeforeactivateDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// No method calls another method of this class. Handlers for different events never see
        /// each other through this type.
        /// </summary>
        public void onfocusin(IHTMLEventObj a) {
            if ((this.m_onfocusinDelegate != null)) {
                this.m_onfocusinDelegate(a);
                return;
            }
        }
        
        public void onfocusout(IHTMLEventObj a) {
            if ((this.m_onfocusoutDelegate != null)) {
                this.m_onfocusoutDelegate(a);
                return;
            }
        }
        
        public void onmove(IHTMLEventObj a) {
            if ((this.m_onmoveDelegate != null)) {
                this.m_onmoveDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// For example, with no handler set the result is false. With a handler that returns true
        /// for the given event object, the result is true.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a) {
            if ((this.m_oncontrolselectDelegate != null)) {
                return this.m_oncontrolselectDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public bool onmovestart(IHTMLEventObj a) {
            if ((this.m_onmovestartDelegate != null)) {
                return this.m_onmovestartDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public void onmoveend(IHTMLEventObj a) {
            if ((this.m_onmoveendDelegate != null)) {
                this.m_onmoveendDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The return type here is bool, while onresizeend below is void. A handler's answer can be
        /// passed back for the start of a resize but not for its end.
        /// </summary>
        public bool onresizestart(IHTMLEventObj a) {
            if ((this.m_onresizestartDelegate != null)) {
                return this.m_onresizestartDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public void onresizeend(IHTMLEventObj a) {
            if ((this.m_onresizeendDelegate != null)) {
                this.m_onresizeendDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// A handler exception is not caught here. It replaces the bool result, and the caller
        /// receives the exception instead of false.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a) {
            if ((this.m_onmousewheelDelegate != null)) {
                return this.m_onmousewheelDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Although this event reports an error, the method is void. Nothing the handler computes
        /// is returned, and with no handler the call has no effect at all.
        /// </summary>
        public void onerror(IHTMLEventObj a) {
            if ((this.m_onerrorDelegate != null)) {
                this.m_onerrorDelegate(a);
                return;
            }
        }
        
        public bool onhelp(IHTMLEventObj a) {
            if ((this.m_onhelpDelegate != null)) {
                return this.m_onhelpDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Example with a multicast chain in m_onclickDelegate: handlers returning true, then true,
        /// then false make onclick return false. Reordering the handlers changes the result.
        /// </summary>
        public bool onclick(IHTMLEventObj a) {
            if ((this.m_onclickDelegate != null)) {
                return this.m_onclickDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public bool ondblclick(IHTMLEventObj a) {
            if ((this.m_ondblclickDelegate != null)) {
                return this.m_ondblclickDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// onkeypress returns the handler's bool, while onkeydown and onkeyup below are void. Only
        /// this key method passes a handler's answer back.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a) {
            if ((this.m_onkeypressDelegate != null)) {
                return this.m_onkeypressDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Returns normally whether or not a handler ran. The caller cannot learn from this method
        /// whether the event was handled.
        /// </summary>
        public void onkeydown(IHTMLEventObj a) {
            if ((this.m_onkeydownDelegate != null)) {
                this.m_onkeydownDelegate(a);
                return;
            }
        }
        
        public void onkeyup(IHTMLEventObj a) {
            if ((this.m_onkeyupDelegate != null)) {
                this.m_onkeyupDelegate(a);
                return;
            }
        }
        
        public void onmouseout(IHTMLEventObj a) {
            if ((this.m_onmouseoutDelegate != null)) {
                this.m_onmouseoutDelegate(a);
                return;
            }
        }
        
        public void onmouseover(IHTMLEventObj a) {
            if ((this.m_onmouseoverDelegate != null)) {
                this.m_onmouseoverDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Each call does one null test and at most one delegate invocation. The method adds no
        /// work of its own around the handler.
        /// </summary>
        public void onmousemove(IHTMLEventObj a) {
            if ((this.m_onmousemoveDelegate != null)) {
                this.m_onmousemoveDelegate(a);
                return;
            }
        }
        
        public void onmousedown(IHTMLEventObj a) {
            if ((this.m_onmousedownDelegate != null)) {
                this.m_onmousedownDelegate(a);
                return;
            }
        }
        
        public void onmouseup(IHTMLEventObj a) {
            if ((this.m_onmouseupDelegate != null)) {
                this.m_onmouseupDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Returns false when no handler is set. A caller that reads the result therefore gets
        /// false by default for this event.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a) {
            if ((this.m_onselectstartDelegate != null)) {
                return this.m_onselectstartDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public void onfilterchange(IHTMLEventObj a) {
            if ((this.m_onfilterchangeDelegate != null)) {
                this.m_onfilterchangeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The delegate type for this field returns bool, so a handler's result is passed back to
        /// the caller unchanged.
        /// </summary>
        public bool ondragstart(IHTMLEventObj a) {
            if ((this.m_ondragstartDelegate != null)) {
                return this.m_ondragstartDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public bool onbeforeupdate(IHTMLEventObj a) {
            if ((this.m_onbeforeupdateDelegate != null)) {
                return this.m_onbeforeupdateDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public void onafterupdate(IHTMLEventObj a) {
            if ((this.m_onafterupdateDelegate != null)) {
                this.m_onafterupdateDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// A bool method in the update group, between the void onafterupdate and the bool
        /// onrowexit. Each one follows its own delegate type, not the pattern of its neighbours.
        /// </summary>
        public bool onerrorupdate(IHTMLEventObj a) {
            if ((this.m_onerrorupdateDelegate != null)) {
                return this.m_onerrorupdateDelegate(a);
            }
            else {
                return false;
            }
        }
        
        public bool onrowexit(IHTMLEventObj a) {
            if ((this.m_onrowexitDelegate != null)) {
                return this.m_onrowexitDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// onrowenter is void, while onrowexit above returns bool. Only the exit side can pass a
        /// handler's answer back.
        /// </summary>
        public void onrowenter(IHTMLEventObj a) {
            if ((this.m_onrowenterDelegate != null)) {
                this.m_onrowenterDelegate(a);
                return;
            }
        }
        
        public void ondatasetchanged(IHTMLEventObj a) {
            if ((this.m_ondatasetchangedDelegate != null)) {
                this.m_ondatasetchangedDelegate(a);
                return;
            }
        }
        
        public void ondataavailable(IHTMLEventObj a) {
            if ((this.m_ondataavailableDelegate != null)) {
                this.m_ondataavailableDelegate(a);
                return;
            }
        }
        
        public void ondatasetcomplete(IHTMLEventObj a) {
            if ((this.m_ondatasetcompleteDelegate != null)) {
                this.m_ondatasetcompleteDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// A null field makes this method do nothing. Setting the field to null again turns the
        /// event off.
        /// </summary>
        public void onlosecapture(IHTMLEventObj a) {
            if ((this.m_onlosecaptureDelegate != null)) {
                this.m_onlosecaptureDelegate(a);
                return;
            }
        }
        
        public void onpropertychange(IHTMLEventObj a) {
            if ((this.m_onpropertychangeDelegate != null)) {
                this.m_onpropertychangeDelegate(a);
                return;
            }
        }
        
        public void onscroll(IHTMLEventObj a) {
            if ((this.m_onscrollDelegate != null)) {
                this.m_onscrollDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// onfocus and onblur are both void. Neither one passes back a result, whatever the handler
        /// does.
        /// </summary>
        public void onfocus(IHTMLEventObj a) {
            if ((this.m_onfocusDelegate != null)) {
                this.m_onfocusDelegate(a);
                return;
            }
        }
        
        public void onblur(IHTMLEventObj a) {
            if ((this.m_onblurDelegate != null)) {
                this.m_onblurDelegate(a);
                return;
            }
        }
        
        public void onresize(IHTMLEventObj a) {
            if ((this.m_onresizeDelegate != null)) {
                this.m_onresizeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Unlike ondragend below, this method returns the handler's bool. It yields false when
        /// m_ondragDelegate is null.
        /// </summary>
        public bool ondrag(IHTMLEventObj a) {
            if ((this.m_ondragDelegate != null)) {
                return this.m_ondragDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The method returns the same way whether or not a handler ran, because the return
        /// statement inside the branch only ends a void method early.
        /// </summary>
        public void ondragend(IHTMLEventObj a) {
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate(a);
                return;
            }
        }
        
        public bool ondragenter(IHTMLEventObj a) {
            if ((this.m_ondragenterDelegate != null)) {
                return this.m_ondragenterDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// With no handler the result is false. With a multicast chain, only the value from the
        /// last handler invoked is returned.
        /// </summary>
        public bool ondragover(IHTMLEventObj a) {
            if ((this.m_ondragoverDelegate != null)) {
                return this.m_ondragoverDelegate(a);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Internal, so only code in the same assembly can create an instance. The values it
        /// assigns match the runtime defaults for these fields, zero and null, so after
        /// construction every event is ignored.
        /// </summary>
        internal HTMLScriptEvents2_SinkHelper() {
            this.m_dwCookie = 0;
            // These assignments can run in any order, because each one writes a separate field and
            // none reads another. A new handler field needs its own line here to keep the set
            // complete.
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
            this.m_onerrorDelegate = null;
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
    }
}
