/*
 * Bridges managed SelectField handlers to a COM object's _IDisplayEvents connection point. The
 * container is held weakly, and the connection point is looked up lazily on the first add. Every
 * added handler gets its own sink helper, advised separately, with its cookie kept for removal.
 * Removing the last sink releases the connection point and clears both fields, so a later add runs
 * Init again.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace RensaTo
{

	#region Event provider class for event _IDisplayEvents

	internal sealed class _IDisplayEvents_EventProvider : _IDisplayEvents_Event, IDisposable 
	{
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint pCP = null;
			IConnectionPointContainer container = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
			// The source interface's IID selects which connection point the container returns.
			Guid _uuid = typeof(_IDisplayEvents).GUID;
			container.FindConnectionPoint(ref _uuid, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_SelectField(_IDisplayEvents_SelectFieldEventHandler eventSink)
		{
			_IDisplayEvents_SinkHelper sinkHelper;
			int nCookie;
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				sinkHelper = new _IDisplayEvents_SinkHelper();
				nCookie = 0;
				// Advise runs before the sink is stored, so if it throws the list is unchanged.
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_SelectFieldDelegate = eventSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		public void remove_SelectField(_IDisplayEvents_SelectFieldEventHandler eventSink)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_IDisplayEvents_SinkHelper sinkHelper = (_IDisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((((sinkHelper.m_SelectFieldDelegate != null) && sinkHelper.m_SelectFieldDelegate.Equals(eventSink))))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count was taken before RemoveAt, so 1 means the list is now empty.
							if (count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first matching sink is removed, so a handler added twice
							// needs two removes.
							break;
						}
					}
	
				}
			}
		}

		event _IDisplayEvents_SelectFieldEventHandler _IDisplayEvents_Event.SelectField { add { add_SelectField(value); } remove { remove_SelectField(value); } }

		public _IDisplayEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
		}
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	#endregion
}
