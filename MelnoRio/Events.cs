using System.Runtime.InteropServices;

namespace MelnoRio
{
	/// <summary>
	/// The .NET side of the two source interfaces: ComEventInterface joins each to its event
	/// provider (_IProgressEvents_SinkHelper.cs, AdoSessionClass.cs).
	/// </summary>
	[ComEventInterface(typeof(RensaTo._IProgressEvents), typeof(_IProgressEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IProgressEvents_Event
	{
		/// <summary>
		/// _IProgressEvents_EventProvider has to supply each of these ten events, so renaming or
		/// dropping one changes what the provider must implement.
		/// </summary>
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
	/// Unlike the progress interface, _ICollectionEvents is written without the RensaTo prefix, so
	/// it resolves to whichever type of that name is visible from MelnoRio.
	/// </summary>
	[ComEventInterface(typeof(_ICollectionEvents), typeof(_ICollectionEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _ICollectionEvents_Event
	{
		event _ICollectionEvents_UpdateCollectionEventHandler UpdateCollection;
		event _ICollectionEvents_ObjectDeletedEventHandler ObjectDeleted;
		event _ICollectionEvents_ObjectAddedEventHandler ObjectAdded;
	}

	/// <summary>
	/// The provider's add_/remove_ methods cannot implement the events themselves in C#; these
	/// call them.
	/// </summary>
	internal sealed partial class _ICollectionEvents_EventProvider
	{
		/// <summary>
		/// These are explicit implementations, so they run only through a _ICollectionEvents_Event
		/// reference, such as a ServerCollection.
		/// </summary>
		event _ICollectionEvents_UpdateCollectionEventHandler _ICollectionEvents_Event.UpdateCollection { add { add_UpdateCollection(value); } remove { remove_UpdateCollection(value); } }
		event _ICollectionEvents_ObjectDeletedEventHandler _ICollectionEvents_Event.ObjectDeleted { add { add_ObjectDeleted(value); } remove { remove_ObjectDeleted(value); } }
		event _ICollectionEvents_ObjectAddedEventHandler _ICollectionEvents_Event.ObjectAdded { add { add_ObjectAdded(value); } remove { remove_ObjectAdded(value); } }
	}
}
