/*
 * Checks that calls on an AxVitaminCtrlEventMulticaster come out of the hosting control's events
 * with the decoder's values and the control as sender. It also checks that by-reference values are
 * handed back, unchanged or as the handlers last set them. The tests call the multicaster
 * directly, in the way the decoder would.
 */
using System.Collections.Generic;
using AxVITAMINDECODERLib;
using VITAMINDECODERLib;
using Xunit;

public class AxVitaminCtrlTests
{
	private readonly AxVitaminCtrl ctrl = new AxVitaminCtrl();
	private readonly List<string> seen = new List<string>();

	private void Log(object sender, string text)
	{
		// A handler that receives any sender other than ctrl logs a marked line, so the exact-list
		// assertions then fail.
		this.seen.Add((sender == this.ctrl ? "" : "wrong sender: ") + text);
	}

	[Fact]
	public void ValueEventsReachTheControlWithTheDecodersValues()
	{
		this.ctrl.OnClick += (s, e) => this.Log(s, "Click " + e.lX + " " + e.lY);
		this.ctrl.OnConnectionBroken += (s, e) => this.Log(s, "Broken " + e.eConnType);
		this.ctrl.OnConnectionOK += (s, e) => this.Log(s, "OK " + e.eConnType);
		this.ctrl.OnRecordStatus += (s, e) => this.Log(s, "Record " + e.lStatusCode + " " + e.lParam);
		this.ctrl.OnAVIStatus += (s, e) => this.Log(s, "AVI " + e.eStatus);
		this.ctrl.OnServerModelType += (s, e) => this.Log(s, "Model " + e.eNewServerModelType);
		this.ctrl.OnVideoSignalChange += (s, e) => this.Log(s, "Signal " + e.eStatus);
		this.ctrl.OnReachMaxReconnection += (s, e) => this.Log(s, "MaxReconnection");
		this.ctrl.OnHttpRequestFailed += (s, e) => this.Log(s, "Http " + e.lRetCode);
		this.ctrl.OnDIDOAlert += (s, e) => this.Log(s, "DIDO " + e.lChangeFlag + " " + e.lValue);

		// A multicaster on the same control, called directly in place of the decoder.
		AxVitaminCtrlEventMulticaster decoder = new AxVitaminCtrlEventMulticaster(this.ctrl);
		decoder.OnClick(3, 4);
		decoder.OnConnectionBroken(EConnectionType.eConnAudio);
		decoder.OnConnectionOK(EConnectionType.eConnVideo);
		decoder.OnRecordStatus(5, 6);
		decoder.OnAVIStatus(EAVIRecordState.eAVIRecord);
		decoder.OnServerModelType(EServerModelType.esrv7KDualStream);
		decoder.OnVideoSignalChange(EVideoSignalState.eVideoSignalOn);
		decoder.OnReachMaxReconnection();
		decoder.OnHttpRequestFailed(404);
		decoder.OnDIDOAlert(7, 8);

		// The order matches the calls, which shows that each event reaches only its own handler
		// and is raised at once.
		Assert.Equal(new[] { "Click 3 4", "Broken eConnAudio", "OK eConnVideo", "Record 5 6", "AVI eAVIRecord",
			"Model esrv7KDualStream", "Signal eVideoSignalOn", "MaxReconnection", "Http 404", "DIDO 7 8" }, this.seen);
	}

	[Fact]
	public void ByRefEventsHandBackTheLastHandlersReplacementOrTheValueUnchanged()
	{
		AxVitaminCtrlEventMulticaster decoder = new AxVitaminCtrlEventMulticaster(this.ctrl);
		object audio = "audio", status = "status", video = "video", packet = "packet", time = "12:00";
		System.Action fire = () =>
		{
			decoder.OnNewAudioPiece(ref audio);
			decoder.OnMDAlert(ref status);
			decoder.OnNewVideo(true, false, ref video);
			decoder.OnNewPacket(true, ref packet);
			decoder.OnRequestAVIFileName(ref time);
		};
		// With no handlers subscribed, every by-reference value comes back as it went in.
		fire();
		Assert.Equal(new object[] { "audio", "status", "video", "packet", "12:00" }, new[] { audio, status, video, packet, time });

		this.ctrl.OnNewAudioPiece += (s, e) => e.vPiece += "!";
		this.ctrl.OnMDAlert += (s, e) => e.vWinStatus += "!";
		// e.bSignal and e.bDecodedImg are true and false as passed, so video becomes
		// video!TrueFalse.
		this.ctrl.OnNewVideo += (s, e) => e.vPiece += "!" + e.bSignal + e.bDecodedImg;
		this.ctrl.OnNewPacket += (s, e) => e.vPiece += "!" + e.bVideo;
		this.ctrl.OnRequestAVIFileName += (s, e) => e.pvTime = "first.avi";
		// Handlers run in the order added, so this one sees first.avi and wraps it, giving second
		// first.avi.
		this.ctrl.OnRequestAVIFileName += (s, e) => e.pvTime = "second " + e.pvTime;
		fire();
		Assert.Equal(new object[] { "audio!", "status!", "video!TrueFalse", "packet!True", "second first.avi" },
			new[] { audio, status, video, packet, time });
	}
}
