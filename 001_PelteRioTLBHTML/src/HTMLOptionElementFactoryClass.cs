/*
 * Declares a COM-imported class that has no managed body: the runtime routes calls on it to the
 * COM object registered under the GUID. DefaultMember and DispId(0) make create its default
 * member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace PelteRio.TLB.HTML
{
	[TypeLibType(2)]
	[Guid("3050F38D-98B5-11CF-BB82-00AA00BDCE0B")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[DefaultMember("create")]
	public class HTMLOptionElementFactoryClass : IHTMLOptionElementFactory, HTMLOptionElementFactory
	{
		/// <summary>
		/// Each optional argument is marshaled as a VARIANT, and the COM interface pointer that
		/// comes back is wrapped as IHTMLOptionElement.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		public virtual extern IHTMLOptionElement create([In][Optional][MarshalAs(UnmanagedType.Struct)] object text, [In][Optional][MarshalAs(UnmanagedType.Struct)] object value, [In][Optional][MarshalAs(UnmanagedType.Struct)] object defaultSelected, [In][Optional][MarshalAs(UnmanagedType.Struct)] object selected);
	}
}
