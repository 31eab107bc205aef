/*
 * Declares the dual COM session interface that .NET code uses to open transactions, create, save
 * and resync objects, report action status and progress, and save or restore state on a native
 * session object. Each call is forwarded by the runtime to the COM implementation, either through
 * its vtable slot or, for late-bound callers, its DispId. The Connection property hands back the
 * session's ADO connection object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RensaTo;

namespace MelnoRio
{
	/// <summary>
	/// The GUID must match the native interface for QueryInterface to succeed, and since
	/// declaration order fixes vtable positions, members are kept in the native order.
	/// </summary>
	[Guid("9AEDDD2A-3098-4474-BA75-4500D0F29A1F")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IAdoSession : IBaseRoot
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITransactionOpt OpenTransaction();
		/// <summary>
		/// The class id is passed as a BSTR; vWhere is an optional VARIANT, so callers may omit it.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateObject([In][MarshalAs(UnmanagedType.BStr)] string sCLSID, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);
		/// <summary>
		/// Both string arguments after the class id are marked Optional and marshaled as BSTRs.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateObjectEx([In][MarshalAs(UnmanagedType.BStr)] string sCLSID, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sPath, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sClone);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Resync();
		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IReference NewRef([In][MarshalAs(UnmanagedType.IDispatch)] object pObject);
		/// <summary>
		/// Differs from CreateObject by the extra int iROSaveMode, which is passed through
		/// unchanged.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateObjectRO([In][MarshalAs(UnmanagedType.BStr)] string sCLSID, [In] int iROSaveMode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);
		/// <summary>
		/// WillAction, ActionCompleted and ActionFailed each take one BSTR of literal text.
		/// </summary>
		[DispId(176)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WillAction([In][MarshalAs(UnmanagedType.BStr)] string wsActionName);
		[DispId(177)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActionCompleted([In][MarshalAs(UnmanagedType.BStr)] string wsActionName);
		[DispId(178)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActionFailed([In][MarshalAs(UnmanagedType.BStr)] string sWhyFailed);
		/// <summary>
		/// The enum value travels as its integer and selects the message kind the native side
		/// receives.
		/// </summary>
		[DispId(1151)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendMessage([In] ProgressMessageFlagsEnum eAction, [In][MarshalAs(UnmanagedType.BStr)] string sMessage);
		/// <summary>
		/// These Id variants replace literal text with an int message id plus a BSTR parameter.
		/// </summary>
		[DispId(179)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WillActionId([In] int MsgId, [In][MarshalAs(UnmanagedType.BStr)] string MsgParam);
		[DispId(180)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActionCompletedId([In] int MsgId, [In][MarshalAs(UnmanagedType.BStr)] string MsgParam);
		[DispId(181)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ActionFailedId([In] int MsgId, [In][MarshalAs(UnmanagedType.BStr)] string MsgParam);
		[DispId(182)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendMessageId([In] ProgressMessageFlagsEnum eAction, [In] int MsgId, [In][MarshalAs(UnmanagedType.BStr)] string MsgParam);
		[DispId(2462)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetOption(int _lOption, [MarshalAs(UnmanagedType.BStr)] string _sValue);
		/// <summary>
		/// Takes a percentage and returns the native side's int result unchanged.
		/// </summary>
		[DispId(58)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Progress([In] int iPercentage);
		[DispId(1649)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendAction([In] InsectActionFlagEnum eAction, [In][MarshalAs(UnmanagedType.BStr)] string sMessage);
		[DispId(1650)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveObject([In][MarshalAs(UnmanagedType.IDispatch)] object pObject);
		[DispId(50)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SaveState();
		/// <summary>
		/// iAbort is a plain int passed through as is.
		/// </summary>
		[DispId(60)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RestoreState([In] int iAbort);
		/// <summary>
		/// This Dispose is an ordinary COM method with its own DispId, called like any other
		/// member.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Dispose();
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearState();
		/// <summary>
		/// The session's open ADO connection (read in SyteTor/dokument.cs); no DispId is given for it.
		/// </summary>
		ADODB.Connection Connection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
