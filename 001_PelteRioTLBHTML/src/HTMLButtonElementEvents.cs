/*
 * Declares a managed view of a COM dispatch interface with 63 parameterless members, each bound to
 * a dispatch id rather than to a vtable slot. Because the interface is IDispatch-only, calls go
 * through IDispatch::Invoke, and the runtime matches each member by its DispId attribute; method
 * names and declaration order play no part in that matching. Members returning bool pass a value
 * back to the invoker, while void members return nothing. No state is held here: the interface
 * only fixes an identity (its GUID) and an id table that both sides must agree on.
 */
namespace PelteRio.TLB.HTML {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with this GUID tells the runtime the interface is defined in COM, so its identity
    /// comes from the GUID and must match the one the COM side uses; editing the GUID makes the two
    /// stop matching. TypeLibType 4112 is the sum of TypeLibTypeFlags.FDispatchable (4096) and
    /// FHidden (16), which agrees with the InterfaceIsIDispatch setting below.
    /// </summary>
    [ComImport()]
    [TypeLibType(4112)]
    [GuidAttribute("3050F2B3-98B5-11CF-BB82-00AA00BDCE0B")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLButtonElementEvents {
        /// <summary>
        /// The same three attributes repeat on every member. InternalCall with
        /// MethodCodeType.Runtime means there is no managed body and the runtime supplies the call
        /// path. DispId is the key used for Invoke. PreserveSig keeps the declared return type
        /// instead of rewriting it into an HRESULT-plus-out-parameter form. The large negative ids
        /// are ordinary signed 32-bit values; for example, -2147418102 is 0x8001000A when read as
        /// unsigned hex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418102)]
        [PreserveSig()]
        bool onhelp();
        
        /// <summary>
        /// Small negative ids such as -600 here and -601 below form a block separate from the
        /// 0x8001xxxx ids and from the positive 1014 to 1049 range. All 63 ids in this interface
        /// are distinct, which Invoke-based dispatch needs, since two members sharing an id could
        /// not be told apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-600)]
        [PreserveSig()]
        bool onclick();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-601)]
        [PreserveSig()]
        bool ondblclick();
        
        /// <summary>
        /// This member comes before onkeydown even though its id (-603) is one lower than
        /// onkeydown's (-602). That order is harmless because dispatch uses the id, so members can
        /// be reordered but their ids must not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-603)]
        [PreserveSig()]
        bool onkeypress();
        
        /// <summary>
        /// Unlike onkeypress above, this returns void, so nothing is handed back to the invoker;
        /// switching a member between void and bool changes what the COM side receives as the
        /// result of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-602)]
        [PreserveSig()]
        void onkeydown();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-604)]
        [PreserveSig()]
        void onkeyup();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418103)]
        [PreserveSig()]
        void onmouseout();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418104)]
        [PreserveSig()]
        void onmouseover();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-606)]
        [PreserveSig()]
        void onmousemove();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-605)]
        [PreserveSig()]
        void onmousedown();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-607)]
        [PreserveSig()]
        void onmouseup();
        
        /// <summary>
        /// This is one of the bool-returning members. With PreserveSig the bool is carried back as
        /// the Invoke result, which the runtime's marshaling converts to a COM boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418100)]
        [PreserveSig()]
        bool onselectstart();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418095)]
        [PreserveSig()]
        void onfilterchange();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418101)]
        [PreserveSig()]
        bool ondragstart();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418108)]
        [PreserveSig()]
        bool onbeforeupdate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418107)]
        [PreserveSig()]
        void onafterupdate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418099)]
        [PreserveSig()]
        bool onerrorupdate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418106)]
        [PreserveSig()]
        bool onrowexit();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418105)]
        [PreserveSig()]
        void onrowenter();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418098)]
        [PreserveSig()]
        void ondatasetchanged();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418097)]
        [PreserveSig()]
        void ondataavailable();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418096)]
        [PreserveSig()]
        void ondatasetcomplete();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418094)]
        [PreserveSig()]
        void onlosecapture();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418093)]
        [PreserveSig()]
        void onpropertychange();
        
        /// <summary>
        /// Positive ids such as 1014 here sit among the negative ones with no ordering, so look
        /// members up by id, not by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1014)]
        [PreserveSig()]
        void onscroll();
        
        /// <summary>
        /// onfocus and onblur hold the two lowest 0x8001xxxx ids: -2147418111 is 0x80010001, and
        /// onblur's -2147418112 is 0x80010000.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418111)]
        [PreserveSig()]
        void onfocus();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418112)]
        [PreserveSig()]
        void onblur();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1016)]
        [PreserveSig()]
        void onresize();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418092)]
        [PreserveSig()]
        bool ondrag();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418091)]
        [PreserveSig()]
        void ondragend();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418090)]
        [PreserveSig()]
        bool ondragenter();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418089)]
        [PreserveSig()]
        bool ondragover();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418088)]
        [PreserveSig()]
        void ondragleave();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418087)]
        [PreserveSig()]
        bool ondrop();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418083)]
        [PreserveSig()]
        bool onbeforecut();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418086)]
        [PreserveSig()]
        bool oncut();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418082)]
        [PreserveSig()]
        bool onbeforecopy();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418085)]
        [PreserveSig()]
        bool oncopy();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418081)]
        [PreserveSig()]
        bool onbeforepaste();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418084)]
        [PreserveSig()]
        bool onpaste();
        
        /// <summary>
        /// This member has a positive id (1023) yet returns bool, so the return shape does not
        /// follow the id range; check each member's return type on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1023)]
        [PreserveSig()]
        bool oncontextmenu();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418080)]
        [PreserveSig()]
        void onrowsdelete();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418079)]
        [PreserveSig()]
        void onrowsinserted();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-2147418078)]
        [PreserveSig()]
        void oncellchange();
        
        /// <summary>
        /// -609 is the last of the small negative ids. No member uses -608, so the block from -600
        /// to -609 has one gap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-609)]
        [PreserveSig()]
        void onreadystatechange();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1027)]
        [PreserveSig()]
        void onbeforeeditfocus();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1030)]
        [PreserveSig()]
        void onlayoutcomplete();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1031)]
        [PreserveSig()]
        void onpage();
        
        /// <summary>
        /// The ids from 1033 to 1049 are not in declaration order: onbeforedeactivate is 1034,
        /// onbeforeactivate is 1047, and onmousewheel (1033) appears near the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1034)]
        [PreserveSig()]
        bool onbeforedeactivate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1047)]
        [PreserveSig()]
        bool onbeforeactivate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1035)]
        [PreserveSig()]
        void onmove();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1036)]
        [PreserveSig()]
        bool oncontrolselect();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1038)]
        [PreserveSig()]
        bool onmovestart();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1039)]
        [PreserveSig()]
        void onmoveend();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1040)]
        [PreserveSig()]
        bool onresizestart();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1041)]
        [PreserveSig()]
        void onresizeend();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1042)]
        [PreserveSig()]
        void onmouseenter();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1043)]
        [PreserveSig()]
        void onmouseleave();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1033)]
        [PreserveSig()]
        bool onmousewheel();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1044)]
        [PreserveSig()]
        void onactivate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1045)]
        [PreserveSig()]
        void ondeactivate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1048)]
        [PreserveSig()]
        void onfocusin();
        
        /// <summary>
        /// Any member added here needs an id that the COM side actually sends; a member whose id no
        /// caller uses is never reached, and reusing an existing id would break the uniqueness the
        /// table depends on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1049)]
        [PreserveSig()]
        void onfocusout();
    }
}
