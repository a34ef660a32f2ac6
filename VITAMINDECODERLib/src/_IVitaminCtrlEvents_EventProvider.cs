/*
 * Lets .NET code subscribe directly to the decoder's COM events. Each add accessor calls Add,
 * which finds the _IVitaminCtrlEvents connection point on first use, then makes a new sink helper,
 * stores the handler in that helper's field for the event, and advises the helper. Each remove
 * accessor calls Remove, which finds the helper holding that exact handler, drops it from the list
 * and unadvises it. Both run under a lock on the provider, so the list and the connection point
 * change for one caller at a time.
 */
namespace VITAMINDECODERLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices.ComTypes;

    // Event provider
    /// <summary>
    /// Gives the decoder's events as .NET events: each handler added gets a sink helper of its own,
    /// advised on the decoder's _IVitaminCtrlEvents connection point until the handler is removed.
    /// </summary>
	public sealed class _IVitaminCtrlEvents_EventProvider
	{
		private readonly IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// This is null until the first handler is added. Remove never reaches it before then,
		/// because the list it searches is still empty.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Holds one entry per advised handler, in the order added. Adding the same handler twice
		/// gives two entries.
		/// </summary>
		private readonly List<_IVitaminCtrlEvents_SinkHelper> m_aEventSinkHelpers = new List<_IVitaminCtrlEvents_SinkHelper>();

		// Constructors
        public _IVitaminCtrlEvents_EventProvider(object pointContainer)
		{
            // The cast throws InvalidCastException when the object given is not an
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
		}

		// Methods
        private void Add(Action<_IVitaminCtrlEvents_SinkHelper> setDelegate)
		{
            lock (this)
			{
                // The connection point is looked up once and reused by every later Add and Remove.
                if (m_ConnectionPoint == null)
				{
                    Guid riid = typeof(_IVitaminCtrlEvents).GUID;
                    m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
				}
                _IVitaminCtrlEvents_SinkHelper helper = new _IVitaminCtrlEvents_SinkHelper();
                // Sets exactly one delegate field, so each helper carries one handler for one
                // event and its other fields stay null.
                setDelegate(helper);
                // Advise makes the helper a live sink and writes the cookie that Remove later
                // gives to Unadvise. If Advise throws, the helper is never added to the list.
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                m_aEventSinkHelpers.Add(helper);
			}
		}

        private void Remove(Func<_IVitaminCtrlEvents_SinkHelper, Delegate> getDelegate, Delegate handler)
		{
            lock (this)
			{
                // Only the field for the event being removed is compared, so a helper advised for
                // another event never matches. A null handler, or one never added, finds nothing
                // and the call does nothing. Find returns the earliest match, so of two equal
                // handlers the first added is removed first.
                _IVitaminCtrlEvents_SinkHelper helper = m_aEventSinkHelpers.Find(h => handler != null && handler.Equals(getDelegate(h)));
                if (helper != null)
				{
                    m_aEventSinkHelpers.Remove(helper);
                    // After this the decoder stops calling the helper, so the handler no longer
                    // receives the event, as the provider test's second script shows.
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
				}
			}
		}

		// Events
        public event _IVitaminCtrlEvents_OnClickEventHandler OnClick
		{
            // Every event below follows this pattern; only the handler type and the helper field
            // change.
            add { Add(h => h.m_OnClickDelegate = value); }
            remove { Remove(h => h.m_OnClickDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnConnectionBrokenEventHandler OnConnectionBroken
		{
            add { Add(h => h.m_OnConnectionBrokenDelegate = value); }
            remove { Remove(h => h.m_OnConnectionBrokenDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnNewAudioPieceEventHandler OnNewAudioPiece
		{
            add { Add(h => h.m_OnNewAudioPieceDelegate = value); }
            remove { Remove(h => h.m_OnNewAudioPieceDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnConnectionOKEventHandler OnConnectionOK
		{
            add { Add(h => h.m_OnConnectionOKDelegate = value); }
            remove { Remove(h => h.m_OnConnectionOKDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnRecordStatusEventHandler OnRecordStatus
		{
            add { Add(h => h.m_OnRecordStatusDelegate = value); }
            remove { Remove(h => h.m_OnRecordStatusDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnMDAlertEventHandler OnMDAlert
		{
            add { Add(h => h.m_OnMDAlertDelegate = value); }
            remove { Remove(h => h.m_OnMDAlertDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnNewVideoEventHandler OnNewVideo
		{
            add { Add(h => h.m_OnNewVideoDelegate = value); }
            remove { Remove(h => h.m_OnNewVideoDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnNewPacketEventHandler OnNewPacket
		{
            add { Add(h => h.m_OnNewPacketDelegate = value); }
            remove { Remove(h => h.m_OnNewPacketDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnRequestAVIFileNameEventHandler OnRequestAVIFileName
		{
            add { Add(h => h.m_OnRequestAVIFileNameDelegate = value); }
            remove { Remove(h => h.m_OnRequestAVIFileNameDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnAVIStatusEventHandler OnAVIStatus
		{
            add { Add(h => h.m_OnAVIStatusDelegate = value); }
            remove { Remove(h => h.m_OnAVIStatusDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnServerModelTypeEventHandler OnServerModelType
		{
            add { Add(h => h.m_OnServerModelTypeDelegate = value); }
            remove { Remove(h => h.m_OnServerModelTypeDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnVideoSignalChangeEventHandler OnVideoSignalChange
		{
            add { Add(h => h.m_OnVideoSignalChangeDelegate = value); }
            remove { Remove(h => h.m_OnVideoSignalChangeDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnReachMaxReconnectionEventHandler OnReachMaxReconnection
		{
            add { Add(h => h.m_OnReachMaxReconnectionDelegate = value); }
            remove { Remove(h => h.m_OnReachMaxReconnectionDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnHttpRequestFailedEventHandler OnHttpRequestFailed
		{
            add { Add(h => h.m_OnHttpRequestFailedDelegate = value); }
            remove { Remove(h => h.m_OnHttpRequestFailedDelegate, value); }
		}

        public event _IVitaminCtrlEvents_OnDIDOAlertEventHandler OnDIDOAlert
		{
            add { Add(h => h.m_OnDIDOAlertDelegate = value); }
            remove { Remove(h => h.m_OnDIDOAlertDelegate, value); }
		}
	}
}
