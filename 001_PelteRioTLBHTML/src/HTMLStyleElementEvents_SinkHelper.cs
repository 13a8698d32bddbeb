/*
 * Forwards calls on a set of parameterless event methods to stored delegates, one delegate field
 * per method. Each method reads only its own m_...Delegate field. When that field holds a
 * delegate, the method invokes it. When the field is null, a void method returns with no effect
 * and a bool method returns false. The methods share no state, so they can be called in any order.
 * The internal constructor sets m_dwCookie to 0 and nulls the delegate fields.
 * ClassInterfaceType.None stops COM interop from generating a class interface, and FHidden marks
 * the type as hidden in a type library.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLStyleElementEvents_SinkHelper
    {
        /// <summary>
        /// Void pattern: when no delegate is stored, the call is silently dropped. No exception is
        /// raised and the caller gets no sign that nothing ran.
        /// </summary>
        public void onerror()
        {
            // Without the null check, Invoke on an unassigned field would throw a
            // NullReferenceException back into whatever raised the event. Exceptions thrown by the
            // delegate itself are not caught here and reach that caller.
            if (m_onerrorDelegate != null) m_onerrorDelegate.Invoke();
        }
        public void ondragleave()
        {
            if (m_ondragleaveDelegate != null) m_ondragleaveDelegate.Invoke();
        }
        /// <summary>
        /// Bool pattern: the caller receives exactly what the stored delegate returns. For example,
        /// a delegate returning true yields true, and an unassigned field yields false.
        /// </summary>
        public bool ondrop()
        {
            // If several handlers were combined into one multicast delegate, Invoke runs them in
            // order and only the last handler's return value comes back here. Earlier results are
            // discarded.
            return (m_ondropDelegate != null) ? m_ondropDelegate.Invoke() : false;
        }
        public bool onbeforecut()
        {
            return (m_onbeforecutDelegate != null) ? m_onbeforecutDelegate.Invoke() : false;
        }
        public bool oncut()
        {
            return (m_oncutDelegate != null) ? m_oncutDelegate.Invoke() : false;
        }
        public bool onbeforecopy()
        {
            return (m_onbeforecopyDelegate != null) ? m_onbeforecopyDelegate.Invoke() : false;
        }
        public bool oncopy()
        {
            return (m_oncopyDelegate != null) ? m_oncopyDelegate.Invoke() : false;
        }
        public bool onbeforepaste()
        {
            return (m_onbeforepasteDelegate != null) ? m_onbeforepasteDelegate.Invoke() : false;
        }
        public bool onpaste()
        {
            // Same shape as the other bool methods, so false is returned both when a handler
            // returns false and when none is assigned. The caller cannot tell these two cases
            // apart.
            return (m_onpasteDelegate != null) ? m_onpasteDelegate.Invoke() : false;
        }
        /// <summary>
        /// Each method is bound to its own field. Assigning a handler to m_oncontextmenuDelegate
        /// affects this method only and has no effect on onclick or any other method.
        /// </summary>
        public bool oncontextmenu()
        {
            return (m_oncontextmenuDelegate != null) ? m_oncontextmenuDelegate.Invoke() : false;
        }
        /// <summary>
        /// Void methods cannot pass a handler's result back. Any value a handler might compute has
        /// to travel through its own means rather than this call.
        /// </summary>
        public void onrowsdelete()
        {
            if (m_onrowsdeleteDelegate != null) m_onrowsdeleteDelegate.Invoke();
        }
        public void onrowsinserted()
        {
            if (m_onrowsinsertedDelegate != null) m_onrowsinsertedDelegate.Invoke();
        }
        public void oncellchange()
        {
            if (m_oncellchangeDelegate != null) m_oncellchangeDelegate.Invoke();
        }
        public void onreadystatechange()
        {
            if (m_onreadystatechangeDelegate != null) m_onreadystatechangeDelegate.Invoke();
        }
        public void onbeforeeditfocus()
        {
            if (m_onbeforeeditfocusDelegate != null) m_onbeforeeditfocusDelegate.Invoke();
        }
        public void onlayoutcomplete()
        {
            if (m_onlayoutcompleteDelegate != null) m_onlayoutcompleteDelegate.Invoke();
        }
        public void onpage()
        {
            if (m_onpageDelegate != null) m_onpageDelegate.Invoke();
        }
        /// <summary>
        /// Before-style methods in this class return bool, unlike most of their after-style
        /// counterparts such as ondeactivate. So a handler for this field must have a
        /// bool-returning signature.
        /// </summary>
        public bool onbeforedeactivate()
        {
            return (m_onbeforedeactivateDelegate != null) ? m_onbeforedeactivateDelegate.Invoke() : false;
        }
        public bool onbeforeactivate()
        {
            return (m_onbeforeactivateDelegate != null) ? m_onbeforeactivateDelegate.Invoke() : false;
        }
        public void onmove()
        {
            if (m_onmoveDelegate != null) m_onmoveDelegate.Invoke();
        }
        public bool oncontrolselect()
        {
            return (m_oncontrolselectDelegate != null) ? m_oncontrolselectDelegate.Invoke() : false;
        }
        public bool onmovestart()
        {
            return (m_onmovestartDelegate != null) ? m_onmovestartDelegate.Invoke() : false;
        }
        public void onmoveend()
        {
            if (m_onmoveendDelegate != null) m_onmoveendDelegate.Invoke();
        }
        public bool onresizestart()
        {
            return (m_onresizestartDelegate != null) ? m_onresizestartDelegate.Invoke() : false;
        }
        public void onresizeend()
        {
            if (m_onresizeendDelegate != null) m_onresizeendDelegate.Invoke();
        }
        /// <summary>
        /// Mouse enter and leave forward with no arguments. The handler receives no position or
        /// target data from this method.
        /// </summary>
        public void onmouseenter()
        {
            if (m_onmouseenterDelegate != null) m_onmouseenterDelegate.Invoke();
        }
        public void onmouseleave()
        {
            if (m_onmouseleaveDelegate != null) m_onmouseleaveDelegate.Invoke();
        }
        /// <summary>
        /// Of the mouse methods, only onmousewheel returns bool. Its handler's result is passed
        /// back, while onmousemove, onmousedown and the others discard nothing because they return
        /// nothing.
        /// </summary>
        public bool onmousewheel()
        {
            return (m_onmousewheelDelegate != null) ? m_onmousewheelDelegate.Invoke() : false;
        }
        public void onactivate()
        {
            if (m_onactivateDelegate != null) m_onactivateDelegate.Invoke();
        }
        public void ondeactivate()
        {
            if (m_ondeactivateDelegate != null) m_ondeactivateDelegate.Invoke();
        }
        public void onfocusin()
        {
            if (m_onfocusinDelegate != null) m_onfocusinDelegate.Invoke();
        }
        public void onfocusout()
        {
            if (m_onfocusoutDelegate != null) m_onfocusoutDelegate.Invoke();
        }
        public void onload()
        {
            if (m_onloadDelegate != null) m_onloadDelegate.Invoke();
        }
        /// <summary>
        /// False is also the fallback here, so an instance with no onhelp handler reports false on
        /// every call.
        /// </summary>
        public bool onhelp()
        {
            return (m_onhelpDelegate != null) ? m_onhelpDelegate.Invoke() : false;
        }
        public bool onclick()
        {
            return (m_onclickDelegate != null) ? m_onclickDelegate.Invoke() : false;
        }
        public bool ondblclick()
        {
            return (m_ondblclickDelegate != null) ? m_ondblclickDelegate.Invoke() : false;
        }
        public bool onkeypress()
        {
            return (m_onkeypressDelegate != null) ? m_onkeypressDelegate.Invoke() : false;
        }
        /// <summary>
        /// onkeydown and onkeyup are void while onkeypress returns bool. A handler's return value
        /// is forwarded only for the key press method.
        /// </summary>
        public void onkeydown()
        {
            if (m_onkeydownDelegate != null) m_onkeydownDelegate.Invoke();
        }
        public void onkeyup()
        {
            if (m_onkeyupDelegate != null) m_onkeyupDelegate.Invoke();
        }
        public void onmouseout()
        {
            if (m_onmouseoutDelegate != null) m_onmouseoutDelegate.Invoke();
        }
        public void onmouseover()
        {
            if (m_onmouseoverDelegate != null) m_onmouseoverDelegate.Invoke();
        }
        public void onmousemove()
        {
            if (m_onmousemoveDelegate != null) m_onmousemoveDelegate.Invoke();
        }
        public void onmousedown()
        {
            if (m_onmousedownDelegate != null) m_onmousedownDelegate.Invoke();
        }
        public void onmouseup()
        {
            if (m_onmouseupDelegate != null) m_onmouseupDelegate.Invoke();
        }
        /// <summary>
        /// The delegate is read at call time, not cached. Replacing m_onselectstartDelegate between
        /// two calls changes which code runs on the next call.
        /// </summary>
        public bool onselectstart()
        {
            return (m_onselectstartDelegate != null) ? m_onselectstartDelegate.Invoke() : false;
        }
        public void onfilterchange()
        {
            if (m_onfilterchangeDelegate != null) m_onfilterchangeDelegate.Invoke();
        }
        public bool ondragstart()
        {
            return (m_ondragstartDelegate != null) ? m_ondragstartDelegate.Invoke() : false;
        }
        public bool onbeforeupdate()
        {
            return (m_onbeforeupdateDelegate != null) ? m_onbeforeupdateDelegate.Invoke() : false;
        }
        public void onafterupdate()
        {
            if (m_onafterupdateDelegate != null) m_onafterupdateDelegate.Invoke();
        }
        /// <summary>
        /// Update-related methods mix result styles: onbeforeupdate and onerrorupdate forward a
        /// bool, while onafterupdate is void.
        /// </summary>
        public bool onerrorupdate()
        {
            return (m_onerrorupdateDelegate != null) ? m_onerrorupdateDelegate.Invoke() : false;
        }
        public bool onrowexit()
        {
            // onrowexit returns the handler's bool, whereas onrowenter is void. A handler swapped
            // between these two fields needs a matching signature.
            return (m_onrowexitDelegate != null) ? m_onrowexitDelegate.Invoke() : false;
        }
        public void onrowenter()
        {
            if (m_onrowenterDelegate != null) m_onrowenterDelegate.Invoke();
        }
        public void ondatasetchanged()
        {
            if (m_ondatasetchangedDelegate != null) m_ondatasetchangedDelegate.Invoke();
        }
        public void ondataavailable()
        {
            if (m_ondataavailableDelegate != null) m_ondataavailableDelegate.Invoke();
        }
        public void ondatasetcomplete()
        {
            if (m_ondatasetcompleteDelegate != null) m_ondatasetcompleteDelegate.Invoke();
        }
        public void onlosecapture()
        {
            if (m_onlosecaptureDelegate != null) m_onlosecaptureDelegate.Invoke();
        }
        /// <summary>
        /// Forwards no information about which property changed. Any handler gets only the fact
        /// that the call happened.
        /// </summary>
        public void onpropertychange()
        {
            if (m_onpropertychangeDelegate != null) m_onpropertychangeDelegate.Invoke();
        }
        public void onscroll()
        {
            if (m_onscrollDelegate != null) m_onscrollDelegate.Invoke();
        }
        public void onfocus()
        {
            if (m_onfocusDelegate != null) m_onfocusDelegate.Invoke();
        }
        public void onblur()
        {
            if (m_onblurDelegate != null) m_onblurDelegate.Invoke();
        }
        public void onresize()
        {
            if (m_onresizeDelegate != null) m_onresizeDelegate.Invoke();
        }
        /// <summary>
        /// The drag family also mixes styles. ondrag, ondragenter, ondragover and ondrop return
        /// bool, while ondragleave and ondragend are void.
        /// </summary>
        public bool ondrag()
        {
            return (m_ondragDelegate != null) ? m_ondragDelegate.Invoke() : false;
        }
        public void ondragend()
        {
            if (m_ondragendDelegate != null) m_ondragendDelegate.Invoke();
        }
        public bool ondragenter()
        {
            return (m_ondragenterDelegate != null) ? m_ondragenterDelegate.Invoke() : false;
        }
        /// <summary>
        /// With no handler assigned, this method returns false on every call. Repeated calls keep
        /// giving that result, because no state is changed.
        /// </summary>
        public bool ondragover()
        {
            return (m_ondragoverDelegate != null) ? m_ondragoverDelegate.Invoke() : false;
        }

        /// <summary>
        /// Internal, so only code in the same assembly can construct a helper. Code elsewhere
        /// receives an instance rather than building one.
        /// </summary>
        internal HTMLStyleElementEvents_SinkHelper()
        {
            // m_dwCookie starts at 0. Nothing in these methods reads or changes it.
            m_dwCookie = 0;
            // Reference-type fields already default to null. These assignments make the empty
            // starting state explicit, so every method begins in its fallback behaviour.
            m_onerrorDelegate = null;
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
            m_onbeforeeditfocusDelegate = null;
            m_onlayoutcompleteDelegate = null;
            m_onpageDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onmoveDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmovestartDelegate = null;
            m_onmoveendDelegate = null;
            m_onresizestartDelegate = null;
            m_onresizeendDelegate = null;
            m_onmouseenterDelegate = null;
            m_onmouseleaveDelegate = null;
            m_onmousewheelDelegate = null;
            m_onactivateDelegate = null;
            m_ondeactivateDelegate = null;
            m_onfocusinDelegate = null;
            m_onfocusoutDelegate = null;
            m_onloadDelegate = null;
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
            // After this last assignment, no handler is attached: every void method is a no-op and
            // every bool method returns false until a delegate field is set.
            m_ondragoverDelegate = null;
        }
    }
}
