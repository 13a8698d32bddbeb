/*
 * Forwards calls made through the HTMLElementEvents interface to optional per-event delegates
 * stored in fields of this sealed class. Each interface method reads only its own delegate field
 * and invokes that delegate when one is attached. With nothing attached, a void event does nothing
 * and a bool-returning event answers false. The internal constructor sets m_dwCookie to 0 and
 * every delegate field to null. The attributes stop a COM class interface from being generated, so
 * COM sees only the implemented interface, and mark the type as hidden in the type library.
 */
namespace PelteRio.TLB.HTML {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLElementEvents_SinkHelper : HTMLElementEvents {
        /// <summary>
        /// Every void event uses the same shape. The null check lets the event fire harmlessly when
        /// no handler is attached. Nothing is returned, so a handler can affect things only through
        /// its side effects.
        /// </summary>
        public void ondragleave() {
            if ((this.m_ondragleaveDelegate != null)) {
                this.m_ondragleaveDelegate();
            }
        }
        
        /// <summary>
        /// Every bool event uses a second shape. The &amp;&amp; short-circuits, so when
        /// m_ondropDelegate is null the delegate is never called and false comes back. When a
        /// handler is attached, its own return value is passed through: a handler returning true
        /// makes ondrop return true, and one returning false makes it return false. The trailing ==
        /// true comparison leaves that value unchanged.
        /// </summary>
        public bool ondrop() {
            return (((this.m_ondropDelegate != null) 
                        && this.m_ondropDelegate()) == true);
        }
        
        /// <summary>
        /// onbeforecut and oncut read separate fields. Attaching a handler to one leaves the other
        /// still returning false.
        /// </summary>
        public bool onbeforecut() {
            return (((this.m_onbeforecutDelegate != null) 
                        && this.m_onbeforecutDelegate()) == true);
        }
        
        public bool oncut() {
            return (((this.m_oncutDelegate != null) 
                        && this.m_oncutDelegate()) == true);
        }
        
        /// <summary>
        /// The before/after copy pair works like the cut pair. The two methods are independent, and
        /// neither calls the other.
        /// </summary>
        public bool onbeforecopy() {
            return (((this.m_onbeforecopyDelegate != null) 
                        && this.m_onbeforecopyDelegate()) == true);
        }
        
        public bool oncopy() {
            return (((this.m_oncopyDelegate != null) 
                        && this.m_oncopyDelegate()) == true);
        }
        
        public bool onbeforepaste() {
            return (((this.m_onbeforepasteDelegate != null) 
                        && this.m_onbeforepasteDelegate()) == true);
        }
        
        public bool onpaste() {
            return (((this.m_onpasteDelegate != null) 
                        && this.m_onpasteDelegate()) == true);
        }
        
        /// <summary>
        /// If a multicast delegate is attached here, every handler in its invocation list runs.
        /// Only the last handler's bool becomes the result, which is the usual rule for delegate
        /// return values.
        /// </summary>
        public bool oncontextmenu() {
            return (((this.m_oncontextmenuDelegate != null) 
                        && this.m_oncontextmenuDelegate()) == true);
        }
        
        /// <summary>
        /// onrowsdelete, onrowsinserted and oncellchange take no arguments. A handler therefore
        /// learns only that the event happened, not which rows or cell were involved.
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
        
        /// <summary>
        /// An exception thrown by the attached delegate is not caught here. It propagates out of
        /// this method to whoever called through the interface.
        /// </summary>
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
        /// The activation events mix both shapes. onbeforedeactivate and onbeforeactivate return
        /// the handler's bool, while onactivate and ondeactivate further down are void.
        /// </summary>
        public bool onbeforedeactivate() {
            return (((this.m_onbeforedeactivateDelegate != null) 
                        && this.m_onbeforedeactivateDelegate()) == true);
        }
        
        public bool onbeforeactivate() {
            return (((this.m_onbeforeactivateDelegate != null) 
                        && this.m_onbeforeactivateDelegate()) == true);
        }
        
        public void onmove() {
            if ((this.m_onmoveDelegate != null)) {
                this.m_onmoveDelegate();
            }
        }
        
        public bool oncontrolselect() {
            return (((this.m_oncontrolselectDelegate != null) 
                        && this.m_oncontrolselectDelegate()) == true);
        }
        
        /// <summary>
        /// onmovestart returns a bool, while onmove and onmoveend are void. Each bool method
        /// depends on its delegate returning bool, because that value feeds the &amp;&amp;
        /// expression directly.
        /// </summary>
        public bool onmovestart() {
            return (((this.m_onmovestartDelegate != null) 
                        && this.m_onmovestartDelegate()) == true);
        }
        
        public void onmoveend() {
            if ((this.m_onmoveendDelegate != null)) {
                this.m_onmoveendDelegate();
            }
        }
        
