/*
 * Turns a COM connection point for progress callbacks into .NET events. Each time a handler is
 * added to one of the provider's events, the provider creates a new sink helper, advises it on the
 * connection point, gives it that one delegate and stores it in a list. The source then calls
 * every callback method on every advised sink, and only the method whose delegate is set passes
 * the call on. Removing a handler finds the first sink holding an equal delegate for that event
 * and unadvises it by its cookie. If that was the last sink, the provider releases the connection
 * point and drops the list, so the next add looks the connection point up again. All add and
 * remove work runs under a lock on the provider.
 */
namespace MelnoRio
{
    /// <summary>
    /// Same COM exposure as the collection sink: no generated class interface, hidden from
    /// type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IProgressEvents_SinkHelper : RensaTo._IProgressEvents
    {
        /// <summary>
        /// One field per callback; a null field makes the matching callback return without effect.
        /// </summary>
        public MelnoRio._IProgressEvents_WillActionEventHandler m_WillActionDelegate;
        public MelnoRio._IProgressEvents_ActionCompletedEventHandler m_ActionCompletedDelegate;
        public MelnoRio._IProgressEvents_ActionFailedEventHandler m_ActionFailedDelegate;
        public MelnoRio._IProgressEvents_SendMessageEventHandler m_SendMessageDelegate;
        public MelnoRio._IProgressEvents_WillActionIdEventHandler m_WillActionIdDelegate;
        public MelnoRio._IProgressEvents_ActionCompletedIdEventHandler m_ActionCompletedIdDelegate;
        public MelnoRio._IProgressEvents_ActionFailedIdEventHandler m_ActionFailedIdDelegate;
        public MelnoRio._IProgressEvents_SendMessageIdEventHandler m_SendMessageIdDelegate;
        public MelnoRio._IProgressEvents_ProgressEventHandler m_ProgressDelegate;
        public MelnoRio._IProgressEvents_SetOptionEventHandler m_SetOptionDelegate;
        /// <summary>
        /// Set from the out value of Advise and passed back to Unadvise when the handler is
        /// removed; zero before advising.
        /// </summary>
        public int m_dwCookie;
        public void WillAction(string a)
        {
            if (m_WillActionDelegate != null)
            {
                m_WillActionDelegate(a);
            }
        }
        public void ActionCompleted(string a)
        {
            if (m_ActionCompletedDelegate != null)
            {
                m_ActionCompletedDelegate(a);
            }
        }
        public void ActionFailed(string a)
        {
            if (m_ActionFailedDelegate != null)
            {
                m_ActionFailedDelegate(a);
            }
        }
        /// <summary>
        /// The flag value and text are passed on exactly as received; nothing here filters on the
        /// flags.
        /// </summary>
        public void SendMessage(RensaTo.ProgressMessageFlagsEnum a, string b)
        {
            if (m_SendMessageDelegate != null)
            {
                m_SendMessageDelegate(a, b);
            }
        }
        /// <summary>
        /// The Id variants carry an extra integer ahead of the text and pass it on unchanged.
        /// </summary>
        public void WillActionId(int a, string b)
        {
            if (m_WillActionIdDelegate != null)
            {
                m_WillActionIdDelegate(a, b);
            }
        }
        public void ActionCompletedId(int a, string b)
        {
            if (m_ActionCompletedIdDelegate != null)
            {
                m_ActionCompletedIdDelegate(a, b);
            }
        }
        public void ActionFailedId(int a, string b)
        {
            if (m_ActionFailedIdDelegate != null)
            {
                m_ActionFailedIdDelegate(a, b);
            }
        }
        public void SendMessageId(RensaTo.ProgressMessageFlagsEnum a, int b, string c)
        {
            if (m_SendMessageIdDelegate != null)
            {
                m_SendMessageIdDelegate(a, b, c);
            }
        }
        /// <summary>
        /// The only callback with a return value, which goes back to the COM source. When this sink
        /// has no Progress handler, the source receives 0.
        /// </summary>
        public int Progress(int a)
        {
            if (m_ProgressDelegate != null)
            {
                return m_ProgressDelegate(a);
            }
            else
            {
                return 0;
            }
        }
        public void SetOption(int a, string b)
        {
            if (m_SetOptionDelegate != null)
            {
                m_SetOptionDelegate(a, b);
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add accessors, creates
        /// sinks. The cookie and all ten delegates start cleared.
        /// </summary>
        internal _IProgressEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_WillActionDelegate = null;
            m_ActionCompletedDelegate = null;
            m_ActionFailedDelegate = null;
            m_SendMessageDelegate = null;
            m_WillActionIdDelegate = null;
            m_ActionCompletedIdDelegate = null;
            m_ActionFailedIdDelegate = null;
            m_SendMessageIdDelegate = null;
            m_ProgressDelegate = null;
            m_SetOptionDelegate = null;
        }
    }
    internal sealed partial class _IProgressEvents_EventProvider : MelnoRio._IProgressEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Weak, with resurrection tracking off, so the provider does not keep the COM source
        /// object alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds every currently advised sink in the order it was added, shared by all ten events;
        /// remove scans it from the front.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Obtained lazily in Init; null means no sink is connected.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the progress interface by its GUID and starts an empty
        /// sink list. Callers run it under the lock and only when m_ConnectionPoint is null. The
        /// source object must still be reachable through the weak reference when it runs.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // FindConnectionPoint takes the interface ID by ref, so the GUID is copied to a local
            // first.
            System.Guid tmpUuid = typeof(RensaTo._IProgressEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpUuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Every event below follows this same add/remove pattern and differs only in which
        /// delegate field of the sink it sets and compares.
        /// </summary>
        public event MelnoRio._IProgressEvents_WillActionEventHandler WillAction
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    // Locking on the provider serializes all add and remove accessors, so the lazy
                    // Init and the list updates cannot interleave.
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        // Runs on the first subscription, or on the first one after the last sink
                        // was removed: it reconnects and recreates the list.
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    // Advise registers the new sink with the COM source before the delegate is
                    // stored; a callback that arrives in between finds a null field and is
                    // ignored. If Advise throws, the sink never reaches the list.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie must live on the sink because remove reads it from there to call
                    // Unadvise.
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_WillActionDelegate = value;
                    // This list entry is what remove later scans; a sink missing from the list
                    // could not be unadvised through this provider.
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    // Exit in finally releases the lock even when Init, Advise or Add throws.
                    System.Threading.Monitor.Exit(this);
                }
            }
            // A remove with no list, or with no matching sink, does nothing.
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is read before any removal. The loop breaks right after removing,
                        // so the stale value is never used as an index.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                // Delegate.Equals compares target and method (invocation lists for
                                // multicast delegates). The same handler added twice has two
                                // sinks, and each remove takes out only the first match.
                                if ((sinkHelper.m_WillActionDelegate != null) && (sinkHelper.m_WillActionDelegate.Equals(value)))
                                {
                                    // The sink leaves the list first and is then disconnected with
                                    // the cookie stored when it was advised.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count is the size before removal, so count <= 1 means the
                                    // list is now empty. Example: with three sinks and a match at
                                    // index 1, count is 3 and the connection point stays; with one
                                    // sink, count is 1 and it is released.
                                    if (count <= 1)
                                    {
                                        // Releasing the connection point and nulling both fields
                                        // returns the provider to its initial state, so the next
                                        // add runs Init again.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern as WillAction. Each add creates its own sink and connection, so a handler
        /// here is not disturbed by removals from other events.
        /// </summary>
        public event MelnoRio._IProgressEvents_ActionCompletedEventHandler ActionCompleted
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the completion field is set; the source still calls this sink's other
                    // callbacks, and they do nothing.
                    sinkHelper.m_ActionCompletedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                // Sinks created by other events' add accessors have this field
                                // null, so the null check skips them.
                                if ((sinkHelper.m_ActionCompletedDelegate != null) && (sinkHelper.m_ActionCompletedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern; handlers receive the string that the sink's ActionFailed callback was
        /// given.
        /// </summary>
        public event MelnoRio._IProgressEvents_ActionFailedEventHandler ActionFailed
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    // Advise assigns the cookie through its out parameter, replacing this 0.
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ActionFailedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                if ((sinkHelper.m_ActionFailedDelegate != null) && (sinkHelper.m_ActionFailedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // The list is shared by all ten events, so this branch is
                                    // reached only when no sink remains for any of them.
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Handlers added here receive the message flags and text from the sink's SendMessage
        /// callback.
        /// </summary>
        public event MelnoRio._IProgressEvents_SendMessageEventHandler SendMessage
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SendMessageDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Unadvise runs while the lock is held, so a concurrent add waits until the disconnect
            // has finished.
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                if ((sinkHelper.m_SendMessageDelegate != null) && (sinkHelper.m_SendMessageDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Counterpart of WillAction that carries an Id. A handler added here lives in a separate
        /// sink from any WillAction handler, so the two are added and removed independently.
        /// </summary>
        public event MelnoRio._IProgressEvents_WillActionIdEventHandler WillActionId
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    // Every add makes one more Advise call on the shared connection point, so n
                    // handlers across the events mean n connections and n callbacks per event
                    // fired.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_WillActionIdDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                if ((sinkHelper.m_WillActionIdDelegate != null) && (sinkHelper.m_WillActionIdDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern, storing the handler in the sink's ActionCompletedId field.
        /// </summary>
        public event MelnoRio._IProgressEvents_ActionCompletedIdEventHandler ActionCompletedId
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ActionCompletedIdDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // If the last sink is removed here, later adds to any of the events go through Init
            // again and look up the connection point afresh.
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                if ((sinkHelper.m_ActionCompletedIdDelegate != null) && (sinkHelper.m_ActionCompletedIdDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern, storing the handler in the sink's ActionFailedId field.
        /// </summary>
        public event MelnoRio._IProgressEvents_ActionFailedIdEventHandler ActionFailedId
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ActionFailedIdDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                if ((sinkHelper.m_ActionFailedIdDelegate != null) && (sinkHelper.m_ActionFailedIdDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Handlers receive the flags, the integer and the text in the order the sink's
        /// SendMessageId passes them.
        /// </summary>
        public event MelnoRio._IProgressEvents_SendMessageIdEventHandler SendMessageId
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The handler must match all three parameters of the sink's SendMessageId
                    // callback, which passes them on unchanged.
                    sinkHelper.m_SendMessageIdDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                if ((sinkHelper.m_SendMessageIdDelegate != null) && (sinkHelper.m_SendMessageIdDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Because each handler gets its own sink, each one is called through a separate Progress
        /// callback and returns its own value to the source.
        /// </summary>
        public event MelnoRio._IProgressEvents_ProgressEventHandler Progress
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ProgressDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                // Removing the last Progress handler leaves the remaining sinks,
                                // if any, answering Progress with 0.
                                if ((sinkHelper.m_ProgressDelegate != null) && (sinkHelper.m_ProgressDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same pattern, storing the handler in the sink's SetOption field, which receives an
        /// integer and a string.
        /// </summary>
        public event MelnoRio._IProgressEvents_SetOptionEventHandler SetOption
        {
            add
            {
                MelnoRio._IProgressEvents_SinkHelper sinkHelper;
                int cookie;
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    sinkHelper = new MelnoRio._IProgressEvents_SinkHelper();
                    cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SetOptionDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                try
                {
                    System.Threading.Monitor.Enter(this);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                MelnoRio._IProgressEvents_SinkHelper sinkHelper = (MelnoRio._IProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
                                // Only a sink whose SetOption field equals the given handler
                                // matches; the scan stops at the first one.
                                if ((sinkHelper.m_SetOptionDelegate != null) && (sinkHelper.m_SetOptionDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Casting to IConnectionPointContainer makes construction throw InvalidCastException for
        /// an object that does not implement it, before anything is connected. Only a weak
        /// reference is kept; the first add looks up the connection point later.
        /// </summary>
        public _IProgressEvents_EventProvider(object a)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)a, false);
        }
        /// <summary>
        /// Finalize is looked up on object but invoked through reflection, which dispatches
        /// virtually, so whatever Finalize override this instance's type has runs now.
        /// SuppressFinalize then keeps the garbage collector from running it a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
