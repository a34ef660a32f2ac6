/*
 * Declares the .NET side of a COM control's event contract: integer-backed enums for connection,
 * recording, server-model and signal states, a dispatch event interface, and a sink class that
 * implements it. The native control raises each event by dispatch ID on the interface, and the
 * runtime routes that call to the matching sink method. Each sink method checks its own delegate
 * field and forwards its arguments unchanged, so an event with no delegate attached is silently
 * dropped. The sink starts with every delegate null and its cookie at zero; delegates must be
 * assigned before events arrive for them to be seen.
 */
namespace VITAMINDECODERLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    // Enums
	public enum EAVIRecordState : int
    {
        /// <summary>
        /// Values are written out as explicit ints because COM passes these enums as plain
        /// integers, so renumbering a member would change how every incoming event argument is
        /// read.
        /// </summary>
        eAVINone = 0,
        eAVIStop = 1,
        eAVIRecord = 2
    }

	public enum EConnectionType : int
    {
        /// <summary>
        /// Numbering starts at 1, not 0, so a zero value arriving from COM matches no named member.
        /// </summary>
        eConnVideo = 1,
        eConnAudio = 2
    }

	public enum EServerModelType : int
    {
        /// <summary>
        /// Positions are fixed by number, not by the name text, so the ordinal, not the name, is
        /// what the control sends in OnServerModelType.
        /// </summary>
        esrv2KServer = 0,
        esrv3KServer = 1,
        esrv456KServer = 2,
        esrv7KServer = 3,
        esrv2KServer4Ch = 4,
        esrv7KDualStream = 5
    }

	public enum EVideoSignalState : int
    {
        eVideoSignalOff = 0,
        eVideoSignalOn = 1
    }

    // Event interfaces
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("AAFC5C2B-889A-41BB-8BB7-982AF0B53E29")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IVitaminCtrlEvents 
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnClick([In()] int lX, [In()] int lY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnConnectionBroken([In()] EConnectionType eConnType);

		/// <summary>
		/// UnmanagedType.Struct marshals the argument as a VARIANT, so the handler receives a boxed
		/// object whose runtime type depends on what the control put in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void OnNewAudioPiece([In()] [MarshalAs(UnmanagedType.Struct)] ref object vPiece);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void OnConnectionOK([In()] EConnectionType eConnType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void OnRecordStatus([In()] int lStatusCode, [In()] int lParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void OnMDAlert([In()] [MarshalAs(UnmanagedType.Struct)] ref object vWinStatus);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void OnNewVideo([In()] bool bSignal, [In()] bool bDecodedImg, [In()] [MarshalAs(UnmanagedType.Struct)] ref object vPiece);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void OnNewPacket([In()] bool bVideo, [In()] [MarshalAs(UnmanagedType.Struct)] ref object vPiece);

		/// <summary>
		/// Calls are matched by DispId, not by declaration order; here 14 precedes 11, and the IDs
		/// skip values, so each attribute must keep its exact number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void OnRequestAVIFileName([In()] [MarshalAs(UnmanagedType.Struct)] ref object pvTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void OnAVIStatus([In()] EAVIRecordState eStatus);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void OnServerModelType([In()] EServerModelType eNewServerModelType);

		/// <summary>
		/// DispIds jump from the teens to the eighties, so a new event needs its exact ID from the
		/// control, not the next free number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(85)]
		void OnVideoSignalChange([In()] EVideoSignalState eStatus);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(87)]
		void OnReachMaxReconnection();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(88)]
		void OnHttpRequestFailed([In()] int lRetCode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void OnDIDOAlert([In()] int lChangeFlag, [In()] int lValue);
	}

    // Event sinks
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
   public sealed partial class _IVitaminCtrlEvents_SinkHelper : 
        _IVitaminCtrlEvents
	{
		// Methods
        public void OnClick(int lX, int lY)
		{
   		    // The null test makes every event optional; nothing is raised or thrown when no
   		    // handler is set.
   		    if (m_OnClickDelegate != null)
		    {
                m_OnClickDelegate(lX, lY);
			}
		}

        public void OnConnectionBroken(EConnectionType eConnType)
		{
   		    if (m_OnConnectionBrokenDelegate != null)
		    {
                m_OnConnectionBrokenDelegate(eConnType);
			}
		}

        public void OnNewAudioPiece(ref object vPiece)
		{
   		    if (m_OnNewAudioPieceDelegate != null)
		    {
                // The same ref is handed to the delegate, so anything the handler assigns to
                // vPiece is what this method's caller sees after the call returns.
                m_OnNewAudioPieceDelegate(ref vPiece);
			}
		}

        public void OnConnectionOK(EConnectionType eConnType)
		{
   		    if (m_OnConnectionOKDelegate != null)
		    {
                m_OnConnectionOKDelegate(eConnType);
			}
		}

        public void OnRecordStatus(int lStatusCode, int lParam)
		{
   		    if (m_OnRecordStatusDelegate != null)
		    {
                m_OnRecordStatusDelegate(lStatusCode, lParam);
			}
		}

        public void OnMDAlert(ref object vWinStatus)
		{
   		    if (m_OnMDAlertDelegate != null)
		    {
                m_OnMDAlertDelegate(ref vWinStatus);
			}
		}

        public void OnNewVideo(bool bSignal, bool bDecodedImg, ref object vPiece)
		{
   		    if (m_OnNewVideoDelegate != null)
		    {
                // Both flags and the boxed piece pass through in the original order; the sink does
                // no checking or conversion of them.
                m_OnNewVideoDelegate(bSignal, bDecodedImg, ref vPiece);
			}
		}

        public void OnNewPacket(bool bVideo, ref object vPiece)
		{
   		    if (m_OnNewPacketDelegate != null)
		    {
                m_OnNewPacketDelegate(bVideo, ref vPiece);
			}
		}

        public void OnRequestAVIFileName(ref object pvTime)
		{
   		    if (m_OnRequestAVIFileNameDelegate != null)
		    {
                // pvTime is passed on by reference as well, so the value the handler leaves in it
                // becomes the out value of this event method.
                m_OnRequestAVIFileNameDelegate(ref pvTime);
			}
		}

        public void OnAVIStatus(EAVIRecordState eStatus)
		{
   		    if (m_OnAVIStatusDelegate != null)
		    {
                m_OnAVIStatusDelegate(eStatus);
			}
		}

        public void OnServerModelType(EServerModelType eNewServerModelType)
		{
   		    if (m_OnServerModelTypeDelegate != null)
		    {
                m_OnServerModelTypeDelegate(eNewServerModelType);
			}
		}

        public void OnVideoSignalChange(EVideoSignalState eStatus)
		{
   		    if (m_OnVideoSignalChangeDelegate != null)
		    {
                m_OnVideoSignalChangeDelegate(eStatus);
			}
		}

        public void OnReachMaxReconnection()
		{
   		    if (m_OnReachMaxReconnectionDelegate != null)
		    {
                // This event has no arguments, so the delegate is invoked with none.
                m_OnReachMaxReconnectionDelegate();
			}
		}

        public void OnHttpRequestFailed(int lRetCode)
		{
   		    if (m_OnHttpRequestFailedDelegate != null)
		    {
                m_OnHttpRequestFailedDelegate(lRetCode);
			}
		}

        public void OnDIDOAlert(int lChangeFlag, int lValue)
		{
   		    if (m_OnDIDOAlertDelegate != null)
		    {
                m_OnDIDOAlertDelegate(lChangeFlag, lValue);
			}
		}


		// Constructors
        internal _IVitaminCtrlEvents_SinkHelper()
		{
            // Internal construction means only code in this assembly can create a sink; the cookie
            // starts at zero before any other value is stored in it.
            m_dwCookie = 0;
            // Every delegate begins null, so until one is assigned its event takes the no-op path
            // in the matching method.
            m_OnClickDelegate = null;
            m_OnConnectionBrokenDelegate = null;
            m_OnNewAudioPieceDelegate = null;
            m_OnConnectionOKDelegate = null;
            m_OnRecordStatusDelegate = null;
            m_OnMDAlertDelegate = null;
            m_OnNewVideoDelegate = null;
            m_OnNewPacketDelegate = null;
            m_OnRequestAVIFileNameDelegate = null;
            m_OnAVIStatusDelegate = null;
            m_OnServerModelTypeDelegate = null;
            m_OnVideoSignalChangeDelegate = null;
            m_OnReachMaxReconnectionDelegate = null;
            m_OnHttpRequestFailedDelegate = null;
            m_OnDIDOAlertDelegate = null;
		}
	}

}
