/*
 * Forwards calls made on the HTMLFormElementEvents interface to optional .NET delegates. Each
 * event method reads its own m_…Delegate field and invokes it only when it is non-null. Methods
 * typed bool pass the delegate's result back, or false when nothing is attached. Void methods do
 * nothing when their field is null. The state is these delegate fields plus m_dwCookie, all
 * cleared by the internal constructor, so an instance reacts to no event until some code assigns a
 * field. Because of the class attributes, COM generates no class interface for this type and marks
 * it hidden in the type library, so COM callers reach it only through the interface it implements.
 */
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class HTMLFormElementEvents_SinkHelper : HTMLFormElementEvents
    {
        /// <summary>
        /// None of the event methods take parameters, so a handler learns only that the event fired
        /// and receives no event data through this call.
        /// </summary>
        public bool onreset()
        {
            // The local holds whichever value the two branches below choose, so the method has a
            // single return point.
            bool result;
            if (this.m_onresetDelegate != null)
            {
                // If the delegate is multicast, C# returns only the last subscriber's value. For
                // example, handlers returning true and then false make onreset return false.
                result = this.m_onresetDelegate();
            }
            else
            {
                // With no handler attached the method reports false instead of throwing. A caller
                // therefore sees the same value for "no handler" as for a handler that returned
                // false.
                result = false;
            }
            // The value goes back to the interface caller unchanged; nothing in this class records
            // or inspects it.
            return result;
        }

        /// <summary>
        /// Void event: when m_ondragleaveDelegate is null the call is simply dropped, and nothing
        /// tells the caller whether a handler ran.
        /// </summary>
        public void ondragleave()
        {
            if (this.m_ondragleaveDelegate != null)
            {
                // Any exception the handler throws is not caught here and propagates out of the
                // interface method to whoever raised the event.
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// Returns the drop handler's bool as-is. As with every bool method here, false is also the
        /// fallback when no handler is set.
        /// </summary>
        public bool ondrop()
        {
            bool result;
            if (this.m_ondropDelegate != null)
            {
                result = this.m_ondropDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// onbeforecut and oncut read separate fields, so a handler attached to one does not fire
        /// for the other. Each must be assigned on its own.
        /// </summary>
        public bool onbeforecut()
        {
            bool result;
            if (this.m_onbeforecutDelegate != null)
            {
                result = this.m_onbeforecutDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as onbeforecut but keyed on m_oncutDelegate. Unset, it yields false.
        /// </summary>
        public bool oncut()
        {
            bool result;
            if (this.m_oncutDelegate != null)
            {
                result = this.m_oncutDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The before-copy step has its own delegate field, independent of m_oncopyDelegate.
        /// </summary>
        public bool onbeforecopy()
        {
            bool result;
            if (this.m_onbeforecopyDelegate != null)
            {
                result = this.m_onbeforecopyDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns the copy handler's result, or false when m_oncopyDelegate is null.
        /// </summary>
        public bool oncopy()
        {
            bool result;
            if (this.m_oncopyDelegate != null)
            {
                result = this.m_oncopyDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// onbeforepaste and onpaste follow the same before/actual split as the cut and copy pairs,
        /// each with its own field.
        /// </summary>
        public bool onbeforepaste()
        {
            bool result;
            if (this.m_onbeforepasteDelegate != null)
            {
                result = this.m_onbeforepasteDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// With no paste handler the method returns false.
        /// </summary>
        public bool onpaste()
        {
            bool result;
            if (this.m_onpasteDelegate != null)
            {
                result = this.m_onpasteDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The context-menu handler's return value is handed straight back. If no handler is
        /// attached, false is returned.
        /// </summary>
        public bool oncontextmenu()
        {
            bool result;
            if (this.m_oncontextmenuDelegate != null)
            {
                result = this.m_oncontextmenuDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Row and cell notifications (onrowsdelete, onrowsinserted, oncellchange) are void, so no
        /// result flows back whether or not a handler is set.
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
        /// Ready-state changes are reported without any state value. A handler that needs the
        /// current state must obtain it some other way.
        /// </summary>
        public void onreadystatechange()
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate();
            }
        }

        /// <summary>
        /// Void like the layout and page notifications that follow. An unset field means the call
        /// has no effect.
        /// </summary>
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
        /// Unlike ondeactivate further down, which is void, this before-variant returns the
        /// handler's bool, defaulting to false.
        /// </summary>
        public bool onbeforedeactivate()
        {
            bool result;
            if (this.m_onbeforedeactivateDelegate != null)
            {
                result = this.m_onbeforedeactivateDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Pairs with onactivate in the same way: the before-step returns a bool, and the
        /// activation itself does not.
        /// </summary>
        public bool onbeforeactivate()
        {
            bool result;
            if (this.m_onbeforeactivateDelegate != null)
            {
                result = this.m_onbeforeactivateDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Of the three move methods, only onmovestart returns a value. onmove and onmoveend are
        /// void notifications.
        /// </summary>
        public void onmove()
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate();
            }
        }

        /// <summary>
        /// Control-selection reports the handler's bool, or false with no handler.
        /// </summary>
        public bool oncontrolselect()
        {
            bool result;
            if (this.m_oncontrolselectDelegate != null)
            {
                result = this.m_oncontrolselectDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// onmovestart is the move method whose result reaches the caller, false when
        /// m_onmovestartDelegate is null.
        /// </summary>
        public bool onmovestart()
        {
            bool result;
            if (this.m_onmovestartDelegate != null)
            {
                result = this.m_onmovestartDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        public void onmoveend()
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate();
            }
        }

        /// <summary>
        /// onresizestart returns a bool, while onresizeend and onresize are void, so only the start
        /// of a resize carries a result back.
        /// </summary>
        public bool onresizestart()
        {
            bool result;
            if (this.m_onresizestartDelegate != null)
            {
                result = this.m_onresizestartDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// End-of-resize notification. An unset field makes this a no-op.
        /// </summary>
        public void onresizeend()
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate();
            }
        }

        /// <summary>
        /// The mouse enter, leave, over, out, move, down and up methods are all void and share the
        /// null-check-then-call shape.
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
        /// onmousewheel is the one mouse method here with a bool result. It falls back to false
        /// when unset.
        /// </summary>
        public bool onmousewheel()
        {
            bool result;
            if (this.m_onmousewheelDelegate != null)
            {
                result = this.m_onmousewheelDelegate();
            }
            else
            {
                result = false;
            }
            return result;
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
        /// onfocusin and onfocusout are separate from onfocus and onblur further down. Each of the
        /// four reads its own field.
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

        /// <summary>
        /// With no submit handler, the method returns false to the interface caller, as every unset
        /// bool method here does.
        /// </summary>
        public bool onsubmit()
        {
            bool result;
            if (this.m_onsubmitDelegate != null)
            {
                result = this.m_onsubmitDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Help requests return the handler's value, or false.
        /// </summary>
        public bool onhelp()
        {
            bool result;
            if (this.m_onhelpDelegate != null)
            {
                result = this.m_onhelpDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// onclick and ondblclick are bool-returning and use separate fields, so a double click
        /// reaches only m_ondblclickDelegate through ondblclick.
        /// </summary>
        public bool onclick()
        {
            bool result;
            if (this.m_onclickDelegate != null)
            {
                result = this.m_onclickDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        public bool ondblclick()
        {
            bool result;
            if (this.m_ondblclickDelegate != null)
            {
                result = this.m_ondblclickDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// onkeypress returns a bool, whereas onkeydown and onkeyup are void. Only the press step
        /// passes a result back.
        /// </summary>
        public bool onkeypress()
        {
            bool result;
            if (this.m_onkeypressDelegate != null)
            {
                result = this.m_onkeypressDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Void key notification. An unset field means nothing runs.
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
        /// Selection-start reports the handler's bool, defaulting to false.
        /// </summary>
        public bool onselectstart()
        {
            bool result;
            if (this.m_onselectstartDelegate != null)
            {
                result = this.m_onselectstartDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        public void onfilterchange()
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate();
            }
        }

        /// <summary>
        /// Drag start returns a value, like ondrag, ondragenter and ondragover. ondragend and
        /// ondragleave are void.
        /// </summary>
        public bool ondragstart()
        {
            bool result;
            if (this.m_ondragstartDelegate != null)
            {
                result = this.m_ondragstartDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Of the update trio, onbeforeupdate and onerrorupdate return bools, while onafterupdate
        /// is void.
        /// </summary>
        public bool onbeforeupdate()
        {
            bool result;
            if (this.m_onbeforeupdateDelegate != null)
            {
                result = this.m_onbeforeupdateDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        public void onafterupdate()
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate();
            }
        }

        /// <summary>
        /// Returns the error-update handler's bool, or false when none is attached.
        /// </summary>
        public bool onerrorupdate()
        {
            bool result;
            if (this.m_onerrorupdateDelegate != null)
            {
                result = this.m_onerrorupdateDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// onrowexit returns a bool, and the matching onrowenter is void.
        /// </summary>
        public bool onrowexit()
        {
            bool result;
            if (this.m_onrowexitDelegate != null)
            {
                result = this.m_onrowexitDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        public void onrowenter()
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate();
            }
        }

        /// <summary>
        /// The dataset notifications (changed, available, complete) are void and carry no data of
        /// their own.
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
        /// Property-change notification with no indication of which property changed, since the
        /// method takes no arguments.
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
        /// The ongoing drag event reports its handler's bool. When m_ondragDelegate is null it
        /// yields false.
        /// </summary>
        public bool ondrag()
        {
            bool result;
            if (this.m_ondragDelegate != null)
            {
                result = this.m_ondragDelegate();
            }
            else
            {
                result = false;
            }
            return result;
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
            bool result;
            if (this.m_ondragenterDelegate != null)
            {
                result = this.m_ondragenterDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The last bool method in the class, using the same false fallback as the others.
        /// </summary>
        public bool ondragover()
        {
            bool result;
            if (this.m_ondragoverDelegate != null)
            {
                result = this.m_ondragoverDelegate();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper.
        /// Setting each field to null and m_dwCookie to 0 matches the runtime defaults but makes
        /// the starting state explicit: no handler is attached.
        /// </summary>
        internal HTMLFormElementEvents_SinkHelper()
        {
            // m_dwCookie starts at 0. No method in this class reads or changes it afterwards.
            this.m_dwCookie = 0;
            this.m_onresetDelegate = null;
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
            this.m_onsubmitDelegate = null;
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
            // The null assignments cover one delegate per event method above, in the same order.
            // Adding an event method means adding a field here as well.
            this.m_ondragoverDelegate = null;
        }
    }
}
