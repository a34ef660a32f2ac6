/*
 * Hosts the decoder's ActiveX control in Windows Forms and re-raises the decoder's events as .NET
 * events. CreateSink connects an AxVitaminCtrlEventMulticaster, built around this control, to the
 * _IVitaminCtrlEvents connection point. The decoder then calls the multicaster, which calls the
 * matching internal RaiseOn method here, and that method invokes the handlers subscribed to the
 * public event. DetachSink disconnects through the cookie that CreateSink stored, so it relies on
 * CreateSink having run first. The tests show that handlers receive this control as sender, and
 * that changes they make to by-reference values are handed back to the caller.
 */
using System;
using System.Windows.Forms;
namespace AxVITAMINDECODERLib
{
	/// <summary>
	/// Windows Forms wrapper of the decoder ActiveX control. It raises the control's events, which
	/// reach it through an AxVitaminCtrlEventMulticaster connected to the control.
	/// </summary>
	[AxHost.Clsid("{00000000-0000-0000-0000-000000000000}")]
	public class AxVitaminCtrl : AxHost
	{
		/// <summary>
		/// This is the sink the decoder calls. It is given this control so that it can reach the
		/// RaiseOn methods.
		/// </summary>
		private AxVitaminCtrlEventMulticaster eventMulticaster;
		/// <summary>
		/// Holds the connection made in CreateSink, which DetachSink disconnects. It stays null if
		/// CreateSink failed before assigning it.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// The class id is a placeholder: it must be the one the decoder control is registered
		/// under on Windows.
		/// </summary>
		public AxVitaminCtrl() : base("00000000-0000-0000-0000-000000000000")
		{
		}

		/// <summary>
		/// The new modifier hides the OnClick method inherited from Control, whose name this event
		/// reuses.
		/// </summary>
		public new event _IVitaminCtrlEvents_OnClickEventHandler OnClick;
		public event _IVitaminCtrlEvents_OnConnectionBrokenEventHandler OnConnectionBroken;
		public event _IVitaminCtrlEvents_OnNewAudioPieceEventHandler OnNewAudioPiece;
		public event _IVitaminCtrlEvents_OnConnectionOKEventHandler OnConnectionOK;
		public event _IVitaminCtrlEvents_OnRecordStatusEventHandler OnRecordStatus;
		public event _IVitaminCtrlEvents_OnMDAlertEventHandler OnMDAlert;
		public event _IVitaminCtrlEvents_OnNewVideoEventHandler OnNewVideo;
		public event _IVitaminCtrlEvents_OnNewPacketEventHandler OnNewPacket;
		public event _IVitaminCtrlEvents_OnRequestAVIFileNameEventHandler OnRequestAVIFileName;
		public event _IVitaminCtrlEvents_OnAVIStatusEventHandler OnAVIStatus;
		public event _IVitaminCtrlEvents_OnServerModelTypeEventHandler OnServerModelType;
		public event _IVitaminCtrlEvents_OnVideoSignalChangeEventHandler OnVideoSignalChange;
		public event EventHandler OnReachMaxReconnection;
		public event _IVitaminCtrlEvents_OnHttpRequestFailedEventHandler OnHttpRequestFailed;
		public event _IVitaminCtrlEvents_OnDIDOAlertEventHandler OnDIDOAlert;

