/*
 * Bridges COM connection-point callbacks to .NET delegates for three event interfaces. A provider
 * keeps only a weak reference to the COM source's connection-point container and looks up the
 * connection point lazily, on the first add after construction or after a full teardown. Each add
 * creates a new sink helper, registers it with Advise, stores the returned cookie and the handler
 * in it, and appends it to one list shared by every event kind. When the COM source calls a sink
 * method, the helper forwards the call to its delegate, or does nothing if that slot is empty. A
 * remove unadvises the first helper whose delegate equals the handler, and it releases the
 * connection point once the shared list had held only that helper; all adds and removes on a
 * provider take a lock on the provider itself.
 */
#pragma warning disable 1591

namespace RensaTo
{
    
    
    /// <summary>
    /// _IProgressEvents_SinkHelper Class
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IProgressEvents_SinkHelper : _IProgressEvents
    {
        
        /// <summary>
        /// One delegate slot for each callback of _IProgressEvents. Each provider add method fills
        /// just one slot on a new helper, so a helper forwards one kind of event and its other
        /// callbacks do nothing. The attributes above hide the class from type-library browsers and
        /// give COM no class interface, so COM reaches the helper only through the interface it
        /// implements.
        /// </summary>
        public _IProgressEvents_WillActionEventHandler m_WillActionDelegate;
        
        public _IProgressEvents_ActionCompletedEventHandler m_ActionCompletedDelegate;
        
        public _IProgressEvents_ActionFailedEventHandler m_ActionFailedDelegate;
        
        public _IProgressEvents_SendMessageEventHandler m_SendMessageDelegate;
        
        public _IProgressEvents_WillActionIdEventHandler m_WillActionIdDelegate;
        
        public _IProgressEvents_ActionCompletedIdEventHandler m_ActionCompletedIdDelegate;
        
        public _IProgressEvents_ActionFailedIdEventHandler m_ActionFailedIdDelegate;
        
        public _IProgressEvents_SendMessageIdEventHandler m_SendMessageIdDelegate;
        
        /// <summary>
        /// The only slot whose delegate returns a value, which Progress passes back to the COM
        /// caller.
        /// </summary>
        public _IProgressEvents_ProgressEventHandler m_ProgressDelegate;
        
        public _IProgressEvents_SetOptionEventHandler m_SetOptionDelegate;
        
        /// <summary>
        /// Subscription cookie returned by IConnectionPoint.Advise. The provider writes it right
        /// after advising and hands it back to Unadvise when the matching handler is removed; it
        /// stays 0 until then.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Entry point that the COM source calls through the connection point. It passes the action
        /// name on unchanged when a handler is attached and otherwise returns silently, so a helper
        /// advised for a different event ignores this callback.
        /// </summary>
        public void WillAction(string wsActionName)
        {
            if ((this.m_WillActionDelegate != null))
            {
                this.m_WillActionDelegate(wsActionName);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding rule as WillAction: it calls the completion handler only when one is set
        /// and otherwise does nothing.
        /// </summary>
        public void ActionCompleted(string wsActionName)
        {
            if ((this.m_ActionCompletedDelegate != null))
            {
                this.m_ActionCompletedDelegate(wsActionName);
                return;
            }
        }
        
        /// <summary>
        /// Passes the failure text to the handler when one is set. A null or empty string goes
        /// through as is, because the code makes no check on it.
        /// </summary>
        public void ActionFailed(string sWhyFailed)
        {
            if ((this.m_ActionFailedDelegate != null))
            {
                this.m_ActionFailedDelegate(sWhyFailed);
                return;
            }
        }
        
        /// <summary>
        /// Passes both the flag value and the message, in the same order, to the handler; with no
        /// handler it is a no-op.
        /// </summary>
        public void SendMessage(ProgressMessageFlagsEnum eAction, string sMessage)
        {
            if ((this.m_SendMessageDelegate != null))
            {
                this.m_SendMessageDelegate(eAction, sMessage);
                return;
            }
        }
        
        /// <summary>
        /// Numeric-id form of WillAction. The id and its parameter string go to the handler
        /// untouched, and nothing here interprets the id.
        /// </summary>
        public void WillActionId(int MsgId, string MsgParam)
        {
            if ((this.m_WillActionIdDelegate != null))
            {
                this.m_WillActionIdDelegate(MsgId, MsgParam);
                return;
            }
        }
        
        /// <summary>
        /// Numeric-id form of ActionCompleted, with the same rule: it forwards only when a handler
        /// is set.
        /// </summary>
        public void ActionCompletedId(int MsgId, string MsgParam)
        {
            if ((this.m_ActionCompletedIdDelegate != null))
            {
                this.m_ActionCompletedIdDelegate(MsgId, MsgParam);
                return;
            }
        }
        
        /// <summary>
        /// Numeric-id form of ActionFailed, with the same rule: it forwards only when a handler is
        /// set.
        /// </summary>
        public void ActionFailedId(int MsgId, string MsgParam)
        {
            if ((this.m_ActionFailedIdDelegate != null))
            {
                this.m_ActionFailedIdDelegate(MsgId, MsgParam);
                return;
            }
        }
        
        /// <summary>
        /// Numeric-id form of SendMessage. It forwards the flag, the id and the parameter in the
        /// same order as they arrive.
        /// </summary>
        public void SendMessageId(ProgressMessageFlagsEnum eAction, int MsgId, string MsgParam)
        {
            if ((this.m_SendMessageIdDelegate != null))
            {
                this.m_SendMessageIdDelegate(eAction, MsgId, MsgParam);
                return;
            }
        }
        
        /// <summary>
        /// Unlike the other callbacks, this one returns an int to the COM caller. That value is
        /// whatever the attached handler returns, or 0 when no handler is set. For example, a
        /// helper advised only for ActionCompleted answers 0 to every Progress call, and a helper
        /// whose handler returns 1 for 50 answers 1.
        /// </summary>
        public int Progress(int iPercentage)
        {
            if ((this.m_ProgressDelegate != null))
            {
                return this.m_ProgressDelegate(iPercentage);
            }
            return 0;
        }
        
        /// <summary>
        /// Forwards the option number and its value string to the handler if one is set; otherwise
        /// the call is ignored.
        /// </summary>
        public void SetOption(int _lOption, string _sValue)
        {
            if ((this.m_SetOptionDelegate != null))
            {
                this.m_SetOptionDelegate(_lOption, _sValue);
                return;
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only this assembly creates helpers; in the code shown,
        /// only the provider's add methods do. It starts with cookie 0 and every slot empty, so all
        /// callbacks stay no-ops until the provider fills one slot.
        /// </summary>
        internal _IProgressEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_WillActionDelegate = null;
            this.m_ActionCompletedDelegate = null;
            this.m_ActionFailedDelegate = null;
            this.m_SendMessageDelegate = null;
            this.m_WillActionIdDelegate = null;
            this.m_ActionCompletedIdDelegate = null;
            this.m_ActionFailedIdDelegate = null;
            this.m_SendMessageIdDelegate = null;
            this.m_ProgressDelegate = null;
            this.m_SetOptionDelegate = null;
        }
    }
    internal sealed partial class _IProgressEvents_EventProvider : _IProgressEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Weak reference to the COM object that implements IConnectionPointContainer. It lets the
        /// provider exist without keeping that object alive; Init reads it only when a connection
        /// point is needed.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sink helpers for every event kind on this provider, in the order they were added. It is
        /// null before the first add and again after the last helper is removed; Init recreates it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The connection point for _IProgressEvents, obtained by Init. Null means that no
        /// subscription is active, and each add method tests it to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list. The container is read
        /// from the weak reference here: if it has been collected, Target is null and the call
        /// throws. A failed lookup also throws before either field is assigned, so both stay null
        /// and a later add tries again.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The connection point is chosen by the interface id declared on _IProgressEvents,
            // which is the interface the sink helpers implement.
            System.Guid tempGuid = typeof(_IProgressEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // A new list is made each time, because a teardown in a remove method sets the list to
            // null together with the connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Attaches a handler by giving it its own COM subscription: a new helper, a new Advise and
        /// a new cookie. Adding the same handler twice makes two helpers, so it is then called
        /// twice for each WillAction.
        /// </summary>
        public void add_WillAction(_IProgressEvents_WillActionEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            // Set by Monitor.Enter only once the lock is actually held, so the finally block exits
            // only a lock that this call owns, even if an exception interrupts Enter.
            bool tempLockTaken = false;
            try
            {
                // The lock is on the provider instance, and every add and remove method takes it.
                // Init, Advise and the list update therefore never interleave with another
                // subscription change on this provider.
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                // A null connection point means either first use or a teardown after the last
                // removal; in both cases the list is null as well, and Init restores both.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                // Registers the helper with the COM source. If Advise throws, the helper is never
                // stored and nothing changes, and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                // The handler goes into the one slot that matches this event, so this helper
                // forwards WillAction calls only.
                tempSinkHelper.m_WillActionDelegate = handler;
                // The helper is kept in the list so that a remove can find its cookie later. The
                // list also holds a managed reference to every advised helper.
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Detaches one earlier add of this handler. It scans the shared list from the start, so
        /// only the first helper whose WillAction delegate equals the handler is unadvised; later
        /// duplicates stay active. If the list is null or no helper matches, nothing happens.
        /// </summary>
        public void remove_WillAction(_IProgressEvents_WillActionEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                // Null when no subscription exists, either because none was ever added or because
                // the last one was removed. In that case there is no cookie to unadvise.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count is read before the loop. This is safe because every path that calls
                    // RemoveAt breaks out at once, so the loop never reads past the shortened
                    // list.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate Equals compares the target and the method, so a newly built
                            // delegate for the same object and method matches the one stored.
                            // Helpers for other event kinds have a null slot here and are skipped.
                            if (((tempSinkHelper.m_WillActionDelegate != null) 
                                        && tempSinkHelper.m_WillActionDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Uses the cookie that Advise returned for this helper, so the COM
                                // source stops calling this one sink and the others stay
                                // subscribed.
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // Count holds the size before removal and includes helpers of
                                // every event kind. For example, with a WillAction helper and a
                                // Progress helper (count 2), removing the WillAction one breaks
                                // here and keeps the connection point for the Progress helper. If
                                // count was 1, the list is now empty and the code below tears
                                // down.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Releases this runtime's reference to the COM connection point
                                // once no helper uses it; a later add goes through Init and looks
                                // it up again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Setting the list back to null, together with the connection
                                // point, restores the state from before the first add, which the
                                // add methods check.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction. The handler goes into the ActionCompleted
        /// slot of a new helper with its own cookie.
        /// </summary>
        public void add_ActionCompleted(_IProgressEvents_ActionCompletedEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_ActionCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the ActionCompleted slot. Only the
        /// first equal handler is removed, and a teardown happens only when that helper was the
        /// last one of any kind.
        /// </summary>
        public void remove_ActionCompleted(_IProgressEvents_ActionCompletedEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_ActionCompletedDelegate != null) 
                                        && tempSinkHelper.m_ActionCompletedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the ActionFailed slot.
        /// </summary>
        public void add_ActionFailed(_IProgressEvents_ActionFailedEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_ActionFailedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the ActionFailed slot.
        /// </summary>
        public void remove_ActionFailed(_IProgressEvents_ActionFailedEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_ActionFailedDelegate != null) 
                                        && tempSinkHelper.m_ActionFailedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the SendMessage slot.
        /// </summary>
        public void add_SendMessage(_IProgressEvents_SendMessageEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_SendMessageDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the SendMessage slot; helpers of
        /// other kinds still count toward the teardown check.
        /// </summary>
        public void remove_SendMessage(_IProgressEvents_SendMessageEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_SendMessageDelegate != null) 
                                        && tempSinkHelper.m_SendMessageDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the WillActionId slot.
        /// </summary>
        public void add_WillActionId(_IProgressEvents_WillActionIdEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_WillActionIdDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the WillActionId slot.
        /// </summary>
        public void remove_WillActionId(_IProgressEvents_WillActionIdEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_WillActionIdDelegate != null) 
                                        && tempSinkHelper.m_WillActionIdDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the ActionCompletedId
        /// slot.
        /// </summary>
        public void add_ActionCompletedId(_IProgressEvents_ActionCompletedIdEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_ActionCompletedIdDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the ActionCompletedId slot.
        /// </summary>
        public void remove_ActionCompletedId(_IProgressEvents_ActionCompletedIdEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_ActionCompletedIdDelegate != null) 
                                        && tempSinkHelper.m_ActionCompletedIdDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the ActionFailedId slot.
        /// </summary>
        public void add_ActionFailedId(_IProgressEvents_ActionFailedIdEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_ActionFailedIdDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the ActionFailedId slot.
        /// </summary>
        public void remove_ActionFailedId(_IProgressEvents_ActionFailedIdEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_ActionFailedIdDelegate != null) 
                                        && tempSinkHelper.m_ActionFailedIdDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the SendMessageId slot.
        /// </summary>
        public void add_SendMessageId(_IProgressEvents_SendMessageIdEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_SendMessageIdDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the SendMessageId slot.
        /// </summary>
        public void remove_SendMessageId(_IProgressEvents_SendMessageIdEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_SendMessageIdDelegate != null) 
                                        && tempSinkHelper.m_SendMessageIdDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the Progress slot. Each
        /// Progress handler therefore has its own sink, and that sink returns this handler's value
        /// to the COM source.
        /// </summary>
        public void add_Progress(_IProgressEvents_ProgressEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_ProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the Progress slot.
        /// </summary>
        public void remove_Progress(_IProgressEvents_ProgressEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_ProgressDelegate != null) 
                                        && tempSinkHelper.m_ProgressDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same subscription steps as add_WillAction, with the handler in the SetOption slot.
        /// </summary>
        public void add_SetOption(_IProgressEvents_SetOptionEventHandler handler)
        {
            _IProgressEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IProgressEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_SetOptionDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same removal steps as remove_WillAction, matched on the SetOption slot.
        /// </summary>
        public void remove_SetOption(_IProgressEvents_SetOptionEventHandler handler)
        {
            int index;
            int count;
            _IProgressEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_SetOptionDelegate != null) 
                                        && tempSinkHelper.m_SetOptionDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Stores the container only, and no COM call happens here. The connection point is first
        /// requested on the first add.
        /// </summary>
        public _IProgressEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException at once if the object does not implement
            // IConnectionPointContainer. Passing false makes it a short weak reference, which
            // stops tracking the object once it becomes eligible for finalization.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Runs the instance's finalization logic at once instead of waiting for the garbage
        /// collector.
        /// </summary>
        public void Dispose()
        {
            // Finalize is virtual, so invoking it through reflection dispatches to the
            // most-derived override on this instance. Object's own Finalize does nothing.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the garbage collector from running finalization a second time on this object
            // after Dispose has already done it.
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// _IInsectEvents_SinkHelper Class
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IInsectEvents_SinkHelper : _IInsectEvents
    {
        
        /// <summary>
        /// The single callback slot of this helper. The provider's add method fills it, and while
        /// it is null SendAction does nothing.
        /// </summary>
        public _IInsectEvents_SendActionEventHandler m_SendActionDelegate;
        
        /// <summary>
        /// Cookie from Advise for this helper. It is 0 until the provider stores the real value,
        /// and remove_SendAction passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source. It forwards the flag and the message unchanged when a handler
        /// is set and is a no-op otherwise.
        /// </summary>
        public void SendAction(InsectActionFlagEnum eAction, string sMessage)
        {
            if ((this.m_SendActionDelegate != null))
            {
                this.m_SendActionDelegate(eAction, sMessage);
                return;
            }
        }
        
        /// <summary>
        /// Internal constructor with an empty slot and cookie 0. The provider gives each helper one
        /// handler after advising it.
        /// </summary>
        internal _IInsectEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SendActionDelegate = null;
        }
    }
    internal sealed partial class _IInsectEvents_EventProvider : _IInsectEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Weak reference to the COM container, used in the same way as in the progress-event
        /// provider: it is read only when Init runs.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Helpers advised by this provider; null before the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for _IInsectEvents. Null means no active subscription and makes the
        /// next add call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the interface id of _IInsectEvents and starts an empty
        /// helper list. It throws if the weakly held container has been collected or if the lookup
        /// fails, and in that case both fields stay as they were.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGuid = typeof(_IInsectEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Gives each handler its own helper and cookie under the provider's lock. Adding the same
        /// handler twice creates two subscriptions, and each one needs its own remove.
        /// </summary>
        public void add_SendAction(_IInsectEvents_SendActionEventHandler handler)
        {
            _IInsectEvents_SinkHelper tempSinkHelper;
            int cookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                // Lazy setup: the first add, or the first add after a full teardown, looks up the
                // connection point and makes a new list.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                tempSinkHelper = new _IInsectEvents_SinkHelper();
                cookie = 0;
                // If Advise throws, the helper is not stored and the lock is still released in the
                // finally block.
                this.m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                tempSinkHelper.m_dwCookie = cookie;
                tempSinkHelper.m_SendActionDelegate = handler;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first helper whose delegate equals the handler and unadvises its cookie. If
        /// the list is null, empty or holds no match, nothing happens.
        /// </summary>
        public void remove_SendAction(_IInsectEvents_SendActionEventHandler handler)
        {
            int index;
            int count;
            _IInsectEvents_SinkHelper tempSinkHelper;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        for (
                        ; (index < count); 
                        index = (index + 1))
                        {
                            tempSinkHelper = ((_IInsectEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((tempSinkHelper.m_SendActionDelegate != null) 
                                        && tempSinkHelper.m_SendActionDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // Count is the list size before removal. When it was 1, that
                                // helper was the last one, so the connection point is released and
                                // both fields return to null; otherwise the loop stops after this
                                // one removal.
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; the cast fails at once if the object does not implement
        /// IConnectionPointContainer, and the connection point is not looked up until the first
        /// add.
        /// </summary>
        public _IInsectEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Invokes the instance's Finalize through reflection, so any override runs now, and then
        /// suppresses the garbage collector's later finalizer call for this object.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// _IDisplayEvents_SinkHelper Class
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IDisplayEvents_SinkHelper : _IDisplayEvents
    {
        
        /// <summary>
        /// The only callback slot of this helper; while it is null, SelectField ignores calls from
        /// the COM source.
        /// </summary>
        public _IDisplayEvents_SelectFieldEventHandler m_SelectFieldDelegate;
        
        /// <summary>
        /// Holds the Advise cookie for this helper once it is set; it starts at 0.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the field name unchanged to the handler when one is set and otherwise returns
        /// without doing anything.
        /// </summary>
        public void SelectField(string _FieldName)
        {
            if ((this.m_SelectFieldDelegate != null))
            {
                this.m_SelectFieldDelegate(_FieldName);
                return;
            }
        }
        
        /// <summary>
        /// The constructor is internal and starts with cookie 0 and no handler, so the helper
        /// ignores callbacks until a delegate is assigned.
        /// </summary>
        internal _IDisplayEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SelectFieldDelegate = null;
        }
    }
}

#pragma warning restore 1591
