/*
 * Follows buffers, handler write-backs and commands down chains of generic filters that end in an
 * output, using the output's queued-buffer count to see what arrived. Handlers are hooked with
 * CheckReff and removed either with RemoveReff or with Dispose followed by ClearReff. After
 * removal, the tests pump again to show the handler is gone. The error and warning bridges check
 * how the output reports device and volume problems.
 */
using System.Collections.Generic;
using Ixvotix.AudioLab.Native;
using Ixvotix.AudioLab.Native.ALGenericGen;
using Ixvotix.AudioLab.Native.SLGenericFilter;
using Vcl;
using Vcl.Native;
using Xunit;

namespace Ixvotix.AudioLab.Tests
{
	public class FilterAndOutputTests
	{
		static int Filter()
		{
			TALGenericFilter._LoagVCLLibrary_();
			return Access.VCL_CreateObject("TALBasicGenericFilter");
		}

		static int Output()
		{
			TALDSAudioOut._LoagVCLLibrary_();
			return Access.VCL_CreateObject("TALDSAudioOut");
		}

		[Fact]
		public void BuffersFlowFromGeneratorThroughFiltersToTheOutput()
		{
			int generator = Engine.Generator(16, 1), first = Filter(), second = Filter(), output = Output();
			Access.VCL_Connect(generator, first);
			Access.VCL_Connect(first, second);
			Access.VCL_Connect(second, output);
			TALDSAudioOut.Open(output);
			var seen = new List<int>();
			bool passOn = true;
			var generate = new _GenerateEvent_();
			// Writes 10 into the first item, so after the first filter doubles it the second
			// filter should see 20.
			generate.CheckReff(generator, "OnGenerate", (s, a) => { a.OutBuffer.SetItem(0, 0, 10); a.Populated = true; });
			var doubling = new _ProcessDataEvent_();
			doubling.CheckReff(first, "OnProcessData", (s, a) =>
			{
				a.OutBuffer.Multiply(2);
				// Read on each call, so changing passOn later controls whether the doubled buffer
				// goes on.
				a.SendOutputData = passOn;
			});
			var watching = new _ProcessDataEvent_();
			watching.CheckReff(second, "OnProcessData", (s, a) => seen.Add(a.InBuffer.GetItem(0, 0)));

			TALCommonGen.Start(generator);
			TALCommonGen.Pump(generator);
			Assert.Equal(new[] { 20 }, seen);
			Assert.Equal(1, Access.VCL_QueuedBuffers(output));

			AudioBuffer sent = Engine.Buffer(16, 1);
			sent.SetItem(0, 0, 7);
			// SendData hands the buffer to the filters after first without running first's own
			// handler, so second sees 7, not 14; this also queues the output's second buffer.
			TALGenericFilter.SendData(first, sent);
			Assert.Equal(new[] { 20, 7 }, seen);

			passOn = false;
			// With SendOutputData false nothing reaches second or the output, so both counts stay
			// at 2.
			TALCommonGen.Pump(generator);
			Assert.Equal(2, seen.Count);
			Assert.Equal(2, Access.VCL_QueuedBuffers(output));

			// A null handler detaches the watcher, while the doubling handler is removed through
			// Dispose and then ClearReff.
			watching.RemoveReff(second, "OnProcessData", null);
			doubling.Dispose();
			doubling.ClearReff(first, "OnProcessData");
			TALCommonGen.Pump(generator);
			Assert.Equal(2, seen.Count);
			// Without a process handler the first filter passes buffers on, so a third one is
			// queued.
			Assert.Equal(3, Access.VCL_QueuedBuffers(output));
			generate.Dispose();
		}

		[Fact]
		public void CommandsReachTheFiltersThatFollow()
		{
			int source = Filter(), next = Filter(), last = Filter();
			Access.VCL_Connect(source, next);
			Access.VCL_Connect(next, last);
			var started = new FilterEvent();
			var stopped = new FilterEvent();
			started.Attach(last, "OnStart");
			stopped.Attach(next, "OnStop");

			TALBasicGenericFilter.SendStartCommand(source, 8, 3, 11025.0);
			// A command goes to the filters after the sender: stopping from next leaves next's
			// OnStop silent, while stopping from source later fires it.
			TALBasicGenericFilter.SendStopCommand(next);
			TALBasicGenericFilter.SendResumeCommand(source);
			TALBasicGenericFilter.SendEndStopCommand(source);

			Assert.Equal(new[] { last }, started.Senders);
			Assert.Empty(stopped.Senders);
			// The start command's rate and channel count reached both later filters.
			Assert.Equal(11025u, TALAudioFormatBasic.GetSampleRate(last));
			Assert.Equal(3u, TALAudioFormatBasic.GetCountChannels(next));
			TALBasicGenericFilter.SendStopCommand(source);
			Assert.Equal(new[] { next }, stopped.Senders);

			started.Dispose();
			started.ClearReff(last, "OnStart");
			TALBasicGenericFilter.SendStartCommand(source, 8, 3, 11025.0);
			Assert.Single(started.Senders);
		}

