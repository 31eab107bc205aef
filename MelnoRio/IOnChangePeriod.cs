/*
 * Declares a one-method COM interface based on IUnknown. OnChangePeriod receives a PeriodExt
 * interface pointer, and the call goes through the vtable rather than IDispatch.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("78C0CE59-A957-418F-B391-ABA2F2DFA0BF"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOnChangePeriod
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnChangePeriod([In, MarshalAs(UnmanagedType.Interface)] PeriodExt pPeriodExt);
    }
}
