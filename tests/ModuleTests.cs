/*
 * Checks the native audio classes against the managed wrappers. Each test first loads the native
 * library, then creates objects by class name and reads back their handle values, channel masks
 * and registered names. Creating an unknown class yields a zero handle.
 */
using Ixvotix.AudioLab;
using Ixvotix.AudioLab.Native;
using Vcl.Native;
using Xunit;

namespace Ixvotix.AudioLab.Tests
{
	public class ModuleTests
	{
		[Fact]
		public void StartRegistersTheNativeClasses()
		{
			// Loading the library has to come before any registry lookup or object creation, so
			// each test does it again rather than depend on the order in which tests run.
			TALAudioToReal._LoagVCLLibrary_();

			Assert.True(Module1.ModuleInitialized);
			Assert.Equal("Ixvotix.AudioLab.DSGraph", Access.GetRegisteredName("TDSGraph"));
			Assert.NotEqual(0, Access.VCL_CreateObject("TALAudioFormatBasic"));
			Assert.Equal(0, Access.VCL_CreateObject("TALNoSuchClass"));
		}

		[Fact]
		public void AudioFormatRoundTripsThroughTheObject()
		{
			TALAudioToReal._LoagVCLLibrary_();
			int format = Access.VCL_CreateObject("TALAudioFormatBasic");

			TALAudioFormatBasic.SetSampleRate(format, 22050);
			TALAudioFormatBasic.SetBits(format, 8);
			TALAudioFormatBasic.SetCountChannels(format, 1);
			// A mask of 4 sets only bit 2, which the read-back below must see as FrontCenter.
			TALAudioFormatBasic.SetChannelMask(format, new Speakers(4));

			Assert.Equal(22050u, TALAudioFormatBasic.GetSampleRate(format));
			Assert.Equal(8u, TALAudioFormatBasic.GetBits(format));
			Assert.Equal(1u, TALAudioFormatBasic.GetCountChannels(format));
			Assert.True(TALAudioFormatBasic.GetChannelMask(format).FrontCenter);
		}

		[Fact]
		public void BoundSpeakersFlagChangesTheObjectsMask()
		{
			TALAudioToReal._LoagVCLLibrary_();
			int format = Access.VCL_CreateObject("TALAudioFormatBasic");
			TALAudioFormatBasic.SetChannelMask(format, new Speakers(1));

			Speakers bound = TALAudioFormatBasic.GetChannelMask(format);
			// The Speakers returned here is bound to the object. Setting TopBackRight (bit 17) and
			// clearing FrontLeft (bit 0) turns the mask 1 into 1 << 17.
			bound.TopBackRight = true;
			bound.FrontLeft = false;

			Assert.Equal(1 << 17, TALAudioFormatBasic.GetChannelMask(format).AsInt());
			// A Speakers built directly is not bound to any object: 1 with FrontRight set gives 3,
			// and the object's mask stays unchanged.
			Speakers plain = new Speakers(1);
			plain.FrontRight = true;
			Assert.Equal(3, plain.AsInt());
			Assert.Equal(1 << 17, TALAudioFormatBasic.GetChannelMask(format).AsInt());
		}
	}
}