		[Fact]
		public void SplitterChannelsRoundTrip()
		{
			TALAudioToReal._LoagVCLLibrary_();
			int splitter = Access.VCL_CreateObject("TALCommonSplitter");
			TALCommonSplitter.SetCountChannelsProp(splitter, 5);
			Assert.Equal(5, TALCommonSplitter.GetCountChannels(splitter));
		}

		[Fact]
		public void OutputStateRoundTripsAndFlushEmptiesTheQueue()
		{
			int output = Output(), filter = Filter(), devices = Access.VCL_CreateObject("TALAudioOutDevice");
			Access.VCL_Connect(filter, output);
			AudioBuffer buffer = Engine.Buffer(16, 2);
			var warning = new OutputWarning();
			warning.Attach(output);
			using (var names = new Strings())
			{
				TALAudioOutDevice.GetDeviceList(devices, names);
				Assert.Equal(2, names.Count);
				Assert.Equal("Headphones (Stand-in USB)", names[1]);
			}
			Assert.True(TALAudioOutDevice.ShowDeviceSelctDialog(devices));
			Assert.Equal(0u, TALAudioOutDevice.GetDeviceID(devices));

			TALGenericFilter.SendData(filter, buffer);
			TALDSAudioOut.SetOpened(output, true);
			Assert.True(TALDSAudioOut.GetVC_Opened(output));
			TALDSAudioOut.Disable(output);
			// Buffers sent before opening or while disabled are not queued, which leaves exactly
			// the two sent after Enable.
			TALGenericFilter.SendData(filter, buffer);
			TALDSAudioOut.Enable(output);
			TALGenericFilter.SendData(filter, buffer);
			TALGenericFilter.SendData(filter, buffer);
			Assert.Equal(2, Access.VCL_QueuedBuffers(output));
			TALDSAudioOut.Flush(output);
			Assert.Equal(0, Access.VCL_QueuedBuffers(output));
			TALGenericFilter.SendData(filter, buffer);
			TALAudioOut.Flush(output);
			Assert.Equal(0, Access.VCL_QueuedBuffers(output));

			TALDSAudioOut.SetVolume(output, 40);
			TALDSAudioOut.SetBalance(output, -30);
			TALDSAudioOut.SetAudioTargets(output, 6);
			Assert.Equal(40, TALDSAudioOut.GetVolume(output));
			Assert.Equal(-30, TALDSAudioOut.GetBalance(output));
			Assert.Equal(6, TALDSAudioOut.GetVC_AudioTargets(output));
			Assert.Empty(warning.Seen);
			// This value is out of range, so it is clamped to 100 and reported once through
			// OnWarning.
			TALDSAudioOut.SetVolume(output, 150);
			Assert.Equal(100, TALDSAudioOut.GetVolume(output));
			Assert.Equal(new[] { "Volume 150 out of range 0..100" }, warning.Seen);

			TALDSAudioOut.Close(output);
			Assert.False(TALDSAudioOut.GetVC_Opened(output));
			warning.Dispose();
			warning.ClearReff(output, "OnWarning");
		}

		[Fact]
		public void OpeningWithoutDevicesIsAnErrorTheHandlerCanOverrule()
		{
			int output = Output();
			var error = new OutputError();
			error.Attach(output);
			using (new Description("capture|Mic|mic.sys"))
			{
				// The described devices include no output, so Open raises an error with P4 false;
				// the first Open stays closed, and the second opens because the handler now
				// returns true.
				TALDSAudioOut.Open(output);
				Assert.False(TALDSAudioOut.GetVC_Opened(output));
				error.GoOn = true;
				TALDSAudioOut.Open(output);
				Assert.True(TALDSAudioOut.GetVC_Opened(output));
				Assert.Equal(new[] { output + ":No audio output device:1:False", output + ":No audio output device:1:False" }, error.Seen);
				Assert.False(TALAudioOutDevice.ShowDeviceSelctDialog(output));
			}
			error.Dispose();
			error.ClearReff(output, "OnError");
		}
	}
}
