/*
 * Checks that a generator pumps only after Start, hands out each buffer in its own format, stops
 * after a handler sets Finished, and no longer calls handlers removed by RemoveReff with null or
 * by Dispose and ClearReff.
 */
using System.Collections.Generic;
using Ixvotix.AudioLab.Native;
using Ixvotix.AudioLab.Native.ALGenericGen;
using Xunit;

namespace Ixvotix.AudioLab.Tests
{
	public class GeneratorTests
	{
		[Fact]
		public void PumpFiresInTheGeneratorsFormatUntilFinishedOrDetached()
		{
			int generator = Engine.Generator(24, 3, 8000);
			var seen = new List<string>();
			var generate = new _GenerateEvent_();
			generate.CheckReff(generator, "OnGenerate", (sender, args) =>
			{
				AudioBuffer b = args.OutBuffer;
				seen.Add(b.GetBitsPerSample() + "/" + b.GetChannels() + "/" + b.GetSamplesPerSecond() + "/" + b.GetSize());
				args.Finished = seen.Count == 2;
			});

			TALCommonGen.Pump(generator);
			Assert.Empty(seen);
			TALCommonGen.Start(generator);
			TALCommonGen.Pump(generator);
			TALCommonGen.Pump(generator);
			TALCommonGen.Pump(generator);
			// 80 is 10 ms at 8000 samples per second; the third pump adds nothing because the
			// second call set Finished.
			Assert.Equal(new[] { "24/3/8000/80", "24/3/8000/80" }, seen);

			TALCommonGen.Start(generator);
			// Removing a new lambda leaves the hooked one in place, so the restarted pump still
			// logs.
			generate.RemoveReff(generator, "OnGenerate", (sender, args) => { });
			TALCommonGen.Pump(generator);
			Assert.Equal(3, seen.Count);
			generate.RemoveReff(generator, "OnGenerate", null);
			TALCommonGen.Pump(generator);
			Assert.Equal(3, seen.Count);

			generate.CheckReff(generator, "OnGenerate", (sender, args) => seen.Add("again"));
			generate.Dispose();
			generate.ClearReff(generator, "OnGenerate");
			TALCommonGen.Pump(generator);
			Assert.Equal(3, seen.Count);
		}
	}
}
