/*
 * Declares a dispatch-only COM interface whose two methods each take a number and a BSTR text and
 * return an int.
 */
namespace MelnoRio
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("385DAD36-858F-4F1B-AAB8-742B1B1E04E6"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOPMessageBox
    {
        /// <summary>
        /// PreserveSig keeps the int result exactly as declared; calls are routed through
        /// IDispatch, so the DispIds decide which method runs, not the member order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(180)]
        int Show([In] int Number, [In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(181)]
        int ShowInCurrentViewContext([In] int Number, [In, MarshalAs(UnmanagedType.BStr)] string Text);
    }
}
