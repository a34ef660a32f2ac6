using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxVITAMINDECODERLib;
using Stubs;

namespace Example
{
	/// <summary>
	/// A form with the decoder control and the list of the events it raises. The events come from
	/// the stand-in decoder, which plays the script named on the command line once the form shows.
	/// </summary>
	public class DecoderForm : Form
	{
		// Not added to Controls: Mono's AxHost creates no window, and the stand-in is connected below.
		private readonly AxVitaminCtrl decoder = new AxVitaminCtrl();
		private readonly ListBox events = new ListBox();

		public DecoderForm(string scriptPath)
		{
			this.Text = "Decoder events";
			this.events.Dock = DockStyle.Fill;
			this.Controls.Add(this.events);
			this.decoder.OnClick += (s, e) => this.Log("OnClick", e.lX, e.lY);
			this.decoder.OnConnectionBroken += (s, e) => this.Log("OnConnectionBroken", e.eConnType);
			this.decoder.OnNewAudioPiece += (s, e) => this.Log("OnNewAudioPiece", e.vPiece);
			this.decoder.OnConnectionOK += (s, e) => this.Log("OnConnectionOK", e.eConnType);
			this.decoder.OnRecordStatus += (s, e) => this.Log("OnRecordStatus", e.lStatusCode, e.lParam);
			this.decoder.OnMDAlert += (s, e) => this.Log("OnMDAlert", e.vWinStatus);
			this.decoder.OnNewVideo += (s, e) => this.Log("OnNewVideo", e.bSignal, e.bDecodedImg, e.vPiece);
			this.decoder.OnNewPacket += (s, e) => this.Log("OnNewPacket", e.bVideo, e.vPiece);
			this.decoder.OnRequestAVIFileName += (s, e) =>
			{
				this.Log("OnRequestAVIFileName", e.pvTime);
				e.pvTime = "record_" + Convert.ToDateTime(e.pvTime, CultureInfo.InvariantCulture).ToString("yyyyMMdd_HHmmss") + ".avi";
			};
			this.decoder.OnAVIStatus += (s, e) => this.Log("OnAVIStatus", e.eStatus);
			this.decoder.OnServerModelType += (s, e) => this.Log("OnServerModelType", e.eNewServerModelType);
			this.decoder.OnVideoSignalChange += (s, e) => this.Log("OnVideoSignalChange", e.eStatus);
			this.decoder.OnReachMaxReconnection += (s, e) => this.Log("OnReachMaxReconnection");
			this.decoder.OnHttpRequestFailed += (s, e) => this.Log("OnHttpRequestFailed", e.lRetCode);
			this.decoder.OnDIDOAlert += (s, e) => this.Log("OnDIDOAlert", e.lChangeFlag, e.lValue);

			// What AxHost.ConnectionPointCookie does on Windows with the real control.
			VitaminCtrlStandIn standIn = new VitaminCtrlStandIn();
			Guid iid = typeof(VITAMINDECODERLib._IVitaminCtrlEvents).GUID;
			IConnectionPoint point;
			standIn.FindConnectionPoint(ref iid, out point);
			int cookie;
			point.Advise(new AxVitaminCtrlEventMulticaster(this.decoder), out cookie);
			this.Shown += (s, e) =>
			{
				using (StreamReader script = File.OpenText(scriptPath))
				{
					standIn.Play(script, Console.Out);
				}
			};
		}

		private void Log(string name, params object[] values)
		{
			string text = name + " " + string.Join(" ", values);
			this.events.Items.Add(text);
			Console.WriteLine(text);
		}

		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(new DecoderForm(args[0]));
		}
	}
}
