/*
 * Declares the handler types for the decoder's events and the sink helper that carries them. The
 * event provider fills a helper's cookie from Advise and exactly one of its delegate fields, then
 * hands the helper to the decoder as an _IVitaminCtrlEvents sink.
 */
namespace VITAMINDECODERLib
{
    // Event delegates
	public delegate void _IVitaminCtrlEvents_OnClickEventHandler(int lX, int lY);
	/// <summary>
	/// EConnectionType tells which connection changed; the tests pass eConnAudio and eConnVideo.
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnConnectionBrokenEventHandler(EConnectionType eConnType);
	/// <summary>
	/// The ref parameter lets a handler replace the value. The tests show that the replacement is
	/// what the decoder gets back, and that the value returns unchanged when nothing replaces it.
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnNewAudioPieceEventHandler(ref object vPiece);
	public delegate void _IVitaminCtrlEvents_OnConnectionOKEventHandler(EConnectionType eConnType);
	public delegate void _IVitaminCtrlEvents_OnRecordStatusEventHandler(int lStatusCode, int lParam);
	public delegate void _IVitaminCtrlEvents_OnMDAlertEventHandler(ref object vWinStatus);
	/// <summary>
	/// bSignal and bDecodedImg come by value, ahead of the piece, which a handler may replace.
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnNewVideoEventHandler(bool bSignal, bool bDecodedImg, ref object vPiece);
	public delegate void _IVitaminCtrlEvents_OnNewPacketEventHandler(bool bVideo, ref object vPiece);
	/// <summary>
	/// The decoder passes pvTime and takes back whatever the handler leaves in it. In the provider
	/// test, 10:30 is answered with record.avi.
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnRequestAVIFileNameEventHandler(ref object pvTime);
	public delegate void _IVitaminCtrlEvents_OnAVIStatusEventHandler(EAVIRecordState eStatus);
	public delegate void _IVitaminCtrlEvents_OnServerModelTypeEventHandler(EServerModelType eNewServerModelType);
	public delegate void _IVitaminCtrlEvents_OnVideoSignalChangeEventHandler(EVideoSignalState eStatus);
	/// <summary>
	/// Takes no arguments, which is why the hosting control raises this event with plain EventArgs.
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnReachMaxReconnectionEventHandler();
	public delegate void _IVitaminCtrlEvents_OnHttpRequestFailedEventHandler(int lRetCode);
	public delegate void _IVitaminCtrlEvents_OnDIDOAlertEventHandler(int lChangeFlag, int lValue);

   public sealed partial class _IVitaminCtrlEvents_SinkHelper
	{
		// Fields, set by the event provider that advises this sink
        public int m_dwCookie;
        /// <summary>
        /// Each field stays null unless the provider stored this helper's single handler in it.
        /// Remove compares a handler only against the field for its own event.
        /// </summary>
        public _IVitaminCtrlEvents_OnClickEventHandler m_OnClickDelegate;
        public _IVitaminCtrlEvents_OnConnectionBrokenEventHandler m_OnConnectionBrokenDelegate;
        public _IVitaminCtrlEvents_OnNewAudioPieceEventHandler m_OnNewAudioPieceDelegate;
        public _IVitaminCtrlEvents_OnConnectionOKEventHandler m_OnConnectionOKDelegate;
        public _IVitaminCtrlEvents_OnRecordStatusEventHandler m_OnRecordStatusDelegate;
        public _IVitaminCtrlEvents_OnMDAlertEventHandler m_OnMDAlertDelegate;
        public _IVitaminCtrlEvents_OnNewVideoEventHandler m_OnNewVideoDelegate;
        public _IVitaminCtrlEvents_OnNewPacketEventHandler m_OnNewPacketDelegate;
        public _IVitaminCtrlEvents_OnRequestAVIFileNameEventHandler m_OnRequestAVIFileNameDelegate;
        public _IVitaminCtrlEvents_OnAVIStatusEventHandler m_OnAVIStatusDelegate;
        public _IVitaminCtrlEvents_OnServerModelTypeEventHandler m_OnServerModelTypeDelegate;
        public _IVitaminCtrlEvents_OnVideoSignalChangeEventHandler m_OnVideoSignalChangeDelegate;
        public _IVitaminCtrlEvents_OnReachMaxReconnectionEventHandler m_OnReachMaxReconnectionDelegate;
        public _IVitaminCtrlEvents_OnHttpRequestFailedEventHandler m_OnHttpRequestFailedDelegate;
        public _IVitaminCtrlEvents_OnDIDOAlertEventHandler m_OnDIDOAlertDelegate;
	}
}
