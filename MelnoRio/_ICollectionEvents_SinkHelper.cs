/*
 * Receives the three collection callbacks from a COM event source and passes each one to its
 * delegate field; a callback whose field is null does nothing.
 */
namespace MelnoRio
{
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface, and FHidden
    /// hides the class from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICollectionEvents_SinkHelper : MelnoRio._ICollectionEvents
    {
        public MelnoRio._ICollectionEvents_UpdateCollectionEventHandler m_UpdateCollectionDelegate;
        public MelnoRio._ICollectionEvents_ObjectDeletedEventHandler m_ObjectDeletedDelegate;
        public MelnoRio._ICollectionEvents_ObjectAddedEventHandler m_ObjectAddedDelegate;
        /// <summary>
        /// Starts at zero and holds the connection cookie that identifies this sink to the source.
        /// </summary>
        public int m_dwCookie;
        public void UpdateCollection()
        {
            if (m_UpdateCollectionDelegate != null)
            {
                m_UpdateCollectionDelegate();
            }
        }
        public void ObjectDeleted(object a)
        {
            if (m_ObjectDeletedDelegate != null)
            {
                m_ObjectDeletedDelegate(a);
            }
        }
        public void ObjectAdded(object a)
        {
            if (m_ObjectAddedDelegate != null)
            {
                m_ObjectAddedDelegate(a);
            }
        }
        /// <summary>
        /// All delegates start null, so callbacks that arrive before any delegate is assigned are
        /// ignored.
        /// </summary>
        internal _ICollectionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_UpdateCollectionDelegate = null;
            m_ObjectDeletedDelegate = null;
            m_ObjectAddedDelegate = null;
        }
    }
}
