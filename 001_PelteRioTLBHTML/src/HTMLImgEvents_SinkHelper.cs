/*
 * Forwards calls made on the HTMLImgEvents COM event interface to managed delegates stored in
 * fields of this class, one field per event. Each method reads its own field and invokes it with
 * no arguments when it is set. Methods declared bool pass the delegate's result back to the COM
 * caller, or return false when no delegate is set; void methods simply do nothing in that case.
 * The internal constructor sets m_dwCookie to 0 and clears every delegate field these methods
 * read, so a new sink ignores all events until code assigns handlers. The class is hidden in type
 * libraries and, with ClassInterfaceType.None, exposes only its implemented interfaces to COM.
 */
namespace PelteRio.TLB.HTML
{
   using System.Runtime;
   using System.Runtime.InteropServices;
   
   
   ///<summary>
   /// HTMLImgEvents_SinkHelper used to sink events from the HTMLImgClass COM object.
   ///</summary>
   [TypeLibType(TypeLibTypeFlags.FHidden)]
   [ClassInterface(ClassInterfaceType.None)]
   public sealed partial class HTMLImgEvents_SinkHelper : HTMLImgEvents
   {
      /// <summary>
      /// Void events all follow this shape: if the matching delegate field is set it is called with
      /// no arguments, otherwise the call returns with no effect. An exception thrown by the
      /// handler is not caught here and leaves this method toward the COM caller.
      /// </summary>
      public void onerror()
      {
         if (m_onerrorDelegate != null)
         {
            m_onerrorDelegate();
         }
      }
      public void onabort()
      {
         if (m_onabortDelegate != null)
         {
            m_onabortDelegate();
         }
      }
      public void ondragleave()
      {
         if (m_ondragleaveDelegate != null)
         {
            m_ondragleaveDelegate();
         }
      }
      /// <summary>
      /// Bool events hand the delegate's own result straight back to the COM caller. If the field
      /// holds several combined handlers, C# delegate invocation runs them in order and passes on
      /// only the last one's return value; for example, handlers returning true then false make
      /// ondrop return false.
      /// </summary>
      public bool ondrop()
      {
         if (m_ondropDelegate != null)
         {
            return m_ondropDelegate();
         }
         // With no handler attached the answer is always false, so the caller cannot tell an
         // unhandled event from a handler that returned false.
         return false;
      }
      /// <summary>
      /// The clipboard events onbeforecut, oncut, onbeforecopy, oncopy, onbeforepaste and onpaste
      /// all share the same bool shape: the delegate's result when the field is set, false
      /// otherwise.
      /// </summary>
      public bool onbeforecut()
      {
         if (m_onbeforecutDelegate != null)
         {
            return m_onbeforecutDelegate();
         }
         return false;
      }
      public bool oncut()
      {
         if (m_oncutDelegate != null)
         {
            return m_oncutDelegate();
         }
         return false;
      }
      public bool onbeforecopy()
      {
         if (m_onbeforecopyDelegate != null)
         {
            return m_onbeforecopyDelegate();
         }
         return false;
      }
      public bool oncopy()
      {
         if (m_oncopyDelegate != null)
         {
            return m_oncopyDelegate();
         }
         return false;
      }
      public bool onbeforepaste()
      {
         if (m_onbeforepasteDelegate != null)
         {
            return m_onbeforepasteDelegate();
         }
         return false;
      }
      public bool onpaste()
      {
         if (m_onpasteDelegate != null)
         {
            return m_onpasteDelegate();
         }
         return false;
      }
      /// <summary>
      /// Worked case: with m_oncontextmenuDelegate null, oncontextmenu skips the branch and returns
      /// false; once a handler returning true is assigned, the same call returns true.
      /// </summary>
      public bool oncontextmenu()
      {
         if (m_oncontextmenuDelegate != null)
         {
            return m_oncontextmenuDelegate();
         }
         return false;
      }
      /// <summary>
      /// The row and cell events carry no arguments and no return value, so a handler receives
      /// nothing through this sink beyond the fact that the event fired.
      /// </summary>
      public void onrowsdelete()
      {
         if (m_onrowsdeleteDelegate != null)
         {
            m_onrowsdeleteDelegate();
         }
      }
      public void onrowsinserted()
      {
         if (m_onrowsinsertedDelegate != null)
         {
            m_onrowsinsertedDelegate();
         }
      }
      public void oncellchange()
      {
         if (m_oncellchangeDelegate != null)
         {
            m_oncellchangeDelegate();
         }
      }
      /// <summary>
      /// No state is kept between calls; the handler that runs is whatever the field holds at the
      /// moment of the call, so reassigning the field takes effect on the next event.
      /// </summary>
      public void onreadystatechange()
      {
         if (m_onreadystatechangeDelegate != null)
         {
            m_onreadystatechangeDelegate();
         }
      }
      public void onbeforeeditfocus()
      {
         if (m_onbeforeeditfocusDelegate != null)
         {
            m_onbeforeeditfocusDelegate();
         }
      }
      public void onlayoutcomplete()
      {
         if (m_onlayoutcompleteDelegate != null)
         {
            m_onlayoutcompleteDelegate();
         }
      }
      public void onpage()
      {
         if (m_onpageDelegate != null)
         {
            m_onpageDelegate();
         }
      }
      /// <summary>
      /// onbeforedeactivate and onbeforeactivate return the handler's bool, while onactivate and
      /// ondeactivate further down are void and return nothing.
      /// </summary>
      public bool onbeforedeactivate()
      {
         if (m_onbeforedeactivateDelegate != null)
         {
            return m_onbeforedeactivateDelegate();
         }
         return false;
      }
      public bool onbeforeactivate()
      {
         if (m_onbeforeactivateDelegate != null)
         {
            return m_onbeforeactivateDelegate();
         }
         return false;
      }
      public void onmove()
      {
         if (m_onmoveDelegate != null)
         {
            m_onmoveDelegate();
         }
      }
      /// <summary>
      /// oncontrolselect, onmovestart and onresizestart return bool, while onmove, onmoveend and
      /// onresizeend are void; keep each signature as declared, since the class must implement
      /// HTMLImgEvents exactly.
      /// </summary>
      public bool oncontrolselect()
      {
         if (m_oncontrolselectDelegate != null)
         {
            return m_oncontrolselectDelegate();
         }
         return false;
      }
      public bool onmovestart()
      {
         if (m_onmovestartDelegate != null)
         {
            return m_onmovestartDelegate();
         }
         return false;
      }
      public void onmoveend()
      {
         if (m_onmoveendDelegate != null)
         {
            m_onmoveendDelegate();
         }
      }
      public bool onresizestart()
      {
         if (m_onresizestartDelegate != null)
         {
            return m_onresizestartDelegate();
         }
         return false;
      }
      public void onresizeend()
      {
         if (m_onresizeendDelegate != null)
         {
            m_onresizeendDelegate();
         }
      }
      public void onmouseenter()
      {
         if (m_onmouseenterDelegate != null)
         {
            m_onmouseenterDelegate();
         }
      }
      public void onmouseleave()
      {
         if (m_onmouseleaveDelegate != null)
         {
            m_onmouseleaveDelegate();
         }
      }
      /// <summary>
      /// Among the events named onmouse..., onmousewheel is the only one returning bool;
      /// onmouseenter, onmouseleave, onmouseout, onmouseover, onmousemove, onmousedown and
      /// onmouseup are void.
      /// </summary>
      public bool onmousewheel()
      {
         if (m_onmousewheelDelegate != null)
         {
            return m_onmousewheelDelegate();
         }
         return false;
      }
      public void onactivate()
      {
         if (m_onactivateDelegate != null)
         {
            m_onactivateDelegate();
         }
      }
      public void ondeactivate()
      {
         if (m_ondeactivateDelegate != null)
         {
            m_ondeactivateDelegate();
         }
      }
      public void onfocusin()
      {
         if (m_onfocusinDelegate != null)
         {
            m_onfocusinDelegate();
         }
      }
      public void onfocusout()
      {
         if (m_onfocusoutDelegate != null)
         {
            m_onfocusoutDelegate();
         }
      }
      /// <summary>
      /// A handler assigned after this event has been raised does not see it; the method only
      /// forwards calls that arrive while the field is set.
      /// </summary>
      public void onload()
      {
         if (m_onloadDelegate != null)
         {
            m_onloadDelegate();
         }
      }
      public bool onhelp()
      {
         if (m_onhelpDelegate != null)
         {
            return m_onhelpDelegate();
         }
         return false;
      }
      /// <summary>
      /// onclick, ondblclick and onkeypress return the handler's bool, whereas onkeydown and
      /// onkeyup after them are void.
      /// </summary>
      public bool onclick()
      {
         if (m_onclickDelegate != null)
         {
            return m_onclickDelegate();
         }
         return false;
      }
      public bool ondblclick()
      {
         if (m_ondblclickDelegate != null)
         {
            return m_ondblclickDelegate();
         }
         return false;
      }
      public bool onkeypress()
      {
         if (m_onkeypressDelegate != null)
         {
            return m_onkeypressDelegate();
         }
         return false;
      }
      public void onkeydown()
      {
         if (m_onkeydownDelegate != null)
         {
            m_onkeydownDelegate();
         }
      }
      public void onkeyup()
      {
         if (m_onkeyupDelegate != null)
         {
            m_onkeyupDelegate();
         }
      }
      public void onmouseout()
      {
         if (m_onmouseoutDelegate != null)
         {
            m_onmouseoutDelegate();
         }
      }
      public void onmouseover()
      {
         if (m_onmouseoverDelegate != null)
         {
            m_onmouseoverDelegate();
         }
      }
      public void onmousemove()
      {
         if (m_onmousemoveDelegate != null)
         {
            m_onmousemoveDelegate();
         }
      }
      public void onmousedown()
      {
         if (m_onmousedownDelegate != null)
         {
            m_onmousedownDelegate();
         }
      }
      public void onmouseup()
      {
         if (m_onmouseupDelegate != null)
         {
            m_onmouseupDelegate();
         }
      }
      /// <summary>
      /// onselectstart follows the bool shape, so with no handler it reports false to the caller.
      /// </summary>
      public bool onselectstart()
      {
         if (m_onselectstartDelegate != null)
         {
            return m_onselectstartDelegate();
         }
         return false;
      }
      public void onfilterchange()
      {
         if (m_onfilterchangeDelegate != null)
         {
            m_onfilterchangeDelegate();
         }
      }
      public bool ondragstart()
      {
         if (m_ondragstartDelegate != null)
         {
            return m_ondragstartDelegate();
         }
         return false;
      }
      /// <summary>
      /// The data-binding events mix signatures: onbeforeupdate, onerrorupdate and onrowexit return
      /// bool, while onafterupdate, onrowenter, ondatasetchanged, ondataavailable and
      /// ondatasetcomplete are void.
      /// </summary>
      public bool onbeforeupdate()
      {
         if (m_onbeforeupdateDelegate != null)
         {
            return m_onbeforeupdateDelegate();
         }
         return false;
      }
      public void onafterupdate()
      {
         if (m_onafterupdateDelegate != null)
         {
            m_onafterupdateDelegate();
         }
      }
      public bool onerrorupdate()
      {
         if (m_onerrorupdateDelegate != null)
         {
            return m_onerrorupdateDelegate();
         }
         return false;
      }
      public bool onrowexit()
      {
         if (m_onrowexitDelegate != null)
         {
            return m_onrowexitDelegate();
         }
         return false;
      }
      public void onrowenter()
      {
         if (m_onrowenterDelegate != null)
         {
            m_onrowenterDelegate();
         }
      }
      public void ondatasetchanged()
      {
         if (m_ondatasetchangedDelegate != null)
         {
            m_ondatasetchangedDelegate();
         }
      }
      public void ondataavailable()
      {
         if (m_ondataavailableDelegate != null)
         {
            m_ondataavailableDelegate();
         }
      }
      public void ondatasetcomplete()
      {
         if (m_ondatasetcompleteDelegate != null)
         {
            m_ondatasetcompleteDelegate();
         }
      }
      public void onlosecapture()
      {
         if (m_onlosecaptureDelegate != null)
         {
            m_onlosecaptureDelegate();
         }
      }
      public void onpropertychange()
      {
         if (m_onpropertychangeDelegate != null)
         {
            m_onpropertychangeDelegate();
         }
      }
      public void onscroll()
      {
         if (m_onscrollDelegate != null)
         {
            m_onscrollDelegate();
         }
      }
      public void onfocus()
      {
         if (m_onfocusDelegate != null)
         {
            m_onfocusDelegate();
         }
      }
      public void onblur()
      {
         if (m_onblurDelegate != null)
         {
            m_onblurDelegate();
         }
      }
      public void onresize()
      {
         if (m_onresizeDelegate != null)
         {
            m_onresizeDelegate();
         }
      }
      /// <summary>
      /// The drag events split the same way: ondragstart, ondrag, ondragenter, ondragover and
      /// ondrop return bool, while ondragend and ondragleave are void.
      /// </summary>
      public bool ondrag()
      {
         if (m_ondragDelegate != null)
         {
            return m_ondragDelegate();
         }
         return false;
      }
      public void ondragend()
      {
         if (m_ondragendDelegate != null)
         {
            m_ondragendDelegate();
         }
      }
      public bool ondragenter()
      {
         if (m_ondragenterDelegate != null)
         {
            return m_ondragenterDelegate();
         }
         return false;
      }
      /// <summary>
      /// Like every bool method in this class, ondragover returns false when its field is null.
      /// </summary>
      public bool ondragover()
      {
         if (m_ondragoverDelegate != null)
         {
            return m_ondragoverDelegate();
         }
         return false;
      }
      /// <summary>
      /// creates a new HTMLImgEvents_SinkHelper and sets
      /// all the delegate references to null.
      /// </summary>
      internal HTMLImgEvents_SinkHelper()
      {
         // The constructor is internal, so only code in this assembly can create a sink.
         // m_dwCookie starts at 0 and each delegate field read by the methods above is set to
         // null, so a fresh instance ignores every event until a field is assigned.
         m_dwCookie = 0;
         // Null is already the default for a delegate field; these assignments restate that
         // starting state, one field per event, in the same order as the methods above.
         m_onerrorDelegate = null;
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
         // When an event method is added, add its field reset here as well so the constructor
         // keeps clearing every delegate the methods read.
         m_ondragoverDelegate = null;
      }
   }
}
