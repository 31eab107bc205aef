/*
 * Declares a dual COM interface that takes code and expression strings as BSTRs. AddCode and
 * ExecuteStatment take code strings, AddObject pairs a name with an IDispatch object, and
 * GetObject returns an IDispatch for a name. Eval and EvalTrace return VARIANT results, and Reset
 * takes no arguments.
 */
namespace MelnoRio
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("25EA395D-34DB-4B1F-A68B-BA11047BCCA9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IScriptRunner
    {
        /// <summary>
        /// vContext is an Optional VARIANT, so C# callers may leave it out; the result comes back
        /// as a VARIANT inside an object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        object Eval([MarshalAs(UnmanagedType.BStr), In] string sExpr, [MarshalAs(UnmanagedType.Struct), In, Optional] object vContext);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void AddCode([MarshalAs(UnmanagedType.BStr), In] string sCode);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        void AddObject([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.IDispatch)] object pObj);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteStatment([In, MarshalAs(UnmanagedType.BStr)] string sCode);
        /// <summary>
        /// Takes the same sExpr and vContext as Eval, preceded by a RensaTo.Trace interface
        /// pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        object EvalTrace([In, MarshalAs(UnmanagedType.Interface)] RensaTo.Trace pTrace, [MarshalAs(UnmanagedType.BStr), In] string sExpr, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vContext);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        object GetObject([MarshalAs(UnmanagedType.BStr), In] string sName);
    }
}
