/*
 * Forwards HTML element events to optional per-event delegates, serving as the object that an
 * event source calls through the HTMLElementEvents2 interface. Each method here reads its own
 * delegate field, named m_ plus the method name plus Delegate, and hands that delegate the same
 * IHTMLEventObj it received. Void methods skip the call when their delegate is null. Bool methods
 * return false in that case and otherwise pass back whatever the delegate returns. The internal
 * constructor starts m_dwCookie at 0 and every delegate field these methods read at null, so a new
 * instance reacts to nothing until delegates are assigned.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class HTMLElementEvents2_SinkHelper : HTMLElementEvents2
    {
        /// <summary>
        /// This is the pattern every void handler follows: one null check, then one call with the
        /// incoming event object. With no delegate assigned, the event is dropped silently and
        /// nothing is thrown. This method neither reads nor changes the event object; any work on
        /// it is up to the delegate.
        /// </summary>
        public void ondragleave(IHTMLEventObj a)
        {
            if (m_ondragleaveDelegate != null)
            {
                m_ondragleaveDelegate(a);
            }
        }

        /// <summary>
        /// This is the pattern every bool handler follows. The &amp;&amp; short-circuits, so a null
        /// delegate is never invoked and the result is false. Otherwise the delegate's own answer
        /// is returned unchanged. For example, with no delegate ondrop returns false; with a
        /// delegate that returns true, ondrop returns true.
        /// </summary>
        public bool ondrop(IHTMLEventObj a)
        {
            return m_ondropDelegate != null && m_ondropDelegate(a);
        }

        /// <summary>
        /// The cut, copy and paste handlers come in pairs, a before-variant and a main variant.
        /// Both are bool and dispatch independently, so assigning only one delegate of a pair
        /// leaves the other method returning false.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj a)
        {
            return m_onbeforecutDelegate != null && m_onbeforecutDelegate(a);
        }

        public bool oncut(IHTMLEventObj a)
        {
            return m_oncutDelegate != null && m_oncutDelegate(a);
        }

        public bool onbeforecopy(IHTMLEventObj a)
        {
            return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate(a);
        }

        public bool oncopy(IHTMLEventObj a)
        {
            return m_oncopyDelegate != null && m_oncopyDelegate(a);
        }

        public bool onbeforepaste(IHTMLEventObj a)
        {
            return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate(a);
        }

        public bool onpaste(IHTMLEventObj a)
        {
            return m_onpasteDelegate != null && m_onpasteDelegate(a);
        }

        public bool oncontextmenu(IHTMLEventObj a)
        {
            return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate(a);
        }

        /// <summary>
        /// The row and cell handlers are void, so the event source gets no value back from them
        /// whether or not a delegate is set.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj a)
        {
            if (m_onrowsdeleteDelegate != null)
            {
                m_onrowsdeleteDelegate(a);
            }
        }

        public void onrowsinserted(IHTMLEventObj a)
        {
            if (m_onrowsinsertedDelegate != null)
            {
                m_onrowsinsertedDelegate(a);
            }
        }

        public void oncellchange(IHTMLEventObj a)
        {
            if (m_oncellchangeDelegate != null)
            {
                m_oncellchangeDelegate(a);
            }
        }

        public void onreadystatechange(IHTMLEventObj a)
        {
            if (m_onreadystatechangeDelegate != null)
            {
                m_onreadystatechangeDelegate(a);
            }
        }

        public void onlayoutcomplete(IHTMLEventObj a)
        {
            if (m_onlayoutcompleteDelegate != null)
            {
                m_onlayoutcompleteDelegate(a);
            }
        }

        public void onpage(IHTMLEventObj a)
        {
            if (m_onpageDelegate != null)
            {
                m_onpageDelegate(a);
            }
        }

        public void onmouseenter(IHTMLEventObj a)
        {
            if (m_onmouseenterDelegate != null)
            {
                m_onmouseenterDelegate(a);
            }
        }

        public void onmouseleave(IHTMLEventObj a)
        {
            if (m_onmouseleaveDelegate != null)
            {
                m_onmouseleaveDelegate(a);
            }
        }

        public void onactivate(IHTMLEventObj a)
        {
            if (m_onactivateDelegate != null)
            {
                m_onactivateDelegate(a);
            }
        }

        public void ondeactivate(IHTMLEventObj a)
        {
            if (m_ondeactivateDelegate != null)
            {
                m_ondeactivateDelegate(a);
            }
        }

        /// <summary>
        /// Unlike the void ondeactivate and onactivate above, the two before-variants return a
        /// value. Leaving their delegates null makes them answer false rather than doing nothing.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj a)
        {
            return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate(a);
        }

        public bool onbeforeactivate(IHTMLEventObj a)
        {
            return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate(a);
        }

        public void onfocusin(IHTMLEventObj a)
        {
            if (m_onfocusinDelegate != null)
            {
                m_onfocusinDelegate(a);
            }
        }

        public void onfocusout(IHTMLEventObj a)
        {
            if (m_onfocusoutDelegate != null)
            {
                m_onfocusoutDelegate(a);
            }
        }

        public void onmove(IHTMLEventObj a)
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate(a);
            }
        }

        /// <summary>
        /// oncontrolselect, onmovestart and onresizestart are bool, while their end counterparts,
        /// onmoveend and onresizeend, are void. Only the start handlers can pass a delegate result
        /// back.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj a)
        {
            return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate(a);
        }

        public bool onmovestart(IHTMLEventObj a)
        {
            return m_onmovestartDelegate != null && m_onmovestartDelegate(a);
        }

        public void onmoveend(IHTMLEventObj a)
        {
            if (m_onmoveendDelegate != null)
            {
                m_onmoveendDelegate(a);
            }
        }

        public bool onresizestart(IHTMLEventObj a)
        {
            return m_onresizestartDelegate != null && m_onresizestartDelegate(a);
        }

        public void onresizeend(IHTMLEventObj a)
        {
            if (m_onresizeendDelegate != null)
            {
                m_onresizeendDelegate(a);
            }
        }

        /// <summary>
        /// onmousewheel returns the delegate's bool, whereas the move, over, out, down and up mouse
        /// handlers further below are void.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj a)
        {
            return m_onmousewheelDelegate != null && m_onmousewheelDelegate(a);
        }

        public bool onhelp(IHTMLEventObj a)
        {
            return m_onhelpDelegate != null && m_onhelpDelegate(a);
        }

        /// <summary>
        /// onclick and ondblclick each read their own field. A click delegate is never reused for
        /// double clicks, so each must be assigned separately.
        /// </summary>
        public bool onclick(IHTMLEventObj a)
        {
            return m_onclickDelegate != null && m_onclickDelegate(a);
        }

        public bool ondblclick(IHTMLEventObj a)
        {
            return m_ondblclickDelegate != null && m_ondblclickDelegate(a);
        }

        /// <summary>
        /// Among the key handlers only onkeypress returns a value. onkeydown and onkeyup below are
        /// void and discard nothing, because their delegates return nothing.
        /// </summary>
        public bool onkeypress(IHTMLEventObj a)
        {
            return m_onkeypressDelegate != null && m_onkeypressDelegate(a);
        }

        public void onkeydown(IHTMLEventObj a)
        {
            if (m_onkeydownDelegate != null)
            {
                m_onkeydownDelegate(a);
            }
        }

        public void onkeyup(IHTMLEventObj a)
        {
            if (m_onkeyupDelegate != null)
            {
                m_onkeyupDelegate(a);
            }
        }

        public void onmouseout(IHTMLEventObj a)
        {
            if (m_onmouseoutDelegate != null)
            {
                m_onmouseoutDelegate(a);
            }
        }

        public void onmouseover(IHTMLEventObj a)
        {
            if (m_onmouseoverDelegate != null)
            {
                m_onmouseoverDelegate(a);
            }
        }

        public void onmousemove(IHTMLEventObj a)
        {
            if (m_onmousemoveDelegate != null)
            {
                m_onmousemoveDelegate(a);
            }
        }

        public void onmousedown(IHTMLEventObj a)
        {
            if (m_onmousedownDelegate != null)
            {
                m_onmousedownDelegate(a);
            }
        }

        public void onmouseup(IHTMLEventObj a)
        {
            if (m_onmouseupDelegate != null)
            {
                m_onmouseupDelegate(a);
            }
        }

        /// <summary>
        /// Same bool dispatch as the others: with no delegate assigned, onselectstart returns
        /// false.
        /// </summary>
        public bool onselectstart(IHTMLEventObj a)
        {
            return m_onselectstartDelegate != null && m_onselectstartDelegate(a);
        }

        public void onfilterchange(IHTMLEventObj a)
        {
            if (m_onfilterchangeDelegate != null)
            {
                m_onfilterchangeDelegate(a);
            }
        }

        public bool ondragstart(IHTMLEventObj a)
        {
            return m_ondragstartDelegate != null && m_ondragstartDelegate(a);
        }

        /// <summary>
        /// The update handlers mix both shapes. onbeforeupdate and onerrorupdate return the
        /// delegate's bool, while onafterupdate only calls its delegate.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj a)
        {
            return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate(a);
        }

        public void onafterupdate(IHTMLEventObj a)
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate(a);
            }
        }

        public bool onerrorupdate(IHTMLEventObj a)
        {
            return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate(a);
        }

        /// <summary>
        /// onrowexit returns a bool, but the matching onrowenter below is void.
        /// </summary>
        public bool onrowexit(IHTMLEventObj a)
        {
            return m_onrowexitDelegate != null && m_onrowexitDelegate(a);
        }

        public void onrowenter(IHTMLEventObj a)
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate(a);
            }
        }

        /// <summary>
        /// The three dataset handlers are void and independent. Setting one delegate does not
        /// affect the other two.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj a)
        {
            if (m_ondatasetchangedDelegate != null)
            {
                m_ondatasetchangedDelegate(a);
            }
        }

        public void ondataavailable(IHTMLEventObj a)
        {
            if (m_ondataavailableDelegate != null)
            {
                m_ondataavailableDelegate(a);
            }
        }

        public void ondatasetcomplete(IHTMLEventObj a)
        {
            if (m_ondatasetcompleteDelegate != null)
            {
                m_ondatasetcompleteDelegate(a);
            }
        }

        public void onlosecapture(IHTMLEventObj a)
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate(a);
            }
        }

        public void onpropertychange(IHTMLEventObj a)
        {
            if (m_onpropertychangeDelegate != null)
            {
                m_onpropertychangeDelegate(a);
            }
        }

        public void onscroll(IHTMLEventObj a)
        {
            if (m_onscrollDelegate != null)
            {
                m_onscrollDelegate(a);
            }
        }

        /// <summary>
        /// onfocus and onblur are void, as are onfocusin and onfocusout above. Each of the four has
        /// its own field, so assigning one delegate does not cover the others.
        /// </summary>
        public void onfocus(IHTMLEventObj a)
        {
            if (m_onfocusDelegate != null)
            {
                m_onfocusDelegate(a);
            }
        }

        public void onblur(IHTMLEventObj a)
        {
            if (m_onblurDelegate != null)
            {
                m_onblurDelegate(a);
            }
        }

        public void onresize(IHTMLEventObj a)
        {
            if (m_onresizeDelegate != null)
            {
                m_onresizeDelegate(a);
            }
        }

        /// <summary>
        /// In the drag group, ondragstart, ondrag, ondragenter, ondragover and ondrop return bool,
        /// while ondragend and ondragleave are void. Each of the bool ones yields false until its
        /// delegate is set.
        /// </summary>
        public bool ondrag(IHTMLEventObj a)
        {
            return m_ondragDelegate != null && m_ondragDelegate(a);
        }

        public void ondragend(IHTMLEventObj a)
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate(a);
            }
        }

        public bool ondragenter(IHTMLEventObj a)
        {
            return m_ondragenterDelegate != null && m_ondragenterDelegate(a);
        }

        public bool ondragover(IHTMLEventObj a)
        {
            return m_ondragoverDelegate != null && m_ondragoverDelegate(a);
        }

        /// <summary>
        /// Being internal, this constructor can be called only from inside the same assembly. The
        /// explicit null assignments equal the runtime's default field values, so a fresh instance
        /// behaves exactly as if no handler were set: void methods do nothing and bool methods
        /// return false.
        /// </summary>
        internal HTMLElementEvents2_SinkHelper()
        {
            // m_dwCookie starts at zero. No method here reads it, so any meaning of the value is
            // set by whatever code assigns it later.
            this.m_dwCookie = 0;
            // The delegate fields are cleared in the same order as the handler methods above, one
            // assignment per handler. When a handler is added, its field should be added here too,
            // to keep that order matched.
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
            // The drag group's fields are reset like all the others. Until they are assigned,
            // ondrag, ondragenter and ondragover keep answering false.
            this.m_ondragDelegate = null;
            this.m_ondragendDelegate = null;
            this.m_ondragenterDelegate = null;
            this.m_ondragoverDelegate = null;
        }
    }
}
