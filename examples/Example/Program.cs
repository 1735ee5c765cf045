using System;
using Ixvotix.AudioLab;
using Ixvotix.AudioLab.Native;
using Ixvotix.AudioLab.Native.ALGenericGen;
using Vcl.Native;

// Sets and reads the audio format of a native object, then lets a generator's handler write a ramp.
static class Program
{
	static void Main()
	{
		// A component's static constructor loads its library first; that starts the module,
		// which registers the native classes.
		TALAudioToReal._LoagVCLLibrary_();
		int format = Access.VCL_CreateObject("TALAudioFormatBasic");

		TALAudioFormatBasic.SetSampleRate(format, 48000);
		TALAudioFormatBasic.SetBits(format, 24);
		TALAudioFormatBasic.SetCountChannels(format, 6);
		Speakers mask = TALAudioFormatBasic.GetChannelMask(format);
		mask.FrontLeft = true;
		mask.FrontRight = true;
		mask.FrontCenter = true;
		mask.Subwoofer = true;
		mask.BackLeft = true;
		mask.BackRight = true;

		Speakers read = TALAudioFormatBasic.GetChannelMask(format);
		Console.WriteLine("Sample rate:  " + TALAudioFormatBasic.GetSampleRate(format));
		Console.WriteLine("Bits:         " + TALAudioFormatBasic.GetBits(format));
		Console.WriteLine("Channels:     " + TALAudioFormatBasic.GetCountChannels(format));
		Console.WriteLine("Channel mask: 0x" + read.AsInt().ToString("X") + " (subwoofer " + read.Subwoofer + ", side left " + read.SideLeft + ")");

		// A generator hands its handler a buffer in the generator's format on each pump.
		TALGenericGen._LoagVCLLibrary_();
		int generator = Access.VCL_CreateObject("TALCommonGen");
		TALAudioFormatBasic.SetSampleRate(generator, 8000);
		TALAudioFormatBasic.SetBits(generator, 16);
		TALAudioFormatBasic.SetCountChannels(generator, 1);
		AudioBuffer ramp = null;
		using (var generate = new _GenerateEvent_())
		{
			generate.CheckReff(generator, "OnGenerate", (sender, args) =>
			{
				ramp = args.OutBuffer;
				for (uint i = 0; i < ramp.GetSize(); i++)
					ramp.SetItem(0, i, (int)i * 400);
				args.Populated = true;
			});
			TALCommonGen.Start(generator);
			TALCommonGen.Pump(generator);
			generate.ClearReff(generator, "OnGenerate");
		}
		Console.Write("Ramp (" + ramp.GetSize() + " samples at " + ramp.GetSamplesPerSecond() + " Hz):");
		for (int i = 0; i < 6; i++)
			Console.Write(" " + ramp[i][0]);
		Console.WriteLine(" ...");
		ramp.Dispose();
	}
}
