/*
 * Turns callbacks from the VITAMINDECODERLib COM control into .NET events. Each COM callback lands
 * on AxVitaminCtrlEventMulticaster, which copies its arguments into a fresh event object and
 * passes it to the matching RaiseOn method of the owning AxVitaminCtrl, with that control as
 * sender. The event classes hold their data in public mutable fields. For callbacks whose COM
 * parameter is passed by ref, the multicaster copies the field back after the raise, so a
 * handler's replacement value reaches the COM caller. Each delegate pairs one event class with a
 * (sender, e) handler signature.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace AxVITAMINDECODERLib
{
	/// <summary>
	/// _IVitaminCtrlEvents_OnClickEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnClickEvent
	{
		/// <summary>
		/// Copied from the OnClick callback; the multicaster does not read it back afterwards, so
		/// changing it in a handler does not reach the COM control.
		/// </summary>
		public int lX;
		public int lY;
		public _IVitaminCtrlEvents_OnClickEvent(int lX, int lY)
		{
			this.lX = lX;
			this.lY = lY;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnConnectionBrokenEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnConnectionBrokenEvent
	{
		/// <summary>
		/// Set once from the OnConnectionBroken argument; it is not read back after the raise.
		/// </summary>
		public VITAMINDECODERLib.EConnectionType eConnType;
		public _IVitaminCtrlEvents_OnConnectionBrokenEvent(VITAMINDECODERLib.EConnectionType eConnType)
		{
			this.eConnType = eConnType;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnNewAudioPieceEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnNewAudioPieceEvent
	{
		/// <summary>
		/// A handler may assign a new object here; OnNewAudioPiece writes this field back into its
		/// ref parameter once the parent's raise returns.
		/// </summary>
		public object vPiece;
		public _IVitaminCtrlEvents_OnNewAudioPieceEvent(object vPiece)
		{
			this.vPiece = vPiece;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnConnectionOKEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnConnectionOKEvent
	{
		/// <summary>
		/// Carries the same EConnectionType value the COM control passed to OnConnectionOK; it is
		/// passed in only and never returned.
		/// </summary>
		public VITAMINDECODERLib.EConnectionType eConnType;
		public _IVitaminCtrlEvents_OnConnectionOKEvent(VITAMINDECODERLib.EConnectionType eConnType)
		{
			this.eConnType = eConnType;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnRecordStatusEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnRecordStatusEvent
	{
		/// <summary>
		/// Both codes are handed through unchanged from OnRecordStatus as plain ints, without
		/// validation or mapping.
		/// </summary>
		public int lStatusCode;
		public int lParam;
		public _IVitaminCtrlEvents_OnRecordStatusEvent(int lStatusCode, int lParam)
		{
			this.lStatusCode = lStatusCode;
			this.lParam = lParam;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnMDAlertEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnMDAlertEvent
	{
		/// <summary>
		/// Unlike most fields here, this one is returned: OnMDAlert copies it back into its ref
		/// argument after the event is raised.
		/// </summary>
		public object vWinStatus;
		public _IVitaminCtrlEvents_OnMDAlertEvent(object vWinStatus)
		{
			this.vWinStatus = vWinStatus;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnNewVideoEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnNewVideoEvent
	{
		/// <summary>
		/// These two flags only carry input, but vPiece below is copied back to the caller by
		/// OnNewVideo.
		/// </summary>
		public bool bSignal;
		public bool bDecodedImg;
		public object vPiece;
		public _IVitaminCtrlEvents_OnNewVideoEvent(bool bSignal, bool bDecodedImg, object vPiece)
		{
			this.bSignal = bSignal;
			this.bDecodedImg = bDecodedImg;
			this.vPiece = vPiece;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnNewPacketEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnNewPacketEvent
	{
		/// <summary>
		/// Indicates which kind of piece vPiece holds; only vPiece is written back by OnNewPacket.
		/// </summary>
		public bool bVideo;
		public object vPiece;
		public _IVitaminCtrlEvents_OnNewPacketEvent(bool bVideo, object vPiece)
		{
			this.bVideo = bVideo;
			this.vPiece = vPiece;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnRequestAVIFileNameEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnRequestAVIFileNameEvent
	{
		/// <summary>
		/// Passed by ref from OnRequestAVIFileName; whatever a handler leaves in this field after
		/// the raise is written back to the COM caller.
		/// </summary>
		public object pvTime;
		public _IVitaminCtrlEvents_OnRequestAVIFileNameEvent(object pvTime)
		{
			this.pvTime = pvTime;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnAVIStatusEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnAVIStatusEvent
	{
		/// <summary>
		/// Input only: OnAVIStatus does not read this value back after raising.
		/// </summary>
		public VITAMINDECODERLib.EAVIRecordState eStatus;
		public _IVitaminCtrlEvents_OnAVIStatusEvent(VITAMINDECODERLib.EAVIRecordState eStatus)
		{
			this.eStatus = eStatus;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnServerModelTypeEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnServerModelTypeEvent
	{
		/// <summary>
		/// Input only, copied from the OnServerModelType argument.
		/// </summary>
		public VITAMINDECODERLib.EServerModelType eNewServerModelType;
		public _IVitaminCtrlEvents_OnServerModelTypeEvent(VITAMINDECODERLib.EServerModelType eNewServerModelType)
		{
			this.eNewServerModelType = eNewServerModelType;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnVideoSignalChangeEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnVideoSignalChangeEvent
	{
		/// <summary>
		/// Input only, copied from the OnVideoSignalChange argument.
		/// </summary>
		public VITAMINDECODERLib.EVideoSignalState eStatus;
		public _IVitaminCtrlEvents_OnVideoSignalChangeEvent(VITAMINDECODERLib.EVideoSignalState eStatus)
		{
			this.eStatus = eStatus;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnHttpRequestFailedEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnHttpRequestFailedEvent
	{
		/// <summary>
		/// The raw int return code from the COM callback, passed through unchanged.
		/// </summary>
		public int lRetCode;
		public _IVitaminCtrlEvents_OnHttpRequestFailedEvent(int lRetCode)
		{
			this.lRetCode = lRetCode;
		}
	}
	/// <summary>
	/// _IVitaminCtrlEvents_OnDIDOAlertEvent 
	/// </summary>
	public class _IVitaminCtrlEvents_OnDIDOAlertEvent
	{
		/// <summary>
		/// Both ints come straight from OnDIDOAlert and are not returned to the COM caller.
		/// </summary>
		public int lChangeFlag;
		public int lValue;
		public _IVitaminCtrlEvents_OnDIDOAlertEvent(int lChangeFlag, int lValue)
		{
			this.lChangeFlag = lChangeFlag;
			this.lValue = lValue;
		}
	}

	/// <summary>
	/// _IVitaminCtrlEvents_OnAVIStatusEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnAVIStatusEventHandler(object sender, _IVitaminCtrlEvents_OnAVIStatusEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnClickEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnClickEventHandler(object sender, _IVitaminCtrlEvents_OnClickEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnConnectionBrokenEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnConnectionBrokenEventHandler(object sender, _IVitaminCtrlEvents_OnConnectionBrokenEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnConnectionOKEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnConnectionOKEventHandler(object sender, _IVitaminCtrlEvents_OnConnectionOKEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnDIDOAlertEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnDIDOAlertEventHandler(object sender, _IVitaminCtrlEvents_OnDIDOAlertEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnHttpRequestFailedEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnHttpRequestFailedEventHandler(object sender, _IVitaminCtrlEvents_OnHttpRequestFailedEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnMDAlertEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnMDAlertEventHandler(object sender, _IVitaminCtrlEvents_OnMDAlertEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnNewAudioPieceEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnNewAudioPieceEventHandler(object sender, _IVitaminCtrlEvents_OnNewAudioPieceEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnNewPacketEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnNewPacketEventHandler(object sender, _IVitaminCtrlEvents_OnNewPacketEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnNewVideoEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnNewVideoEventHandler(object sender, _IVitaminCtrlEvents_OnNewVideoEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnRecordStatusEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnRecordStatusEventHandler(object sender, _IVitaminCtrlEvents_OnRecordStatusEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnRequestAVIFileNameEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnRequestAVIFileNameEventHandler(object sender, _IVitaminCtrlEvents_OnRequestAVIFileNameEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnServerModelTypeEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnServerModelTypeEventHandler(object sender, _IVitaminCtrlEvents_OnServerModelTypeEvent e);

	/// <summary>
	/// _IVitaminCtrlEvents_OnVideoSignalChangeEventHandler delegate
	/// </summary>
	public delegate void _IVitaminCtrlEvents_OnVideoSignalChangeEventHandler(object sender, _IVitaminCtrlEvents_OnVideoSignalChangeEvent e);


	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so COM reaches this
	/// sink only through the _IVitaminCtrlEvents interface it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxVitaminCtrlEventMulticaster : VITAMINDECODERLib._IVitaminCtrlEvents
	{
		/// <summary>
		/// The owning control. Every callback forwards to it and also passes it as sender, so
		/// handlers see the control rather than this sink.
		/// </summary>
		private AxVitaminCtrl parent;
	
		/// <summary>
		/// No null check is made here, so a null parent fails only when the first callback tries to
		/// raise an event.
		/// </summary>
		public AxVitaminCtrlEventMulticaster(AxVitaminCtrl parent)
		{
			this.parent	= parent;
		}
	
		/// <summary>
		/// Like the other methods below, builds a new event object per callback, so handlers never
		/// share argument objects across calls.
		/// </summary>
		public virtual void OnClick(int lX, int lY)
		{
			_IVitaminCtrlEvents_OnClickEvent e = new _IVitaminCtrlEvents_OnClickEvent(lX, lY);
			parent.RaiseOnOnClick(parent, e);
		}
	
		public virtual void OnConnectionBroken(VITAMINDECODERLib.EConnectionType eConnType)
		{
			_IVitaminCtrlEvents_OnConnectionBrokenEvent e = new _IVitaminCtrlEvents_OnConnectionBrokenEvent(eConnType);
			parent.RaiseOnOnConnectionBroken(parent, e);
		}
	
		/// <summary>
		/// Because vPiece is by ref, the value is boxed into the event object, the parent raises
		/// the event, and then the possibly replaced e.vPiece is assigned back. Without that last
		/// assignment, a handler's change would be lost.
		/// </summary>
		public virtual void OnNewAudioPiece(ref object vPiece)
		{
			_IVitaminCtrlEvents_OnNewAudioPieceEvent e = new _IVitaminCtrlEvents_OnNewAudioPieceEvent(vPiece);
			parent.RaiseOnOnNewAudioPiece(parent, e);
			vPiece = e.vPiece;
		}
	
		/// <summary>
		/// Input-only forwarding: the value goes into the event object and nothing is copied back.
		/// </summary>
		public virtual void OnConnectionOK(VITAMINDECODERLib.EConnectionType eConnType)
		{
			_IVitaminCtrlEvents_OnConnectionOKEvent e = new _IVitaminCtrlEvents_OnConnectionOKEvent(eConnType);
			parent.RaiseOnOnConnectionOK(parent, e);
		}
	
		/// <summary>
		/// Input-only forwarding; the status code and parameter reach handlers unchanged.
		/// </summary>
		public virtual void OnRecordStatus(int lStatusCode, int lParam)
		{
			_IVitaminCtrlEvents_OnRecordStatusEvent e = new _IVitaminCtrlEvents_OnRecordStatusEvent(lStatusCode, lParam);
			parent.RaiseOnOnRecordStatus(parent, e);
		}
	
		/// <summary>
		/// Same round trip as OnNewAudioPiece: the ref value goes into e.vWinStatus, and the
		/// field's value after the raise replaces the caller's value.
		/// </summary>
		public virtual void OnMDAlert(ref object vWinStatus)
		{
			_IVitaminCtrlEvents_OnMDAlertEvent e = new _IVitaminCtrlEvents_OnMDAlertEvent(vWinStatus);
			parent.RaiseOnOnMDAlert(parent, e);
			vWinStatus = e.vWinStatus;
		}
	
		/// <summary>
		/// The two flags only go in, while vPiece makes a round trip. For example, if a handler
		/// sets e.vPiece to null, the COM caller sees null after this method returns.
		/// </summary>
		public virtual void OnNewVideo(bool bSignal, bool bDecodedImg, ref object vPiece)
		{
			_IVitaminCtrlEvents_OnNewVideoEvent e = new _IVitaminCtrlEvents_OnNewVideoEvent(bSignal, bDecodedImg, vPiece);
			parent.RaiseOnOnNewVideo(parent, e);
			vPiece = e.vPiece;
		}
	
		/// <summary>
		/// Round trip for vPiece only; bVideo is not returned because it is not a ref parameter.
		/// </summary>
		public virtual void OnNewPacket(bool bVideo, ref object vPiece)
		{
			_IVitaminCtrlEvents_OnNewPacketEvent e = new _IVitaminCtrlEvents_OnNewPacketEvent(bVideo, vPiece);
			parent.RaiseOnOnNewPacket(parent, e);
			vPiece = e.vPiece;
		}
	
		/// <summary>
		/// The caller's pvTime is replaced by whatever e.pvTime holds after the parent has raised
		/// the event.
		/// </summary>
		public virtual void OnRequestAVIFileName(ref object pvTime)
		{
			_IVitaminCtrlEvents_OnRequestAVIFileNameEvent e = new _IVitaminCtrlEvents_OnRequestAVIFileNameEvent(pvTime);
			parent.RaiseOnOnRequestAVIFileName(parent, e);
			pvTime = e.pvTime;
		}
	
		/// <summary>
		/// Input-only forwarding of the EAVIRecordState value.
		/// </summary>
		public virtual void OnAVIStatus(VITAMINDECODERLib.EAVIRecordState eStatus)
		{
			_IVitaminCtrlEvents_OnAVIStatusEvent e = new _IVitaminCtrlEvents_OnAVIStatusEvent(eStatus);
			parent.RaiseOnOnAVIStatus(parent, e);
		}
	
		/// <summary>
		/// Input-only forwarding of the EServerModelType value.
		/// </summary>
		public virtual void OnServerModelType(VITAMINDECODERLib.EServerModelType eNewServerModelType)
		{
			_IVitaminCtrlEvents_OnServerModelTypeEvent e = new _IVitaminCtrlEvents_OnServerModelTypeEvent(eNewServerModelType);
			parent.RaiseOnOnServerModelType(parent, e);
		}
	
		/// <summary>
		/// Input-only forwarding of the EVideoSignalState value.
		/// </summary>
		public virtual void OnVideoSignalChange(VITAMINDECODERLib.EVideoSignalState eStatus)
		{
			_IVitaminCtrlEvents_OnVideoSignalChangeEvent e = new _IVitaminCtrlEvents_OnVideoSignalChangeEvent(eStatus);
			parent.RaiseOnOnVideoSignalChange(parent, e);
		}
	
		/// <summary>
		/// The callback has no parameters, so a plain EventArgs is raised instead of a dedicated
		/// event class.
		/// </summary>
		public virtual void OnReachMaxReconnection()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnReachMaxReconnection(parent, e);
		}
	
		/// <summary>
		/// Input-only forwarding of the int return code.
		/// </summary>
		public virtual void OnHttpRequestFailed(int lRetCode)
		{
			_IVitaminCtrlEvents_OnHttpRequestFailedEvent e = new _IVitaminCtrlEvents_OnHttpRequestFailedEvent(lRetCode);
			parent.RaiseOnOnHttpRequestFailed(parent, e);
		}
	
		/// <summary>
		/// Input-only forwarding; neither int is written back, as both are passed by value.
		/// </summary>
		public virtual void OnDIDOAlert(int lChangeFlag, int lValue)
		{
			_IVitaminCtrlEvents_OnDIDOAlertEvent e = new _IVitaminCtrlEvents_OnDIDOAlertEvent(lChangeFlag, lValue);
			parent.RaiseOnOnDIDOAlert(parent, e);
		}
	}
}
