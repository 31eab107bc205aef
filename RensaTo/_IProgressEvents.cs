using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	/// <summary>
	/// The progress source interface: its GUID is the one _IProgressEvents_EventProvider.Init
	/// looks up, its DispIds those of AdoSessionClass (MelnoRio), its methods those of the sink helper.
	/// </summary>
	[ComImport]
	[Guid("ADAD6691-4935-418F-B535-CD5EC669186B")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IProgressEvents
	{
		/// <summary>
		/// Calls arrive through IDispatch by the DispId below, not by name, so each DispId must
		/// match the native source exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(176)]
		void WillAction([MarshalAs(UnmanagedType.BStr)] string wsActionName);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(177)]
		void ActionCompleted([MarshalAs(UnmanagedType.BStr)] string wsActionName);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(178)]
		void ActionFailed([MarshalAs(UnmanagedType.BStr)] string sWhyFailed);
		/// <summary>
		/// The DispIds are not contiguous; each value stands as given and none may be renumbered to
		/// close the gaps.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1151)]
		void SendMessage(ProgressMessageFlagsEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(179)]
		void WillActionId(int MsgId, [MarshalAs(UnmanagedType.BStr)] string MsgParam);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(180)]
		void ActionCompletedId(int MsgId, [MarshalAs(UnmanagedType.BStr)] string MsgParam);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(181)]
		void ActionFailedId(int MsgId, [MarshalAs(UnmanagedType.BStr)] string MsgParam);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(182)]
		void SendMessageId(ProgressMessageFlagsEnum eAction, int MsgId, [MarshalAs(UnmanagedType.BStr)] string MsgParam);
		/// <summary>
		/// Progress is the only member with a return value; its handler delegate returns int to
		/// match.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(58)]
		int Progress(int iPercentage);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2462)]
		void SetOption(int _lOption, [MarshalAs(UnmanagedType.BStr)] string _sValue);
	}

	/// <summary>
	/// The delegates are for .NET subscribers only; their parameter types and order must mirror the
	/// interface methods one to one.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IProgressEvents_WillActionEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);
	[ComVisible(false)]
	public delegate void _IProgressEvents_ActionCompletedEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);
	[ComVisible(false)]
	public delegate void _IProgressEvents_ActionFailedEventHandler([MarshalAs(UnmanagedType.BStr)] string sWhyFailed);
	[ComVisible(false)]
	public delegate void _IProgressEvents_SendMessageEventHandler(ProgressMessageFlagsEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);
	/// <summary>
	/// Parameter names differ from the interface (param against MsgParam); only types and order
	/// have to agree.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IProgressEvents_WillActionIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
	[ComVisible(false)]
	public delegate void _IProgressEvents_ActionCompletedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
	[ComVisible(false)]
	public delegate void _IProgressEvents_ActionFailedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
	[ComVisible(false)]
	public delegate void _IProgressEvents_SendMessageIdEventHandler(ProgressMessageFlagsEnum eAction, int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
	[ComVisible(false)]
	public delegate int _IProgressEvents_ProgressEventHandler(int iPercentage);
	[ComVisible(false)]
	public delegate void _IProgressEvents_SetOptionEventHandler(int _lOption, [MarshalAs(UnmanagedType.BStr)] string _sValue);

	/// <summary>
	/// The .NET side of the three source interfaces: ComEventInterface joins each to its event
	/// provider (EventProviders.cs, _IDisplayEvents_EventProvider.cs), whose add_/remove_ methods the
	/// events below call.
	/// </summary>
	[ComEventInterface(typeof(_IProgressEvents), typeof(_IProgressEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IProgressEvents_Event
	{
		event _IProgressEvents_WillActionEventHandler WillAction;
		event _IProgressEvents_ActionCompletedEventHandler ActionCompleted;
		event _IProgressEvents_ActionFailedEventHandler ActionFailed;
		event _IProgressEvents_SendMessageEventHandler SendMessage;
		event _IProgressEvents_WillActionIdEventHandler WillActionId;
		event _IProgressEvents_ActionCompletedIdEventHandler ActionCompletedId;
		event _IProgressEvents_ActionFailedIdEventHandler ActionFailedId;
		event _IProgressEvents_SendMessageIdEventHandler SendMessageId;
		event _IProgressEvents_ProgressEventHandler Progress;
		event _IProgressEvents_SetOptionEventHandler SetOption;
	}

	/// <summary>
	/// SendAction is the only event routed through _IInsectEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_IInsectEvents), typeof(_IInsectEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IInsectEvents_Event
	{
		event _IInsectEvents_SendActionEventHandler SendAction;
	}

	[ComEventInterface(typeof(_IDisplayEvents), typeof(_IDisplayEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IDisplayEvents_Event
	{
		event _IDisplayEvents_SelectFieldEventHandler SelectField;
	}

	internal sealed partial class _IProgressEvents_EventProvider
	{
		/// <summary>
		/// Explicit implementations forward to the provider's add_ and remove_ methods, so
		/// subscribing through the interface and calling add_ directly behave the same.
		/// </summary>
		event _IProgressEvents_WillActionEventHandler _IProgressEvents_Event.WillAction { add { add_WillAction(value); } remove { remove_WillAction(value); } }
		event _IProgressEvents_ActionCompletedEventHandler _IProgressEvents_Event.ActionCompleted { add { add_ActionCompleted(value); } remove { remove_ActionCompleted(value); } }
		event _IProgressEvents_ActionFailedEventHandler _IProgressEvents_Event.ActionFailed { add { add_ActionFailed(value); } remove { remove_ActionFailed(value); } }
		event _IProgressEvents_SendMessageEventHandler _IProgressEvents_Event.SendMessage { add { add_SendMessage(value); } remove { remove_SendMessage(value); } }
		event _IProgressEvents_WillActionIdEventHandler _IProgressEvents_Event.WillActionId { add { add_WillActionId(value); } remove { remove_WillActionId(value); } }
		event _IProgressEvents_ActionCompletedIdEventHandler _IProgressEvents_Event.ActionCompletedId { add { add_ActionCompletedId(value); } remove { remove_ActionCompletedId(value); } }
		event _IProgressEvents_ActionFailedIdEventHandler _IProgressEvents_Event.ActionFailedId { add { add_ActionFailedId(value); } remove { remove_ActionFailedId(value); } }
		event _IProgressEvents_SendMessageIdEventHandler _IProgressEvents_Event.SendMessageId { add { add_SendMessageId(value); } remove { remove_SendMessageId(value); } }
		event _IProgressEvents_ProgressEventHandler _IProgressEvents_Event.Progress { add { add_Progress(value); } remove { remove_Progress(value); } }
		event _IProgressEvents_SetOptionEventHandler _IProgressEvents_Event.SetOption { add { add_SetOption(value); } remove { remove_SetOption(value); } }
	}

	internal sealed partial class _IInsectEvents_EventProvider
	{
		event _IInsectEvents_SendActionEventHandler _IInsectEvents_Event.SendAction { add { add_SendAction(value); } remove { remove_SendAction(value); } }
	}
}