		/// <summary>
		/// Connects a multicaster for this control to the control's _IVitaminCtrlEvents connection
		/// point.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				// The multicaster must exist before the cookie, because the connection takes it as
				// the sink. Any exception from either step is caught, so the control is still
				// created, but its events then never fire.
				this.eventMulticaster = new AxVitaminCtrlEventMulticaster(this);
				this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(VITAMINDECODERLib._IVitaminCtrlEvents));
			}
			catch (Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// When CreateSink failed, cookie is null and this call throws, which the catch
				// absorbs like any other failed disconnect.
				this.cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each RaiseOn method passes the sender and event object through unchanged. With no
		/// subscriber it does nothing.
		/// </summary>
		internal void RaiseOnOnClick(object sender, _IVitaminCtrlEvents_OnClickEvent e)
		{
			if (this.OnClick != null)
			{
				this.OnClick(sender, e);
			}
		}

		internal void RaiseOnOnConnectionBroken(object sender, _IVitaminCtrlEvents_OnConnectionBrokenEvent e)
		{
			if (this.OnConnectionBroken != null)
			{
				this.OnConnectionBroken(sender, e);
			}
		}

		/// <summary>
		/// Handlers may change e.vPiece, and the tests show the multicaster hands the changed value
		/// back through the decoder's by-reference argument.
		/// </summary>
		internal void RaiseOnOnNewAudioPiece(object sender, _IVitaminCtrlEvents_OnNewAudioPieceEvent e)
		{
			if (this.OnNewAudioPiece != null)
			{
				this.OnNewAudioPiece(sender, e);
			}
		}

		internal void RaiseOnOnConnectionOK(object sender, _IVitaminCtrlEvents_OnConnectionOKEvent e)
		{
			if (this.OnConnectionOK != null)
			{
				this.OnConnectionOK(sender, e);
			}
		}

		internal void RaiseOnOnRecordStatus(object sender, _IVitaminCtrlEvents_OnRecordStatusEvent e)
		{
			if (this.OnRecordStatus != null)
			{
				this.OnRecordStatus(sender, e);
			}
		}

		internal void RaiseOnOnMDAlert(object sender, _IVitaminCtrlEvents_OnMDAlertEvent e)
		{
			if (this.OnMDAlert != null)
			{
				this.OnMDAlert(sender, e);
			}
		}

		internal void RaiseOnOnNewVideo(object sender, _IVitaminCtrlEvents_OnNewVideoEvent e)
		{
			if (this.OnNewVideo != null)
			{
				this.OnNewVideo(sender, e);
			}
		}

		internal void RaiseOnOnNewPacket(object sender, _IVitaminCtrlEvents_OnNewPacketEvent e)
		{
			if (this.OnNewPacket != null)
			{
				this.OnNewPacket(sender, e);
			}
		}

		/// <summary>
		/// With several handlers, each one sees e.pvTime as the previous handler left it, so the
		/// last handler's value goes back. In the tests, 12:00 with two handlers yields second
		/// first.avi.
		/// </summary>
		internal void RaiseOnOnRequestAVIFileName(object sender, _IVitaminCtrlEvents_OnRequestAVIFileNameEvent e)
		{
			if (this.OnRequestAVIFileName != null)
			{
				this.OnRequestAVIFileName(sender, e);
			}
		}

		internal void RaiseOnOnAVIStatus(object sender, _IVitaminCtrlEvents_OnAVIStatusEvent e)
		{
			if (this.OnAVIStatus != null)
			{
				this.OnAVIStatus(sender, e);
			}
		}

		internal void RaiseOnOnServerModelType(object sender, _IVitaminCtrlEvents_OnServerModelTypeEvent e)
		{
			if (this.OnServerModelType != null)
			{
				this.OnServerModelType(sender, e);
			}
		}

		internal void RaiseOnOnVideoSignalChange(object sender, _IVitaminCtrlEvents_OnVideoSignalChangeEvent e)
		{
			if (this.OnVideoSignalChange != null)
			{
				this.OnVideoSignalChange(sender, e);
			}
		}

		internal void RaiseOnOnReachMaxReconnection(object sender, EventArgs e)
		{
			if (this.OnReachMaxReconnection != null)
			{
				this.OnReachMaxReconnection(sender, e);
			}
		}

		internal void RaiseOnOnHttpRequestFailed(object sender, _IVitaminCtrlEvents_OnHttpRequestFailedEvent e)
		{
			if (this.OnHttpRequestFailed != null)
			{
				this.OnHttpRequestFailed(sender, e);
			}
		}

		internal void RaiseOnOnDIDOAlert(object sender, _IVitaminCtrlEvents_OnDIDOAlertEvent e)
		{
			if (this.OnDIDOAlert != null)
			{
				this.OnDIDOAlert(sender, e);
			}
		}
	}
}
