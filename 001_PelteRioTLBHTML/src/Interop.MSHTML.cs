/*
 * Relays events raised on an HTML image element to managed delegates. Each public method reads one
 * delegate field, casts it to that event's handler type, and calls it with the event object if the
 * cast succeeds. Methods declared void do nothing when no handler is stored. Methods declared bool
 * pass the handler's result back and fall back to false when there is none. The internal
 * constructor clears m_dwCookie and every delegate field, so a new helper answers each event as a
 * no-op until handlers are assigned. With ClassInterfaceType.None the runtime generates no class
 * interface, so COM clients see only the interfaces the class implements.
 */
namespace PelteRio.TLB.HTML
{
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class HTMLImgEvents2_SinkHelper
        : global::PelteRio.TLB.HTML.HTMLImgEvents2
    {

        #region Event Handlers and Helpers
        /// <summary>
        /// Relays the abort event to the handler in m_onabortDelegate, if any. Nothing is returned
        /// either way, so a missing handler leaves no trace.
        /// </summary>
        public void onabort(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            // The field is read once into a local. The null check and the call therefore see the
            // same value even if the field is reassigned between them.
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onabortEventHandler d = m_onabortDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onabortEventHandler;
            // The as cast yields null both when the field is empty and when it holds a delegate of
            // some other type. Both cases take this skip path.
            if (d != null)
            {
                // The event object goes to the handler unchanged. Any exception the handler throws
                // propagates out of onabort to whoever raised the event.
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void like onabort. Compare ondragenter and ondragover, which return bool, because the
        /// handler type stored for each event sets the shape.
        /// </summary>
        public void ondragleave(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragleaveEventHandler d = m_ondragleaveDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragleaveEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Returns exactly what the stored handler returns. For example, a handler returning true
        /// makes ondrop return true. If m_ondropDelegate is null, or holds another delegate type,
        /// the result is false.
        /// </summary>
        public bool ondrop(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondropEventHandler d = m_ondropDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondropEventHandler;
            // The test uses the local copy rather than the field, so a handler cleared on another
            // thread is either called once or skipped, never invoked as null.
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Bool event: the onbeforecut handler's answer is passed through, and false is the only
        /// value produced without a handler.
        /// </summary>
        public bool onbeforecut(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforecutEventHandler d = m_onbeforecutDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforecutEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Only an HTMLImgEvents2_oncutEventHandler stored in m_oncutDelegate is invoked. Anything
        /// else leaves d null and yields false.
        /// </summary>
        public bool oncut(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_oncutEventHandler d = m_oncutDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_oncutEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Same pass-through as onbeforecut for the copy preamble. The handler's return value and
        /// false are the only possible results.
        /// </summary>
        public bool onbeforecopy(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforecopyEventHandler d = m_onbeforecopyDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforecopyEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Mirrors oncut for the copy event: handler result if m_oncopyDelegate is set, otherwise
        /// false.
        /// </summary>
        public bool oncopy(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_oncopyEventHandler d = m_oncopyDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_oncopyEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Passes through the result of the onbeforepaste handler. Without one the caller always
        /// receives false.
        /// </summary>
        public bool onbeforepaste(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforepasteEventHandler d = m_onbeforepasteDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforepasteEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// If the handler throws, no bool is returned at all, and the exception leaves onpaste
        /// instead of the false default.
        /// </summary>
        public bool onpaste(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onpasteEventHandler d = m_onpasteDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onpasteEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// A handler returning true makes oncontextmenu return true. An empty
        /// m_oncontextmenuDelegate returns false.
        /// </summary>
        public bool oncontextmenu(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_oncontextmenuEventHandler d = m_oncontextmenuDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_oncontextmenuEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void row event: the handler's work is the only effect, and the method returns normally
        /// whether or not one ran.
        /// </summary>
        public void onrowsdelete(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowsdeleteEventHandler d = m_onrowsdeleteDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowsdeleteEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Forwards to the onrowsinserted handler. When the field is null the call completes
        /// without doing anything.
        /// </summary>
        public void onrowsinserted(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowsinsertedEventHandler d = m_onrowsinsertedDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowsinsertedEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Calls the oncellchange handler with the same event object it received.
        /// </summary>
        public void oncellchange(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_oncellchangeEventHandler d = m_oncellchangeDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_oncellchangeEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Forwards readiness changes. A handler stored under the wrong delegate type is silently
        /// skipped by the as cast.
        /// </summary>
        public void onreadystatechange(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onreadystatechangeEventHandler d = m_onreadystatechangeDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onreadystatechangeEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for onlayoutcomplete. No default value is needed because nothing is returned.
        /// </summary>
        public void onlayoutcomplete(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onlayoutcompleteEventHandler d = m_onlayoutcompleteDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onlayoutcompleteEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Invokes the onpage handler when set, otherwise returns at once.
        /// </summary>
        public void onpage(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onpageEventHandler d = m_onpageDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onpageEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Forwards to m_onmouseenterDelegate. Its counterpart onmouseleave follows the same void
        /// pattern.
        /// </summary>
        public void onmouseenter(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseenterEventHandler d = m_onmouseenterDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseenterEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay. The stored handler is looked up on every call, so a change to
        /// m_onmouseleaveDelegate takes effect on the next event.
        /// </summary>
        public void onmouseleave(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseleaveEventHandler d = m_onmouseleaveDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseleaveEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void, unlike onbeforeactivate, which returns the handler's bool.
        /// </summary>
        public void onactivate(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onactivateEventHandler d = m_onactivateDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onactivateEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void counterpart of onbeforedeactivate. Whatever its handler computes is discarded
        /// because nothing is returned.
        /// </summary>
        public void ondeactivate(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondeactivateEventHandler d = m_ondeactivateDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondeactivateEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Returns the onbeforedeactivate handler's result, or false when
        /// m_onbeforedeactivateDelegate is null.
        /// </summary>
        public bool onbeforedeactivate(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforedeactivateEventHandler d = m_onbeforedeactivateDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforedeactivateEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Same as onbeforedeactivate for the activation side: handler result, or false without
        /// one.
        /// </summary>
        public bool onbeforeactivate(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforeactivateEventHandler d = m_onbeforeactivateDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforeactivateEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void relay for focus entering. Paired with onfocusout below.
        /// </summary>
        public void onfocusin(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onfocusinEventHandler d = m_onfocusinDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onfocusinEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Calls the onfocusout handler if the cast succeeds, otherwise does nothing.
        /// </summary>
        public void onfocusout(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onfocusoutEventHandler d = m_onfocusoutDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onfocusoutEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for move. Only onmovestart of the move events returns a value.
        /// </summary>
        public void onmove(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmoveEventHandler d = m_onmoveDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmoveEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Bool pass-through: a set handler decides the return value, an empty field gives false.
        /// </summary>
        public bool oncontrolselect(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_oncontrolselectEventHandler d = m_oncontrolselectDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_oncontrolselectEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Returns the onmovestart handler's answer. With no handler, false.
        /// </summary>
        public bool onmovestart(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmovestartEventHandler d = m_onmovestartDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmovestartEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void end of the move sequence: nothing is returned, unlike onmovestart.
        /// </summary>
        public void onmoveend(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmoveendEventHandler d = m_onmoveendDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmoveendEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Bool like onmovestart. A handler returning true yields true, and no handler yields
        /// false.
        /// </summary>
        public bool onresizestart(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onresizestartEventHandler d = m_onresizestartDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onresizestartEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void counterpart of onresizestart, so the resize sequence returns a value only at its
        /// start.
        /// </summary>
        public void onresizeend(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onresizeendEventHandler d = m_onresizeendDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onresizeendEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Passes the onmousewheel handler's bool through. False when m_onmousewheelDelegate is not
        /// a matching handler.
        /// </summary>
        public bool onmousewheel(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmousewheelEventHandler d = m_onmousewheelDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmousewheelEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void relay for load. Repeated load events call the handler each time, since nothing here
        /// records prior calls.
        /// </summary>
        public void onload(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onloadEventHandler d = m_onloadDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onloadEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for error. A null m_onerrorDelegate makes the event a no-op.
        /// </summary>
        public void onerror(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onerrorEventHandler d = m_onerrorDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onerrorEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Returns what the onhelp handler returns, defaulting to false.
        /// </summary>
        public bool onhelp(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onhelpEventHandler d = m_onhelpDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onhelpEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Bool pass-through for click. For example, a null m_onclickDelegate returns false, and a
        /// handler returning true returns true.
        /// </summary>
        public bool onclick(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onclickEventHandler d = m_onclickDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onclickEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Same pass-through as onclick for double clicks, through the separate
        /// m_ondblclickDelegate field.
        /// </summary>
        public bool ondblclick(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondblclickEventHandler d = m_ondblclickDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondblclickEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Bool, unlike onkeydown and onkeyup below, which are void. The return type follows each
        /// event's handler type.
        /// </summary>
        public bool onkeypress(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onkeypressEventHandler d = m_onkeypressDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onkeypressEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void key event: the handler runs, but no result is reported back.
        /// </summary>
        public void onkeydown(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onkeydownEventHandler d = m_onkeydownDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onkeydownEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for key release, mirroring onkeydown.
        /// </summary>
        public void onkeyup(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onkeyupEventHandler d = m_onkeyupDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onkeyupEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Forwards mouse-out to its handler if one is set.
        /// </summary>
        public void onmouseout(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseoutEventHandler d = m_onmouseoutDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseoutEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Forwards mouse-over. Each mouse event below uses its own field, so assigning one handler
        /// affects no other event.
        /// </summary>
        public void onmouseover(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseoverEventHandler d = m_onmouseoverDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseoverEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Called per mouse movement. With no handler, the call returns at once after one field
        /// read and cast.
        /// </summary>
        public void onmousemove(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmousemoveEventHandler d = m_onmousemoveDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmousemoveEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for mouse-button press.
        /// </summary>
        public void onmousedown(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmousedownEventHandler d = m_onmousedownDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmousedownEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for mouse-button release, the pair of onmousedown.
        /// </summary>
        public void onmouseup(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseupEventHandler d = m_onmouseupDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onmouseupEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Returns the onselectstart handler's bool, or false when no handler is stored.
        /// </summary>
        public bool onselectstart(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onselectstartEventHandler d = m_onselectstartDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onselectstartEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void relay for filter changes.
        /// </summary>
        public void onfilterchange(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onfilterchangeEventHandler d = m_onfilterchangeDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onfilterchangeEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Bool, as are ondrag, ondragenter, ondragover and ondrop. Only ondragend and ondragleave
        /// of the drag events are void.
        /// </summary>
        public bool ondragstart(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragstartEventHandler d = m_ondragstartDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragstartEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Bool pass-through. Its follow-up onafterupdate is void, while onerrorupdate also returns
        /// bool.
        /// </summary>
        public bool onbeforeupdate(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforeupdateEventHandler d = m_onbeforeupdateDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onbeforeupdateEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void relay: the update has already taken place, so no result is reported back.
        /// </summary>
        public void onafterupdate(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onafterupdateEventHandler d = m_onafterupdateDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onafterupdateEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Returns the onerrorupdate handler's answer, or false if m_onerrorupdateDelegate is
        /// empty.
        /// </summary>
        public bool onerrorupdate(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onerrorupdateEventHandler d = m_onerrorupdateDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onerrorupdateEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Bool for leaving a row. Entering a row, in onrowenter, returns nothing.
        /// </summary>
        public bool onrowexit(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowexitEventHandler d = m_onrowexitDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowexitEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void relay paired with onrowexit.
        /// </summary>
        public void onrowenter(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowenterEventHandler d = m_onrowenterDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onrowenterEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for data-set changes.
        /// </summary>
        public void ondatasetchanged(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondatasetchangedEventHandler d = m_ondatasetchangedDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondatasetchangedEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay. Each call forwards one event object, and nothing is buffered here.
        /// </summary>
        public void ondataavailable(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondataavailableEventHandler d = m_ondataavailableDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondataavailableEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for data-set completion.
        /// </summary>
        public void ondatasetcomplete(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondatasetcompleteEventHandler d = m_ondatasetcompleteDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondatasetcompleteEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Forwards loss of capture to its handler, if set.
        /// </summary>
        public void onlosecapture(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onlosecaptureEventHandler d = m_onlosecaptureDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onlosecaptureEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for property changes. A handler is called once per event received.
        /// </summary>
        public void onpropertychange(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onpropertychangeEventHandler d = m_onpropertychangeDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onpropertychangeEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for scrolling.
        /// </summary>
        public void onscroll(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onscrollEventHandler d = m_onscrollDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onscrollEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for focus. Compare onfocusin, which uses its own separate field.
        /// </summary>
        public void onfocus(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onfocusEventHandler d = m_onfocusDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onfocusEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for blur, mirroring onfocus.
        /// </summary>
        public void onblur(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onblurEventHandler d = m_onblurDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onblurEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Void relay for resize. The bool-returning variant is onresizestart.
        /// </summary>
        public void onresize(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_onresizeEventHandler d = m_onresizeDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_onresizeEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Returns the ondrag handler's result. False when m_ondragDelegate holds no matching
        /// handler.
        /// </summary>
        public bool ondrag(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragEventHandler d = m_ondragDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Void, unlike ondragstart and ondrop, so the drag sequence ends without a reported value.
        /// </summary>
        public void ondragend(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragendEventHandler d = m_ondragendDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragendEventHandler;
            if (d != null)
            {
                d(var_ev);
                return;
            }
        }
        /// <summary>
        /// Bool pass-through for a drag entering the image, defaulting to false.
        /// </summary>
        public bool ondragenter(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragenterEventHandler d = m_ondragenterDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragenterEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        /// <summary>
        /// Same as ondragenter, but for drag-over, read from m_ondragoverDelegate.
        /// </summary>
        public bool ondragover(global::PelteRio.TLB.HTML.IHTMLEventObj var_ev)
        {
            global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragoverEventHandler d = m_ondragoverDelegate as global::PelteRio.TLB.HTML.HTMLImgEvents2_ondragoverEventHandler;
            if (null != d)
                return d(var_ev);
            else
                return false;

        }
        #endregion

        /// <summary>
        /// Internal, so only code in this assembly can create a helper.
        /// </summary>
        internal HTMLImgEvents2_SinkHelper()
        {
            // m_dwCookie starts at 0 alongside the cleared handlers.
            m_dwCookie = 0;
            // With each field null, every event method takes its no-handler path, doing nothing or
            // returning false, until a delegate is assigned.
            m_onabortDelegate = null;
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
            m_onlayoutcompleteDelegate = null;
            m_onpageDelegate = null;
            m_onmouseenterDelegate = null;
            m_onmouseleaveDelegate = null;
            m_onactivateDelegate = null;
            m_ondeactivateDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onfocusinDelegate = null;
            m_onfocusoutDelegate = null;
            m_onmoveDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmovestartDelegate = null;
            m_onmoveendDelegate = null;
            m_onresizestartDelegate = null;
            m_onresizeendDelegate = null;
            m_onmousewheelDelegate = null;
            m_onloadDelegate = null;
            m_onerrorDelegate = null;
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
            // The assignments run in the same order as the event methods above. A new event added
            // to the class needs its field cleared here as well.
            m_ondragoverDelegate = null;
        }
    }
}
