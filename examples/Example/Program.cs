using System;
using Ixvotix.AudioLab;
using Ixvotix.AudioLab.Native;
using Vcl.Native;

// Sets and reads the audio format of a native object through the library's bridges.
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
	}
}
