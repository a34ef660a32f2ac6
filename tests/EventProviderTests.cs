/*
 * Drives the event provider with a scripted decoder and checks two things: that a handler receives
 * events and supplies the by-reference answer only while it is added, and that other handlers keep
 * working.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Stubs;
using VITAMINDECODERLib;
using Xunit;

public class EventProviderTests
{
	[Fact]
	public void AddedHandlerReceivesTheDecodersEventAndHandsBackItsReplacementUntilRemoved()
	{
		VitaminCtrlStandIn decoder = new VitaminCtrlStandIn();
		_IVitaminCtrlEvents_EventProvider provider = new _IVitaminCtrlEvents_EventProvider(decoder);
		List<string> seen = new List<string>();
		_IVitaminCtrlEvents_OnRequestAVIFileNameEventHandler answer = (ref object pvTime) =>
		{
			seen.Add("time " + pvTime);
			pvTime = "record.avi";
		};
		provider.OnRequestAVIFileName += answer;
		provider.OnClick += (lX, lY) => seen.Add("click " + lX + " " + lY);
		StringWriter output = new StringWriter();

		// Both handlers are added here. The output assertion expects the decoder to get record.avi
		// back as the time.
		decoder.Play(new StringReader("OnRequestAVIFileName 10:30\nOnClick 1 2"), output);
		provider.OnRequestAVIFileName -= answer;
		// With the file-name handler removed, 10:31 comes back unchanged, while clicks still
		// arrive.
		decoder.Play(new StringReader("OnRequestAVIFileName 10:31\nOnClick 3 4"), output);

		Assert.Equal(new[] { "time 10:30", "click 1 2", "click 3 4" }, seen);
		Assert.Equal(new[] { "OnRequestAVIFileName returned record.avi", "OnRequestAVIFileName returned 10:31" },
			output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
	}
}