        /// <summary>
        /// onresizestart and onresizeend split the same way as the move pair: the start event
        /// returns the handler's bool and the end event is void.
        /// </summary>
        public bool onresizestart() {
            return (((this.m_onresizestartDelegate != null) 
                        && this.m_onresizestartDelegate()) == true);
        }
        
        public void onresizeend() {
            if ((this.m_onresizeendDelegate != null)) {
                this.m_onresizeendDelegate();
            }
        }
        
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
        /// onmousewheel is the only mouse event here that returns a value. onmouseenter,
        /// onmouseleave and the other mouse events further down are void.
        /// </summary>
        public bool onmousewheel() {
            return (((this.m_onmousewheelDelegate != null) 
                        && this.m_onmousewheelDelegate()) == true);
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
        
        /// <summary>
        /// onfocusin and onfocusout are separate from onfocus and onblur lower down. Each of the
        /// four reads its own field, so a handler attached to one does not receive calls made to
        /// the others.
        /// </summary>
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
            return (((this.m_onhelpDelegate != null) 
                        && this.m_onhelpDelegate()) == true);
        }
        
        /// <summary>
        /// onclick and ondblclick read separate fields, and neither method calls the other. A
        /// handler meant for both must be attached to each field.
        /// </summary>
        public bool onclick() {
            return (((this.m_onclickDelegate != null) 
                        && this.m_onclickDelegate()) == true);
        }
        
        public bool ondblclick() {
            return (((this.m_ondblclickDelegate != null) 
                        && this.m_ondblclickDelegate()) == true);
        }
        
        /// <summary>
        /// onkeypress returns the handler's bool. onkeydown and onkeyup below are void, so any
        /// value their handlers compute cannot be returned through them.
        /// </summary>
        public bool onkeypress() {
            return (((this.m_onkeypressDelegate != null) 
                        && this.m_onkeypressDelegate()) == true);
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
        
        public bool onselectstart() {
            return (((this.m_onselectstartDelegate != null) 
                        && this.m_onselectstartDelegate()) == true);
        }
        
        public void onfilterchange() {
            if ((this.m_onfilterchangeDelegate != null)) {
                this.m_onfilterchangeDelegate();
            }
        }
        
        /// <summary>
        /// ondragstart shares the bool shape with ondrop, ondrag, ondragenter and ondragover.
        /// ondragend and ondragleave are void.
        /// </summary>
        public bool ondragstart() {
            return (((this.m_ondragstartDelegate != null) 
                        && this.m_ondragstartDelegate()) == true);
        }
        
        /// <summary>
        /// onbeforeupdate, onerrorupdate and onrowexit return the handler's bool. onafterupdate,
        /// onrowenter and the dataset events that follow are void.
        /// </summary>
        public bool onbeforeupdate() {
            return (((this.m_onbeforeupdateDelegate != null) 
                        && this.m_onbeforeupdateDelegate()) == true);
        }
        
        public void onafterupdate() {
            if ((this.m_onafterupdateDelegate != null)) {
                this.m_onafterupdateDelegate();
            }
        }
        
        public bool onerrorupdate() {
            return (((this.m_onerrorupdateDelegate != null) 
                        && this.m_onerrorupdateDelegate()) == true);
        }
        
        public bool onrowexit() {
            return (((this.m_onrowexitDelegate != null) 
                        && this.m_onrowexitDelegate()) == true);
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
        /// onpropertychange passes no property name to its handler. A handler that needs to know
        /// what changed must find that out some other way.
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
        /// The delegate field is read at the moment the event fires. A delegate stored in
        /// m_ondragDelegate therefore takes effect on the next call, without creating a new
        /// instance.
        /// </summary>
        public bool ondrag() {
            return (((this.m_ondragDelegate != null) 
                        && this.m_ondragDelegate()) == true);
        }
        
        public void ondragend() {
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate();
            }
        }
        
        public bool ondragenter() {
            return (((this.m_ondragenterDelegate != null) 
                        && this.m_ondragenterDelegate()) == true);
        }
        
        public bool ondragover() {
            return (((this.m_ondragoverDelegate != null) 
                        && this.m_ondragoverDelegate()) == true);
        }
        
        /// <summary>
        /// The constructor is internal, so instances can be created only from within this assembly.
        /// </summary>
        internal HTMLElementEvents_SinkHelper() {
            // m_dwCookie starts at 0 here, before any delegate field is set.
            this.m_dwCookie = 0;
            // These assignments repeat the default value the fields already have. Every event
            // starts with no handler: void events do nothing and bool events return false until a
            // delegate is stored.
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
            // If a new event method is added, its delegate field belongs in this list too. That
            // keeps the constructor explicitly setting every handler to null.
            this.m_ondragoverDelegate = null;
        }
    }
}
