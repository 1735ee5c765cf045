using System.Collections.Generic;
using Ixvotix.AudioLab.Native;
using Ixvotix.AudioLab.Native.ALGenericGen;
using Vcl.Native;

namespace Ixvotix.AudioLab.Tests
{
	/// <summary>Native objects and buffers the way a component would make them.</summary>
	static class Engine
	{
		public static int Generator(uint bits, uint channels, uint rate = 1000)
		{
			TALGenericGen._LoagVCLLibrary_();
			int generator = Access.VCL_CreateObject("TALCommonGen");
			TALAudioFormatBasic.SetBits(generator, bits);
			TALAudioFormatBasic.SetCountChannels(generator, channels);
			TALAudioFormatBasic.SetSampleRate(generator, rate);
			return generator;
		}

		/// <summary>The buffer that one pump of a generator in this format hands out (10 ms).</summary>
		public static AudioBuffer Buffer(uint bits, uint channels, uint rate = 1000)
		{
			int generator = Generator(bits, channels, rate);
			var buffers = new List<AudioBuffer>();
			using (var generate = new _GenerateEvent_())
			{
				generate.CheckReff(generator, "OnGenerate", (sender, args) => buffers.Add(args.OutBuffer));
				TALCommonGen.Start(generator);
				TALCommonGen.Pump(generator);
				generate.ClearReff(generator, "OnGenerate");
			}
			return buffers[0];
		}
	}

	/// <summary>Reaches the protected Assign the way a derived buffer does.</summary>
	unsafe class AssignableBuffer : AudioBuffer
	{
		public AssignableBuffer(AudioBuffer source) : base((TALVCSimpleAudioBuffer*)source.GetPasBuffer()) { }

		public void AssignFrom(AudioBuffer other) { Assign(other); }
	}

	/// <summary>A derived buffer whose cache fill fails after the reference was added.</summary>
	unsafe class FailingBuffer : AudioBuffer
	{
		public FailingBuffer(AudioBuffer source) : base((TALVCSimpleAudioBuffer*)source.GetPasBuffer()) { }

		protected override void PopulateCahces() { throw new System.InvalidOperationException(); }
	}
}
