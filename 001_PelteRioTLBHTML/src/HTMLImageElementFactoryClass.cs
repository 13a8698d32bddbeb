/*
 * Declares a COM-imported class whose one method, create, has no managed body: the runtime
 * forwards each call to the underlying COM object, which returns an image element interface.
 */
namespace PelteRio.TLB.HTML {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("create")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("3050F38F-98B5-11CF-BB82-00AA00BDCE0B")]
    public class HTMLImageElementFactoryClass : IHTMLImageElementFactory, HTMLImageElementFactory {
        /// <summary>
        /// The extern InternalCall declaration makes the runtime route the call through COM
        /// interop. DispId 0 matches the DefaultMember attribute, so late-bound callers reach
        /// create as the default member. Width and height are marshalled as VARIANTs and may be
        /// omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IHTMLImgElement create([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object width, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object height);
    }
}
