/*
 * Covers graph objects with their filters, pins, connections and saved file, plus switch and
 * attribute objects. It also covers a player's status sequence with its profile-load write-back,
 * and open and close reporting by sink, logger and broadcast objects. Bridges built on each handle
 * append to one shared log, so the assertions fix the order in which status, warning, error and
 * saved events arrive. Each test that hooks bridges ends by disposing and clearing them, then
 * repeats an action that used to log and expects the count to stay the same.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixvotix.AudioLab.Native;
using Vcl;
using Vcl.Native;
using Xunit;

namespace Ixvotix.AudioLab.Tests
{
	public class MediaTests
	{
		static int Create(string nativeClass)
		{
			TALAudioToReal._LoagVCLLibrary_();
			return Access.VCL_CreateObject(nativeClass);
		}

		[Fact]
		public unsafe void GraphFiltersPinsAndItsFile()
		{
			int graph = Create("TDSGraph");
			var log = new List<string>();
			var error = new GraphError(graph, log);
			var warning = new GraphWarning(graph, log);
			var saved = new GraphEvent(graph, "OnSaved", log);
			int filters = TDSGraph.GetVC_Filters(graph);
			Assert.Equal(3u, TDSFilters.GetCount(filters));
			// Filters come back in chain order: capture, compressor, renderer.
			int capture = TDSFilters.GetFilter(filters, 0), compressor = TDSFilters.GetFilter(filters, 1), renderer = TDSFilters.GetFilter(filters, 2);

			Assert.Equal("Audio Compressor (Stand-in)", TDSFilter.GetName(compressor));
			Assert.Equal(2, TDSFilter.GetPinCount(compressor));
			Assert.Equal(1, TDSFilter.GetInputPinCount(compressor));
			Assert.Equal(1, TDSFilter.GetOutputPinCount(compressor));
			int input = TDSFilter.GetInputPin(compressor, 0), output = TDSFilter.GetOutputPin(compressor, 0);
			// Pin indexes list inputs first, so pin 0 is the input and pin 1 the output.
			Assert.Equal(input, TDSFilter.GetPin(compressor, 0));
			Assert.Equal(output, TDSFilter.GetPin(compressor, 1));
			Assert.Equal("Output", TDSPin.GetName(output));
			Assert.Equal("Out0", TDSPin.GetID(output));
			// A pin's path name joins the filter name and the pin name with a dot.
			Assert.Equal("Audio Compressor (Stand-in).Input", TDSPin.GetPathName(input));
			Assert.Equal(3, TDSPin.GetTypeCount(input));
			Assert.True(TDSFilter.GetVC_BaseFilter(compressor) != null);

			Assert.False(TDSPin.GetIsConnected(input));
			// Connecting capture to compressor and compressor to renderer produces the two connect
			// lines checked after saving.
			Access.VCL_Connect(TDSFilter.GetOutputPin(capture, 0), input);
			Access.VCL_Connect(output, TDSFilter.GetInputPin(renderer, 0));
			Assert.True(TDSPin.GetIsConnected(input));
			Assert.True(TDSPin.GetIsConnected(TDSFilter.GetInputPin(renderer, 0)));

			using (var list = new Strings())
			{
				Assert.True(TDSGraph.GetFilterList(graph, list));
				Assert.Equal("Audio Renderer (Stand-in)", list[2]);
				Assert.True(TDSGraphFilter.ShowDialog(list.GetObject(0)));
				Assert.False(TDSGraphFilter.ShowDialog(list.GetObject(2)));
				Assert.True(TDSGraphFilter.GetVC_BaseFilter(list.GetObject(2)) != null);
			}
			Assert.False(TDSFilterItem.ShowDialog(Create("TDSFilterItem")));
			// The set has four entries only if all four interface pointers differ.
			var interfaces = new HashSet<IntPtr> { (IntPtr)TDSGraph.GetVC_Graph(graph), (IntPtr)TDSGraph.GetVC_GraphBuilder(graph), (IntPtr)TDSGraph.GetVC_MediaControl(graph), (IntPtr)TDSGraph.GetVC_MediaEvent(graph) };
			Assert.Equal(4, interfaces.Count);
			Assert.DoesNotContain(IntPtr.Zero, interfaces);

			string path = Path.GetTempFileName();
			Assert.True(TDSGraph.SaveToFile(graph, path));
			string[] lines = File.ReadAllLines(path);
			File.Delete(path);
			// Saved lines have the form kind|fields, with the kinds filter, pin and connect.
			Assert.Contains("filter|Audio Capture (Stand-in)", lines);
			Assert.Contains("pin|Audio Compressor (Stand-in).Output|out", lines);
			Assert.Contains("connect|Audio Capture (Stand-in).Capture|Audio Compressor (Stand-in).Input", lines);
			Assert.Contains("connect|Audio Compressor (Stand-in).Output|Audio Renderer (Stand-in).Audio Input", lines);
			// A directory cannot be written as a file, so this save fails and raises OnError.
			Assert.False(TDSGraph.SaveToFile(graph, Path.GetTempPath()));
			// The successful save fired OnSaved with the graph handle as sender before the failure
			// was logged.
			Assert.Equal(new[] { "event " + graph, "error The graph cannot be written to that file" }, log);

			// A description holding only a switch leaves the graph with no filters: the list fill
			// fails, the graph interface is null, and a warning becomes the third log entry.
			using (new Description("switch|only"))
			using (var list = new Strings())
			{
				Assert.False(TDSGraph.GetFilterList(graph, list));
				Assert.True(TDSGraph.GetVC_Graph(graph) == null);
			}
			Assert.Equal("warning The graph has no filters", log[2]);

			error.Dispose(); error.ClearReff(graph, "OnError");
			warning.Dispose(); warning.ClearReff(graph, "OnWarning");
			saved.Dispose(); saved.ClearReff(graph, "OnSaved");
			// The save still fails, but with the bridges cleared nothing is logged.
			TDSGraph.SaveToFile(graph, Path.GetTempPath());
			Assert.Equal(3, log.Count);
		}

		[Fact]
		public void SwitchesAndAttributes()
		{
			int switches = Create("TDSSwitches");
			Assert.Equal(2, TDSSwitches.GetCount(switches));
			Assert.NotEqual(TDSSwitches.GetItem(switches, 0), TDSSwitches.GetItem(switches, 1));
			// An index past the two switches yields 0.
			Assert.Equal(0, TDSSwitches.GetItem(switches, 2));
			Assert.True(TDSSwitches.ShowDialog(switches));
			Assert.False(TDSSwitches.GetLinkRelated(switches));
			TDSSwitches.SetLinkRelated(switches, true);
			Assert.True(TDSSwitches.GetLinkRelated(switches));

			int text = Create("TMLASFStringAttribute"), number = Create("TMLASFInt64Attribute"), flag = Create("TMLASFBooleanAttribute");
			Assert.Equal("Stand-in Broadcast", TMLASFStringAttribute.GetVC_Value(text));
			Assert.Equal("Duration", TMLASFAttribute.GetVC_Name(number));
			Assert.Equal(1234567890123L, TMLASFInt64Attribute.GetVC_Value(number));
			Assert.True(TMLASFBooleanAttribute.GetVC_Value(flag));
			Assert.Equal("Title", TMLASFAttribute.GetVC_Name(Create("TMLASFAttribute")));
		}

		[Fact]
		public void PlayerReportsEachChangeAndPlaysTheProfileItsHandlerChose()
		{
			int player = Create("TMLASFBasicPlayer");
			var status = new PlayerStatus(player);
			var profile = new ProfileLoad(player) { Load = false };

			// Both of these calls come before a successful Open, and the expected status list
			// starts with two Errors.
			TMLASFBasicPlayer.Start(player);
			TMLASFBasicPlayer.Open(player);
			profile.Load = true;
			profile.Profile = 1;
			TMLASFBasicPlayer.Open(player);
			TMLASFBasicPlayer.Start(player);
			TMLASFBasicPlayer.Pump(player);
			TMLASFBasicPlayer.Pause(player);
			TMLASFBasicPlayer.Pump(player);
			TMLASFBasicPlayer.Resume(player);
			for (int i = 0; i < 6; i++)
				TMLASFBasicPlayer.Pump(player);
			TMLASFBasicPlayer.Start(player);
			TMLASFBasicPlayer.StopBuffering(player);
			TMLASFBasicPlayer.Stop(player);
			TMLASFBasicPlayer.Close(player);

			// The handler ran once per Open and saw 0 and True both times, because it logs before
			// its write-back.
			Assert.Equal(new[] { "0 True", "0 True" }, profile.Seen);
			Assert.Equal(new[] {
				WMFStatus.Error, WMFStatus.Error, WMFStatus.Opened, WMFStatus.BufferingStarted, WMFStatus.Started,
				WMFStatus.BufferingStopped, WMFStatus.Stopped, WMFStatus.Started,
				WMFStatus.Timer, WMFStatus.Timer, WMFStatus.Timer, WMFStatus.Timer, WMFStatus.Timer, WMFStatus.EndOfFile,
				WMFStatus.BufferingStarted, WMFStatus.Started, WMFStatus.BufferingStopped, WMFStatus.Stopped, WMFStatus.Closed }, status.Seen.ToArray());

			status.Dispose(); status.ClearReff(player, "OnStatus");
			profile.Dispose(); profile.ClearReff(player, "OnProfileLoad");
			TMLASFBasicPlayer.Open(player);
			Assert.Equal(19, status.Seen.Count);
		}

		[Fact]
		public void SinksLoggersAndBroadcastsReportOpenAndClose()
		{
			int sink = Create("TMLWMFBaseSink"), logger = Create("TALWMFBaseLogger"), broadcast = Create("TMLASFLocalBroadcast");
			var log = new List<string>();
			var bridges = new List<IDisposable>();
			foreach (int h in new[] { sink, logger, broadcast })
				bridges.AddRange(new IDisposable[] { new WmfStatus(h, log), new WmfWarning(h, log) });
			var error = new WmfError(broadcast, log);

			Assert.True(TMLWMFBaseSink.Open(sink));
			Assert.True(TMLWMFBaseSink.GetOpened(sink));
			// Setting an already open sink to opened logs the warning "Already open" and no second
			// Opened.
			TMLWMFBaseSink.SetOpened(sink, true);
			TMLWMFBaseSink.SetOpened(sink, false);
			Assert.False(TMLWMFBaseSink.GetOpened(sink));
			Assert.True(TALWMFBaseLogger.Open(logger));
			TALWMFBaseLogger.Close(logger);
			// Disconnect before Open is reported as the warning "Not connected"; after Open it is
			// reported as a ClientDisconnect status.
			TMLASFBaseBroadcast.Disconnect(broadcast);
			Assert.True(TMLASFBaseBroadcast.Open(broadcast));
			TMLASFBaseBroadcast.Disconnect(broadcast);
			TMLASFBaseBroadcast.Close(broadcast);
			// Without AUDIOLAB_BROADCAST_PORT the URL is built from the machine's host name and
			// port 8080.
			Assert.Equal("http://" + System.Net.Dns.GetHostName() + ":8080/", TMLASFLocalBroadcast.GetHostURL(broadcast));

			using (new Description("output|out|out.sys"))
			{
				// With only an output device described there is no port: the URL is empty and Open
				// fails, then succeeds once the handler returns true, so the error is logged
				// twice.
				Assert.Equal("", TMLASFLocalBroadcast.GetHostURL(broadcast));
				Assert.False(TMLASFBaseBroadcast.Open(broadcast));
				error.GoOn = true;
				Assert.True(TMLASFBaseBroadcast.Open(broadcast));
				// The variable is process-wide, so it is cleared again before leaving the block.
				Environment.SetEnvironmentVariable("AUDIOLAB_BROADCAST_PORT", "9123");
				Assert.EndsWith(":9123/", TMLASFLocalBroadcast.GetHostURL(broadcast));
				Environment.SetEnvironmentVariable("AUDIOLAB_BROADCAST_PORT", null);
			}

			Assert.Equal(new[] {
				sink + " Opened", sink + " warning Already open", sink + " Closed", logger + " Opened", logger + " Closed",
				broadcast + " warning Not connected", broadcast + " Opened", broadcast + " ClientDisconnect", broadcast + " Closed",
				broadcast + " error No port to broadcast on", broadcast + " error No port to broadcast on", broadcast + " Opened" }, log);

			foreach (IDisposable bridge in bridges)
				bridge.Dispose();
			error.Dispose();
			error.ClearReff(broadcast, "OnError");
			((Native.MLWMFBaseComponent._WMFStatusEventBase_)bridges[0]).ClearReff(sink, "OnStatus");
			((Native.MLWMFBaseComponent._WarningEventBase_)bridges[1]).ClearReff(sink, "OnWarning");
			// Only the sink's bridges were cleared, and reopening the sink leaves the count at 12.
			TMLWMFBaseSink.Open(sink);
			Assert.Equal(12, log.Count);
		}
	}
}
