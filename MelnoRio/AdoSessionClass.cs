/*
 * Two pieces of COM interop sit here. The first is an event provider that subscribes managed
 * delegates to a COM object's _ICollectionEvents connection point. The second is a ComImport
 * coclass wrapper whose extern members forward each call to the underlying COM session object. The
 * provider holds its container only through a weak reference and looks up the connection point
 * lazily on the first add_ call; each add_ creates a fresh sink helper, advises it and stores it,
 * with its cookie, in one shared list. Each remove_ finds the first helper holding an equal
 * delegate and unadvises it, and when the last helper of any kind goes it releases the connection
 * point, so a later add_ starts over with Init. All add_ and remove_ calls lock the provider
 * instance itself, so they run one at a time.
 */
using System;

namespace MelnoRio
{
    internal sealed partial class _ICollectionEvents_EventProvider : _ICollectionEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive. Init reads Target each time
        /// it runs; if the container has been collected, Target is null and the call in Init throws
        /// a NullReferenceException.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add_ call, each advised separately with its own
        /// cookie. It is null before the first Init and again after the last helper is removed,
        /// which is how the remove_ methods tell that nothing is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Cached connection point. Null means Init has not run yet, or the last sink was removed
        /// and the point released; the add_ methods test it to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only inside an add_ method's lock. It both finds the connection point and starts a
        /// fresh empty helper list, so the two fields are set together and stay paired.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            Guid uuid;
            // The event interface's id selects its connection point in FindConnectionPoint.
            uuid = typeof(_ICollectionEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref uuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // Any helpers from an earlier round were dropped when the last one was removed, so the
            // list always starts empty here.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes a handler by creating a dedicated sink helper for it. Adding the same handler
        /// twice yields two advised helpers, and two remove_UpdateCollection calls are then needed
        /// to drop both.
        /// </summary>
        public void add_UpdateCollection(_ICollectionEvents_UpdateCollectionEventHandler handler)
        {
            _ICollectionEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try
            {
                // Locks on the provider instance, which all six add_ and remove_ methods share, so
                // changes to the list and the connection point never interleave.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy start: the first subscription, or the first one after the last removal,
                // finds the connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A new helper per subscription, so each handler gets its own cookie and can be
                // unadvised on its own.
                sinkHelper = new _ICollectionEvents_SinkHelper();
                cookie = 0;
                // Advise hands the sink to the COM source and returns the cookie that Unadvise
                // later needs. If Advise throws, the helper is never stored, and the finally block
                // still releases the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the helper because the remove_ methods find helpers by
                // delegate and then need the matching cookie to call Unadvise.
                sinkHelper.m_dwCookie = cookie;
                // The helper's delegate is still null here, so Combine returns handler itself;
                // remove_UpdateCollection relies on this when it compares the stored delegate with
                // Equals.
                sinkHelper.m_UpdateCollectionDelegate = (_ICollectionEvents_UpdateCollectionEventHandler)System.Delegate.Combine(sinkHelper.m_UpdateCollectionDelegate, handler);
                // Stored only after Advise has succeeded, so every helper in the list holds a
                // cookie from a completed Advise.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // lockTaken becomes true only if Monitor.Enter actually took the lock, so Exit is
                // never called on a lock that is not held.
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes one subscription: the first helper whose UpdateCollection delegate equals
        /// handler. A handler that was never added, or a call made before any add_, leaves
        /// everything unchanged.
        /// </summary>
        public void remove_UpdateCollection(_ICollectionEvents_UpdateCollectionEventHandler handler)
        {
            int count;
            int i;
            _ICollectionEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try
            {
                // Takes the same instance lock as the add_ methods, so a removal cannot run while
                // Init or Advise is in progress.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null until Init runs and again after the last removal, so a remove with no
                // subscriptions does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // count is read before any removal, so the later check compares this
                    // pre-removal value: count == 1 means the list is about to become empty.
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; i < count; i++)
                    {
                        sinkHelper = (_ICollectionEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers made by the other add_ methods have a null UpdateCollection
                        // delegate and are skipped by the null check. Delegate Equals compares
                        // target and method, so a new delegate built from the same method on the
                        // same object also matches.
                        if (sinkHelper.m_UpdateCollectionDelegate != null && sinkHelper.m_UpdateCollectionDelegate.Equals(handler))
                        {
                            // The loop breaks right after this RemoveAt, so the index shift it
                            // causes never affects a later iteration.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise uses the cookie saved by the add_ call, so the COM source
                            // stops calling this helper.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // For example, with one subscription left, count is 1: the connection
                            // point is released and both fields are nulled, so the next add_ calls
                            // Init again and finds a fresh connection point.
                            if (count == 1)
                            {
                                // ReleaseComObject drops this wrapper's reference to the
                                // connection point; the field is then nulled so the released
                                // object is not reached through it again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, even if the same handler was added
                            // more than once.
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same steps as add_UpdateCollection, but the handler goes into the helper's ObjectDeleted
        /// delegate, so remove_ObjectDeleted is the only remove_ method that can find it.
        /// </summary>
        public void add_ObjectDeleted(_ICollectionEvents_ObjectDeletedEventHandler handler)
        {
            _ICollectionEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                sinkHelper = new _ICollectionEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ObjectDeletedDelegate = (_ICollectionEvents_ObjectDeletedEventHandler)System.Delegate.Combine(sinkHelper.m_ObjectDeletedDelegate, handler);
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Mirrors remove_UpdateCollection but matches on the ObjectDeleted delegate. Because the
        /// helper list is shared, removing the last remaining helper of any kind releases the
        /// connection point for all three event kinds.
        /// </summary>
        public void remove_ObjectDeleted(_ICollectionEvents_ObjectDeletedEventHandler handler)
        {
            int count;
            int i;
            _ICollectionEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; i < count; i++)
                    {
                        sinkHelper = (_ICollectionEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only helpers created by add_ObjectDeleted pass this null check.
                        if (sinkHelper.m_ObjectDeletedDelegate != null && sinkHelper.m_ObjectDeletedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern again for ObjectAdded: one advised helper per call, with the delegate
        /// stored in m_ObjectAddedDelegate.
        /// </summary>
        public void add_ObjectAdded(_ICollectionEvents_ObjectAddedEventHandler handler)
        {
            _ICollectionEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                sinkHelper = new _ICollectionEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Combine with a null first argument returns handler, which gives
                // remove_ObjectAdded an exact delegate to compare against.
                sinkHelper.m_ObjectAddedDelegate = (_ICollectionEvents_ObjectAddedEventHandler)System.Delegate.Combine(sinkHelper.m_ObjectAddedDelegate, handler);
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Matches on the ObjectAdded delegate only; like the other remove_ methods, it removes at
        /// most one helper per call.
        /// </summary>
        public void remove_ObjectAdded(_ICollectionEvents_ObjectAddedEventHandler handler)
        {
            int count;
            int i;
            _ICollectionEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    count = m_aEventSinkHelpers.Count;
                    for (i = 0; i < count; i++)
                    {
                        sinkHelper = (_ICollectionEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ObjectAddedDelegate != null && sinkHelper.m_ObjectAddedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count covers helpers of all three kinds, so the release happens only
                            // when this was the last subscription to any event.
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Takes the COM object that exposes the events; no connection point is looked up until the
        /// first add_ call.
        /// </summary>
        public _ICollectionEvents_EventProvider(object ContainerObject)
        {
            // The cast runs here, so an object that does not implement IConnectionPointContainer
            // fails with InvalidCastException at construction. With trackResurrection set to
            // false, the reference stops tracking the object once it is collected.
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ContainerObject, trackResurrection: false);
        }
        /// <summary>
        /// Runs Finalize through reflection and then suppresses later finalization; it does not
        /// touch the helper list or the connection point field.
        /// </summary>
        public void Dispose()
        {
            // GetMethod searches with NonPublic because Finalize is protected; Invoke then runs it
            // on this instance.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // SuppressFinalize stops the garbage collector from calling the finalizer for this
            // instance later.
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// With ComImport, the extern members have no managed bodies: the runtime creates the COM
    /// object and forwards each call to it. ClassInterfaceType.None means no class interface is
    /// generated, so COM clients reach the object only through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("44C6EB81-F0E8-45F6-9157-6EC4F324C5DE")]
    [System.Runtime.InteropServices.ComSourceInterfaces("RensaTo._IProgressEvents, ICDNLib, Version=2024.3.1.1302, Culture=neutral, PublicKeyToken=5179454a0b814fab\u0000\u0000")]
    // No _IProgressEvents_Event here: C# cannot give a ComImport class an event named like its
    // WillAction..SetOption methods. ApplicationClass carries those events.
    public class AdoSessionClass : IAdoSession, AdoSession, IInitializeLogin, ISession, RensaTo._IProgressEvents, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, ISessionable, IBaseRoot, RensaTo.ISupportErrorInfo, IDisposable
    {
        /// <summary>
        /// InternalCall on an extern member routes the call to the COM object. DispId 1 is the
        /// dispatch id used when the member is called late-bound through IDispatch, and the result
        /// comes back as an ITransactionOpt interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ITransactionOpt OpenTransaction();
        /// <summary>
        /// sCLSID crosses as a BSTR and vWhere, which may be omitted, crosses as a VARIANT; the
        /// IDispatch result is wrapped and returned as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CreateObject([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        /// <summary>
        /// sPath and sClone are optional BSTR arguments; unlike CreateObject, no VARIANT argument
        /// is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CreateObjectEx([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sClone);
        /// <summary>
        /// Save and Resync take no arguments; a failure HRESULT from the COM object surfaces as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Save();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void Resync();
        /// <summary>
        /// pObject is marshalled as an IDispatch pointer, and the result comes back as an
        /// IReference interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IReference NewRef([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        /// <summary>
        /// iROSaveMode is passed by value as a 32-bit integer, ahead of the optional VARIANT
        /// vWhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CreateObjectRO([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In] int iROSaveMode, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        /// <summary>
        /// Calling WillAction on this wrapper invokes the COM object's method with DispId 176; the
        /// action name crosses as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(176)]
        public virtual extern void WillAction([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wsActionName);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(177)]
        public virtual extern void ActionCompleted([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wsActionName);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(178)]
        public virtual extern void ActionFailed([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sWhyFailed);
        /// <summary>
        /// eAction crosses as the integer value of RensaTo.ProgressMessageFlagsEnum. The id-based
        /// variants below take an int MsgId plus a BSTR parameter instead of free message text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1151)]
        public virtual extern void SendMessage([System.Runtime.InteropServices.In] RensaTo.ProgressMessageFlagsEnum eAction, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMessage);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(179)]
        public virtual extern void WillActionId([System.Runtime.InteropServices.In] int MsgId, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(180)]
        public virtual extern void ActionCompletedId([System.Runtime.InteropServices.In] int MsgId, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(181)]
        public virtual extern void ActionFailedId([System.Runtime.InteropServices.In] int MsgId, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(182)]
        public virtual extern void SendMessageId([System.Runtime.InteropServices.In] RensaTo.ProgressMessageFlagsEnum eAction, [System.Runtime.InteropServices.In] int MsgId, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        /// <summary>
        /// There are no In attributes here, but by-value parameters still travel only from caller
        /// to callee.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2462)]
        public virtual extern void SetOption(int _lOption, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sValue);
        /// <summary>
        /// iPercentage goes in as an int, and the COM method's int result is returned to the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(58)]
        public virtual extern int Progress([System.Runtime.InteropServices.In] int iPercentage);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1649)]
        public virtual extern void SendAction([System.Runtime.InteropServices.In] RensaTo.InsectActionFlagEnum eAction, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMessage);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1650)]
        public virtual extern void RemoveObject([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(50)]
        public virtual extern void SaveState();
        /// <summary>
        /// iAbort is passed through unchanged as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(60)]
        public virtual extern void RestoreState([System.Runtime.InteropServices.In] int iAbort);
        /// <summary>
        /// This public virtual Dispose with DispId 26 sits beside the explicit IDisposable.Dispose
        /// below. A using block or an IDisposable reference calls the explicit one, while a call on
        /// an AdoSessionClass-typed variable reaches this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern void Dispose();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        public virtual extern void ClearState();
        /// <summary>
        /// Read-only, since only a getter is declared; it returns the session's ADODB.Connection as
        /// an interface pointer.
        /// </summary>
        public virtual extern ADODB.Connection Connection { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// pLogin is marshalled as an ILogin interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeLogin([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILogin pLogin);
        /// <summary>
        /// Explicit ISession implementations are reached only through an ISession reference; a call
        /// on the class type picks the public member with the same signature instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object ISession.CreateObject([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object ISession.CreateObjectEx([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sClone);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ISession.Save();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ISession.Resync();
        /// <summary>
        /// Changed has both accessors, and the setter passes its int value in only.
        /// </summary>
        extern int ISession.Changed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Indexer keyed by an object marshalled as IDispatch: get returns a BSTR and set passes
        /// one. It is reachable only through ISession.
        /// </summary>
        extern string ISession.this[[System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Getter only; it returns an ISession interface and is reachable through an ISession
        /// reference.
        /// </summary>
        extern ISession ISession.Session
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern IReference ISession.NewRef([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object ISession.CreateObjectRO([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In] int iROSaveMode, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ISession.RemoveObject([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        /// <summary>
        /// The custom marshaler turns the returned type information pointer into a managed Type, so
        /// callers receive a Type rather than a raw pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// Explicit IProvideClassInfo2 version of GetClassInfo with the same marshaler, used when
        /// the object is called through that interface; calls on the class type reach the public
        /// one above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// dwGuidKind selects which GUID the COM object reports, and pGUID receives it as an out
        /// struct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In] uint dwGuidKind, out Guid pGUID);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        /// <summary>
        /// Getter only, reachable through IBaseRoot; it returns a RensaTo.Dictionary interface.
        /// </summary>
        extern RensaTo.Dictionary IBaseRoot.Variables
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// riid is passed by reference as the GUID of the interface being asked about.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In] ref Guid riid);
        /// <summary>
        /// This explicit IDisposable.Dispose is what using statements and IDisposable references
        /// invoke; it maps to its own COM call, separate from the DispId 26 Dispose above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDisposable.Dispose();
    }
}
