/*
 * Forwards parameterless event callbacks to optional delegates stored in fields of the sealed
 * partial class HTMLScriptEvents_SinkHelper. When a method such as onclick or onscroll is called,
 * it reads its matching m_...Delegate field and, if the field is set, invokes that delegate with
 * no arguments. Methods returning void do nothing when their field is null. Methods returning bool
 * report false when their field is null and otherwise pass on the delegate's result.
 * ClassInterfaceType.None stops a class interface from being generated for COM, and FHidden marks
 * the type as hidden in a type library.
 */
namespace PelteRio.TLB.HTML {
    #pragma warning disable 1591

    #region Event Sink
    #region Event Binding Class
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLScriptEvents_SinkHelper 
    {
        /// <summary>
        /// When m_ondragleaveDelegate is null the call does nothing; otherwise the delegate runs
        /// once and any exception it throws reaches the caller. Every void method in the class uses
        /// this same check-then-invoke shape.
        /// </summary>
        public void ondragleave() { if(m_ondragleaveDelegate != null) { m_ondragleaveDelegate(); return; } }
        /// <summary>
        /// Because &amp;&amp; short-circuits, a null m_ondropDelegate is never invoked and the
        /// method returns false; a delegate returning true makes it return true. If several
        /// handlers are combined into one delegate, only the last handler's return value comes
        /// back. Every bool method in the class follows this shape.
        /// </summary>
        public bool ondrop() { return m_ondropDelegate != null && m_ondropDelegate(); }
        /// <summary>
        /// Each before-step and its matching action (cut, copy, paste) has its own method and
        /// field, so a delegate set for onbeforecut is not consulted by oncut, and the reverse.
        /// </summary>
        public bool onbeforecut() { return m_onbeforecutDelegate != null && m_onbeforecutDelegate(); }
        public bool oncut() { return m_oncutDelegate != null && m_oncutDelegate(); }
        public bool onbeforecopy() { return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate(); }
        public bool oncopy() { return m_oncopyDelegate != null && m_oncopyDelegate(); }
        public bool onbeforepaste() { return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate(); }
        public bool onpaste() { return m_onpasteDelegate != null && m_onpasteDelegate(); }
        public bool oncontextmenu() { return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate(); }
        /// <summary>
        /// Row and cell notifications return void, so nothing a handler computes reaches the
        /// caller.
        /// </summary>
        public void onrowsdelete() { if(m_onrowsdeleteDelegate != null) { m_onrowsdeleteDelegate(); return; } }
        public void onrowsinserted() { if(m_onrowsinsertedDelegate != null) { m_onrowsinsertedDelegate(); return; } }
        public void oncellchange() { if(m_oncellchangeDelegate != null) { m_oncellchangeDelegate(); return; } }
        public void onreadystatechange() { if(m_onreadystatechangeDelegate != null) { m_onreadystatechangeDelegate(); return; } }
        public void onbeforeeditfocus() { if(m_onbeforeeditfocusDelegate != null) { m_onbeforeeditfocusDelegate(); return; } }
        public void onlayoutcomplete() { if(m_onlayoutcompleteDelegate != null) { m_onlayoutcompleteDelegate(); return; } }
        public void onpage() { if(m_onpageDelegate != null) { m_onpageDelegate(); return; } }
        /// <summary>
        /// onbeforedeactivate and onbeforeactivate return a bool, while ondeactivate and onactivate
        /// further down return void, so only the before-steps can hand a result back.
        /// </summary>
        public bool onbeforedeactivate() { return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate(); }
        public bool onbeforeactivate() { return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate(); }
        /// <summary>
        /// onmove and onmoveend are void. The onmovestart and onresizestart methods between them
        /// return their delegate's bool, or false when their field is unset.
        /// </summary>
        public void onmove() { if(m_onmoveDelegate != null) { m_onmoveDelegate(); return; } }
        public bool oncontrolselect() { return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate(); }
        public bool onmovestart() { return m_onmovestartDelegate != null && m_onmovestartDelegate(); }
        public void onmoveend() { if(m_onmoveendDelegate != null) { m_onmoveendDelegate(); return; } }
        public bool onresizestart() { return m_onresizestartDelegate != null && m_onresizestartDelegate(); }
        public void onresizeend() { if(m_onresizeendDelegate != null) { m_onresizeendDelegate(); return; } }
        public void onmouseenter() { if(m_onmouseenterDelegate != null) { m_onmouseenterDelegate(); return; } }
        public void onmouseleave() { if(m_onmouseleaveDelegate != null) { m_onmouseleaveDelegate(); return; } }
        /// <summary>
        /// onmousewheel is the only mouse-pointer method here that returns bool; onmouseenter,
        /// onmouseleave and the move, over, out, down and up methods below it are void.
        /// </summary>
        public bool onmousewheel() { return m_onmousewheelDelegate != null && m_onmousewheelDelegate(); }
        public void onactivate() { if(m_onactivateDelegate != null) { m_onactivateDelegate(); return; } }
        public void ondeactivate() { if(m_ondeactivateDelegate != null) { m_ondeactivateDelegate(); return; } }
        public void onfocusin() { if(m_onfocusinDelegate != null) { m_onfocusinDelegate(); return; } }
        public void onfocusout() { if(m_onfocusoutDelegate != null) { m_onfocusoutDelegate(); return; } }
        /// <summary>
        /// onerror is void, unlike onerrorupdate further down, which returns false when no delegate
        /// is set.
        /// </summary>
        public void onerror() { if(m_onerrorDelegate != null) { m_onerrorDelegate(); return; } }
        public bool onhelp() { return m_onhelpDelegate != null && m_onhelpDelegate(); }
        /// <summary>
        /// onclick, ondblclick and onkeypress return bool, while onkeydown and onkeyup below are
        /// void. For example, onclick with no delegate returns false, and with a delegate returning
        /// true it returns true.
        /// </summary>
        public bool onclick() { return m_onclickDelegate != null && m_onclickDelegate(); }
        public bool ondblclick() { return m_ondblclickDelegate != null && m_ondblclickDelegate(); }
        public bool onkeypress() { return m_onkeypressDelegate != null && m_onkeypressDelegate(); }
        public void onkeydown() { if(m_onkeydownDelegate != null) { m_onkeydownDelegate(); return; } }
        public void onkeyup() { if(m_onkeyupDelegate != null) { m_onkeyupDelegate(); return; } }
        public void onmouseout() { if(m_onmouseoutDelegate != null) { m_onmouseoutDelegate(); return; } }
        public void onmouseover() { if(m_onmouseoverDelegate != null) { m_onmouseoverDelegate(); return; } }
        public void onmousemove() { if(m_onmousemoveDelegate != null) { m_onmousemoveDelegate(); return; } }
        public void onmousedown() { if(m_onmousedownDelegate != null) { m_onmousedownDelegate(); return; } }
        public void onmouseup() { if(m_onmouseupDelegate != null) { m_onmouseupDelegate(); return; } }
        /// <summary>
        /// onselectstart returns its delegate's result, while onfilterchange just below returns
        /// nothing.
        /// </summary>
        public bool onselectstart() { return m_onselectstartDelegate != null && m_onselectstartDelegate(); }
        public void onfilterchange() { if(m_onfilterchangeDelegate != null) { m_onfilterchangeDelegate(); return; } }
        /// <summary>
        /// The drag methods are split by type: ondragstart, ondrag, ondragenter, ondragover and
        /// ondrop return bool, while ondragleave and ondragend are void.
        /// </summary>
        public bool ondragstart() { return m_ondragstartDelegate != null && m_ondragstartDelegate(); }
        /// <summary>
        /// onbeforeupdate, onerrorupdate and onrowexit return bool, while onafterupdate, onrowenter
        /// and the dataset notifications return void.
        /// </summary>
        public bool onbeforeupdate() { return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate(); }
        public void onafterupdate() { if(m_onafterupdateDelegate != null) { m_onafterupdateDelegate(); return; } }
        public bool onerrorupdate() { return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate(); }
        public bool onrowexit() { return m_onrowexitDelegate != null && m_onrowexitDelegate(); }
        public void onrowenter() { if(m_onrowenterDelegate != null) { m_onrowenterDelegate(); return; } }
        public void ondatasetchanged() { if(m_ondatasetchangedDelegate != null) { m_ondatasetchangedDelegate(); return; } }
        public void ondataavailable() { if(m_ondataavailableDelegate != null) { m_ondataavailableDelegate(); return; } }
        public void ondatasetcomplete() { if(m_ondatasetcompleteDelegate != null) { m_ondatasetcompleteDelegate(); return; } }
        public void onlosecapture() { if(m_onlosecaptureDelegate != null) { m_onlosecaptureDelegate(); return; } }
        /// <summary>
        /// onlosecapture, onpropertychange, onscroll, onfocus, onblur and onresize are all void, so
        /// they only run their delegate when it is set.
        /// </summary>
        public void onpropertychange() { if(m_onpropertychangeDelegate != null) { m_onpropertychangeDelegate(); return; } }
        public void onscroll() { if(m_onscrollDelegate != null) { m_onscrollDelegate(); return; } }
        public void onfocus() { if(m_onfocusDelegate != null) { m_onfocusDelegate(); return; } }
        public void onblur() { if(m_onblurDelegate != null) { m_onblurDelegate(); return; } }
        public void onresize() { if(m_onresizeDelegate != null) { m_onresizeDelegate(); return; } }
        /// <summary>
        /// ondrag, ondragenter and ondragover return false when no delegate is assigned, the same
        /// as ondrop and ondragstart.
        /// </summary>
        public bool ondrag() { return m_ondragDelegate != null && m_ondragDelegate(); }
        public void ondragend() { if(m_ondragendDelegate != null) { m_ondragendDelegate(); return; } }
        public bool ondragenter() { return m_ondragenterDelegate != null && m_ondragenterDelegate(); }
        public bool ondragover() { return m_ondragoverDelegate != null && m_ondragoverDelegate(); }
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create an instance. It
        /// assigns every field used by the methods above.
        /// </summary>
        internal HTMLScriptEvents_SinkHelper() {
            // m_dwCookie starts at zero here, and no method in this class reads or changes it.
            m_dwCookie=0;
            // Delegate fields already default to null, and these assignments spell out the
            // starting state. Until a field is set, its void method does nothing and its bool
            // method returns false.
            m_ondragleaveDelegate=null;
            m_ondropDelegate=null;
            m_onbeforecutDelegate=null;
            m_oncutDelegate=null;
            m_onbeforecopyDelegate=null;
            m_oncopyDelegate=null;
            m_onbeforepasteDelegate=null;
            m_onpasteDelegate=null;
            m_oncontextmenuDelegate=null;
            m_onrowsdeleteDelegate=null;
            m_onrowsinsertedDelegate=null;
            m_oncellchangeDelegate=null;
            m_onreadystatechangeDelegate=null;
            m_onbeforeeditfocusDelegate=null;
            m_onlayoutcompleteDelegate=null;
            m_onpageDelegate=null;
            m_onbeforedeactivateDelegate=null;
            m_onbeforeactivateDelegate=null;
            m_onmoveDelegate=null;
            m_oncontrolselectDelegate=null;
            m_onmovestartDelegate=null;
            m_onmoveendDelegate=null;
            m_onresizestartDelegate=null;
            m_onresizeendDelegate=null;
            m_onmouseenterDelegate=null;
            m_onmouseleaveDelegate=null;
            m_onmousewheelDelegate=null;
            m_onactivateDelegate=null;
            m_ondeactivateDelegate=null;
            m_onfocusinDelegate=null;
            m_onfocusoutDelegate=null;
            m_onerrorDelegate=null;
            m_onhelpDelegate=null;
            m_onclickDelegate=null;
            m_ondblclickDelegate=null;
            m_onkeypressDelegate=null;
            m_onkeydownDelegate=null;
            m_onkeyupDelegate=null;
            m_onmouseoutDelegate=null;
            m_onmouseoverDelegate=null;
            m_onmousemoveDelegate=null;
            m_onmousedownDelegate=null;
            m_onmouseupDelegate=null;
            m_onselectstartDelegate=null;
            m_onfilterchangeDelegate=null;
            m_ondragstartDelegate=null;
            m_onbeforeupdateDelegate=null;
            m_onafterupdateDelegate=null;
            m_onerrorupdateDelegate=null;
            m_onrowexitDelegate=null;
            m_onrowenterDelegate=null;
            m_ondatasetchangedDelegate=null;
            m_ondataavailableDelegate=null;
            m_ondatasetcompleteDelegate=null;
            m_onlosecaptureDelegate=null;
            m_onpropertychangeDelegate=null;
            m_onscrollDelegate=null;
            m_onfocusDelegate=null;
            m_onblurDelegate=null;
            m_onresizeDelegate=null;
            m_ondragDelegate=null;
            m_ondragendDelegate=null;
            m_ondragenterDelegate=null;
            // This list matches the methods above one for one. A new method needs its own delegate
            // field cleared here so that a fresh instance starts with no handlers.
            m_ondragoverDelegate=null;
        }
    }
	#endregion Event Binding Class
#endregion Event Sink

    #pragma warning restore 1591
}
