/*
 * Declares PrintToolClass, a ComImport wrapper whose new activates the COM object named by its
 * GUID. Every member is an extern InternalCall that the runtime forwards to that object. AddCode
 * and Execute carry DispIds 10001 and 10002 for late-bound callers. The class also has the same
 * session and class-info members as the wrappers in HelperClasses.cs.
 */
namespace MelnoRio {
    using System;
    
    
    /// <summary>
    /// PrintTool Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("05a36b55-5d43-49f7-baae-37be8a688b02")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PrintToolClass : IPrintTool, PrintTool, IInitializeSession, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, ISessionable {
        
        /// <summary>
        /// szCode crosses as a BSTR. DispId 10001 identifies it for late-bound calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddCode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCode);
        
        /// <summary>
        /// szProgId and szCmd cross as BSTRs and vWhere as a VARIANT, so vWhere can carry any type
        /// that COM can hold in a VARIANT. The VARIANT result comes back as a boxed object whose
        /// runtime type the caller must check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10002)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Execute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szProgId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCmd);
        
        /// <summary>
        /// Passes an ISession pointer and returns a SessionType, like the session-aware classes in
        /// HelperClasses.cs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SessionType InitializeSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

        /// <summary>
        /// Reached only through a RensaTo.IProvideClassInfo2 reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.InAttribute()] uint dwGuidKind, out System.Guid pGUID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
    }
}
