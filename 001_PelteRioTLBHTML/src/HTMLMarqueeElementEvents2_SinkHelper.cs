/*
 * Relays marquee element events to handler delegates, with one public method per event. Each
 * method takes the IHTMLEventObj it is given and passes that same reference to its own handler
 * field, but only when the field is set. Void methods return nothing. Bool methods return true
 * only when a handler exists and that handler answers true. The internal constructor sets
 * m_dwCookie to 0 and clears every handler field, so a new instance forwards nothing until
 * handlers are assigned. The attributes hide the class in the type library and stop a COM class
 * interface from being generated for it.
 */
using System.Runtime.InteropServices;

namespace PelteRio.TLB.HTML
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed partial class HTMLMarqueeElementEvents2_SinkHelper
	{
		#region Delegates
        public	void				onbounce( IHTMLEventObj a)
		{
			// The ?. operator reads the field once and calls only a non-null value. Clearing the
			// handler on another thread between the check and the call therefore cannot cause a
			// NullReferenceException here, and an unset handler just means the event is ignored.
			this.m_onbounceDelegate?.Invoke(a);
		}

        public	void				onfinish( IHTMLEventObj a)
		{
			this.m_onfinishDelegate?.Invoke(a);
		}

        public	void				onstart( IHTMLEventObj a)
		{
			this.m_onstartDelegate?.Invoke(a);
		}

		public	void				ondragleave( IHTMLEventObj a)
		{
			this.m_ondragleaveDelegate?.Invoke(a);
		}

        /// <summary>
        /// If the field holds a combined delegate, Invoke runs every handler in order, but only the
        /// last handler's return value reaches this comparison.
        /// </summary>
        public	bool				ondrop( IHTMLEventObj a)
		{
            // The handler's answer is reduced to a plain bool. With no handler, the ?. expression
            // gives a null bool?, and null == true is false, so the method returns false. A
            // handler that returns true gives true, and one that returns false gives false.
            return (this.m_ondropDelegate?.Invoke(a) == true);
		}

        public	bool				onbeforecut( IHTMLEventObj a)
		{
            return (this.m_onbeforecutDelegate?.Invoke(a) == true);
		}

        public	bool				oncut( IHTMLEventObj a)
		{
            return (this.m_oncutDelegate?.Invoke(a) == true);
		}

        public	bool				onbeforecopy( IHTMLEventObj a)
		{
            return (this.m_onbeforecopyDelegate?.Invoke(a) == true);
		}

        public	bool				oncopy( IHTMLEventObj a)
		{
            return (this.m_oncopyDelegate?.Invoke(a) == true);
		}

        public	bool				onbeforepaste( IHTMLEventObj a)
		{
            return (this.m_onbeforepasteDelegate?.Invoke(a) == true);
		}

        public	bool				onpaste( IHTMLEventObj a)
		{
            return (this.m_onpasteDelegate?.Invoke(a) == true);
		}

        public	bool				oncontextmenu( IHTMLEventObj a)
		{
            return (this.m_oncontextmenuDelegate?.Invoke(a) == true);
		}

		/// <summary>
		/// The row and cell notifications follow the void pattern. The event object goes to the
		/// handler as it is, and the caller gets nothing back.
		/// </summary>
		public	void				onrowsdelete( IHTMLEventObj a)
		{
			this.m_onrowsdeleteDelegate?.Invoke(a);
		}

		public	void				onrowsinserted( IHTMLEventObj a)
		{
			this.m_onrowsinsertedDelegate?.Invoke(a);
		}

		public	void				oncellchange( IHTMLEventObj a)
		{
			this.m_oncellchangeDelegate?.Invoke(a);
		}

		public	void				onreadystatechange( IHTMLEventObj a)
		{
			this.m_onreadystatechangeDelegate?.Invoke(a);
		}

		public	void				onlayoutcomplete( IHTMLEventObj a)
		{
			this.m_onlayoutcompleteDelegate?.Invoke(a);
		}

		public	void				onpage( IHTMLEventObj a)
		{
			this.m_onpageDelegate?.Invoke(a);
		}

		public	void				onmouseenter( IHTMLEventObj a)
		{
			this.m_onmouseenterDelegate?.Invoke(a);
		}

		public	void				onmouseleave( IHTMLEventObj a)
		{
			this.m_onmouseleaveDelegate?.Invoke(a);
		}

		public	void				onactivate( IHTMLEventObj a)
		{
			this.m_onactivateDelegate?.Invoke(a);
		}

		public	void				ondeactivate( IHTMLEventObj a)
		{
			this.m_ondeactivateDelegate?.Invoke(a);
		}

        /// <summary>
        /// Before-activation and before-deactivation events are bool methods, while the matching
        /// onactivate and ondeactivate methods are void. Only the "before" side reports an answer.
        /// </summary>
        public	bool				onbeforedeactivate( IHTMLEventObj a)
		{
            return (this.m_onbeforedeactivateDelegate?.Invoke(a) == true);
		}

        public	bool				onbeforeactivate( IHTMLEventObj a)
		{
            return (this.m_onbeforeactivateDelegate?.Invoke(a) == true);
		}

		public	void				onfocusin( IHTMLEventObj a)
		{
			this.m_onfocusinDelegate?.Invoke(a);
		}

		public	void				onfocusout( IHTMLEventObj a)
		{
			this.m_onfocusoutDelegate?.Invoke(a);
		}

		public	void				onmove( IHTMLEventObj a)
		{
			this.m_onmoveDelegate?.Invoke(a);
		}

        /// <summary>
        /// oncontrolselect, onmovestart and onresizestart return the handler's bool. onmoveend and
        /// onresizeend, by contrast, are void, so the end of a move or resize reports no answer.
        /// </summary>
        public	bool				oncontrolselect( IHTMLEventObj a)
		{
            return (this.m_oncontrolselectDelegate?.Invoke(a) == true);
		}

        public	bool				onmovestart( IHTMLEventObj a)
		{
            return (this.m_onmovestartDelegate?.Invoke(a) == true);
		}

		public	void				onmoveend( IHTMLEventObj a)
		{
			this.m_onmoveendDelegate?.Invoke(a);
		}

        public	bool				onresizestart( IHTMLEventObj a)
		{
            return (this.m_onresizestartDelegate?.Invoke(a) == true);
		}

		public	void				onresizeend( IHTMLEventObj a)
		{
			this.m_onresizeendDelegate?.Invoke(a);
		}

        /// <summary>
        /// An unset onmousewheel handler makes this return false, the same as a handler that
        /// explicitly returns false. The caller cannot tell the two cases apart.
        /// </summary>
        public	bool				onmousewheel( IHTMLEventObj a)
		{
            return (this.m_onmousewheelDelegate?.Invoke(a) == true);
		}

		public	void				onchange( IHTMLEventObj a)
		{
			this.m_onchangeDelegate?.Invoke(a);
		}

		public	void				onselect( IHTMLEventObj a)
		{
			this.m_onselectDelegate?.Invoke(a);
		}

        public	bool				onhelp( IHTMLEventObj a)
		{
            return (this.m_onhelpDelegate?.Invoke(a) == true);
		}

        public	bool				onclick( IHTMLEventObj a)
		{
            return (this.m_onclickDelegate?.Invoke(a) == true);
		}

        public	bool				ondblclick( IHTMLEventObj a)
		{
            return (this.m_ondblclickDelegate?.Invoke(a) == true);
		}

        public	bool				onkeypress( IHTMLEventObj a)
		{
            return (this.m_onkeypressDelegate?.Invoke(a) == true);
		}

		public	void				onkeydown( IHTMLEventObj a)
		{
			this.m_onkeydownDelegate?.Invoke(a);
		}

		public	void				onkeyup( IHTMLEventObj a)
		{
			this.m_onkeyupDelegate?.Invoke(a);
		}

		public	void				onmouseout( IHTMLEventObj a)
		{
			this.m_onmouseoutDelegate?.Invoke(a);
		}

		public	void				onmouseover( IHTMLEventObj a)
		{
			this.m_onmouseoverDelegate?.Invoke(a);
		}

		public	void				onmousemove( IHTMLEventObj a)
		{
			this.m_onmousemoveDelegate?.Invoke(a);
		}

		public	void				onmousedown( IHTMLEventObj a)
		{
			this.m_onmousedownDelegate?.Invoke(a);
		}

		public	void				onmouseup( IHTMLEventObj a)
		{
			this.m_onmouseupDelegate?.Invoke(a);
		}

        /// <summary>
        /// The selection-start event returns the handler's answer, while the onselect method above
        /// it is void. Only the start of a selection reports a result.
        /// </summary>
        public	bool				onselectstart( IHTMLEventObj a)
		{
            return (this.m_onselectstartDelegate?.Invoke(a) == true);
		}

		public	void				onfilterchange( IHTMLEventObj a)
		{
			this.m_onfilterchangeDelegate?.Invoke(a);
		}

        public	bool				ondragstart( IHTMLEventObj a)
		{
            return (this.m_ondragstartDelegate?.Invoke(a) == true);
		}

        /// <summary>
        /// onbeforeupdate and onerrorupdate return the handler's bool, while onafterupdate between
        /// them is void. Turning one of these into the other also changes what its delegate field
        /// must return, because the == true comparison needs a bool result from Invoke.
        /// </summary>
        public	bool				onbeforeupdate( IHTMLEventObj a)
		{
            return (this.m_onbeforeupdateDelegate?.Invoke(a) == true);
		}

		public	void				onafterupdate( IHTMLEventObj a)
		{
			this.m_onafterupdateDelegate?.Invoke(a);
		}

        public	bool				onerrorupdate( IHTMLEventObj a)
		{
            return (this.m_onerrorupdateDelegate?.Invoke(a) == true);
		}

        public	bool				onrowexit( IHTMLEventObj a)
		{
            return (this.m_onrowexitDelegate?.Invoke(a) == true);
		}

		public	void				onrowenter( IHTMLEventObj a)
		{
			this.m_onrowenterDelegate?.Invoke(a);
		}

		public	void				ondatasetchanged( IHTMLEventObj a)
		{
			this.m_ondatasetchangedDelegate?.Invoke(a);
		}

		public	void				ondataavailable( IHTMLEventObj a)
		{
			this.m_ondataavailableDelegate?.Invoke(a);
		}

		public	void				ondatasetcomplete( IHTMLEventObj a)
		{
			this.m_ondatasetcompleteDelegate?.Invoke(a);
		}

		/// <summary>
		/// Capture, property-change, scroll, focus and resize notifications are all void relays.
		/// Each does nothing when its field is null.
		/// </summary>
		public	void				onlosecapture( IHTMLEventObj a)
		{
			this.m_onlosecaptureDelegate?.Invoke(a);
		}

		public	void				onpropertychange( IHTMLEventObj a)
		{
			this.m_onpropertychangeDelegate?.Invoke(a);
		}

		public	void				onscroll( IHTMLEventObj a)
		{
			this.m_onscrollDelegate?.Invoke(a);
		}

		public	void				onfocus( IHTMLEventObj a)
		{
			this.m_onfocusDelegate?.Invoke(a);
		}

		public	void				onblur( IHTMLEventObj a)
		{
			this.m_onblurDelegate?.Invoke(a);
		}

		public	void				onresize( IHTMLEventObj a)
		{
			this.m_onresizeDelegate?.Invoke(a);
		}

        public	bool				ondrag( IHTMLEventObj a)
		{
            return (this.m_ondragDelegate?.Invoke(a) == true);
		}

		public	void				ondragend( IHTMLEventObj a)
		{
			this.m_ondragendDelegate?.Invoke(a);
		}

        /// <summary>
        /// Drag entry and drag-over return the handler's bool, while ondragleave and ondragend are
        /// void. ondrag, ondragstart and ondrop also return bool.
        /// </summary>
        public	bool				ondragenter( IHTMLEventObj a)
		{
            return (this.m_ondragenterDelegate?.Invoke(a) == true);
		}

        public	bool				ondragover( IHTMLEventObj a)
		{
            return (this.m_ondragoverDelegate?.Invoke(a) == true);
		}

		#endregion // Delegates

        #region Constructors

        /// <summary>
        /// Because the constructor is internal, only code in the same assembly can create an
        /// instance. Every field starts out cleared.
        /// </summary>
        internal HTMLMarqueeElementEvents2_SinkHelper()
		{
			m_dwCookie = 0;
			// With every handler field null, each void method does nothing and each bool method
			// returns false until a field is assigned.
			this.m_onbounceDelegate = null;
			this.m_onfinishDelegate = null;
			this.m_onstartDelegate = null;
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
			this.m_onchangeDelegate = null;
			this.m_onselectDelegate = null;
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
			// Each event method has its field reset in this list. A field left out of it would
			// still hold the default for a reference type, which is null, so the starting
			// behaviour would not change.
			this.m_ondragoverDelegate = null;
		}

        #endregion // Constructors

    }
}
