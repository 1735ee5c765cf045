/*
 * Checks the engine's audio buffers: per-channel sample access across bit widths, arithmetic that
 * clamps to the sample range, assignment and copying that keep each buffer's data its own while a
 * native reference count stays balanced, and per-buffer time stamps. Each test builds its buffers
 * with Engine.Buffer from a bit width and channel count.
 */
using Ixvotix.AudioLab.Native;
using Xunit;

namespace Ixvotix.AudioLab.Tests
{
	public class AudioBufferTests
	{
		[Theory]
		[InlineData(8u, 1u)]
		[InlineData(16u, 2u)]
		[InlineData(16u, 4u)]
		[InlineData(24u, 2u)]
		[InlineData(24u, 4u)]
		[InlineData(32u, 4u)]
		public void EveryChannelOfAFrameKeepsItsOwnSample(uint bits, uint channels)
		{
			AudioBuffer buffer = Engine.Buffer(bits, channels);
			Assert.Equal(bits, buffer.GetSampleBitWidth());
			// A frame holds one sample per channel, so 24-bit stereo steps 2 * 24 / 8 = 6 bytes.
			Assert.Equal(channels * bits / 8, buffer.GetDataStep());

			for (int frame = 0; frame < 2; frame++)
				for (int channel = 0; channel < channels; channel++)
					buffer[frame][channel] = -(frame * 10 + channel + 1);
			// Item access takes the channel, then the frame; a channel past the last reads as 0.
			buffer.SetItem(channels - 1, 3, 100);

			for (uint frame = 0; frame < 2; frame++)
				for (uint channel = 0; channel < channels; channel++)
				{
					Assert.Equal(-(int)(frame * 10 + channel + 1), buffer.GetItem(channel, frame));
					Assert.Equal(buffer.GetItem(channel, frame), buffer[(uint)frame][channel]);
				}
			Assert.Equal(100, buffer[3][(int)channels - 1]);
			Assert.Equal(0, buffer.GetItem(channels, 0));
			Assert.Equal((int)channels, buffer[0].GetChannels());
		}

		[Fact]
		public void ArithmeticByValueAndByBufferStaysInRange()
		{
			AudioBuffer a = Engine.Buffer(16, 2);
			AudioBuffer b = Engine.Buffer(16, 2);
			a.SetItem(0, 0, 1000);
			a.SetItem(1, 0, -1000);
			b.SetItem(0, 0, 32500);
			b.SetItem(1, 0, 7);

			a.Add(5);
			a.Subtract(10);
			a.Multiply(3);
			a.Divide(5);
			// Channel 0: (1000 + 5 - 10) * 3 / 5 = 597; channel 1: (-1000 + 5 - 10) * 3 / 5 =
			// -603.
			Assert.Equal(597, a.GetItem(0, 0));
			Assert.Equal(-603, a.GetItem(1, 0));

			a.Add(b);
			// 597 + 32500 passes 32767, so the sample clamps there instead of wrapping.
			Assert.Equal(short.MaxValue, a.GetItem(0, 0));
			Assert.Equal(-596, a.GetItem(1, 0));
			a.Multiply(b);
			a.Subtract(b);
			Assert.Equal(short.MaxValue - 32500, a.GetItem(0, 0));
			Assert.Equal(-596 * 7 - 7, a.GetItem(1, 0));
			a.Divide(b);
			Assert.Equal(0, a.GetItem(0, 0));
			Assert.Equal(-597, a.GetItem(1, 0));

			// Subtracting 40000 pushes frame 1's sample below -32768, where it clamps; dividing by
			// zero then changes nothing.
			a.Subtract(40000);
			Assert.Equal(short.MinValue, a.GetItem(0, 1));
			a.Divide(0);
			Assert.Equal(short.MinValue, a.GetItem(0, 1));
		}

		[Fact]
		public unsafe void AssignCopyAndCompareKeepEachBuffersDataItsOwn()
		{
			AudioBuffer source = Engine.Buffer(16, 2);
			source.SetItem(1, 4, 1234);
			var target = new AssignableBuffer(Engine.Buffer(8, 1, 2000));
			// The int eight bytes into the native buffer is read as its reference count. Another
			// wrapper adds one, disposing that wrapper twice removes one, and a throwing
			// constructor leaves the count alone.
			int* references = (int*)((byte*)source.GetPasBuffer() + 8);
			int before = *references;

			target.AssignFrom(source);
			Assert.Equal(2u, target.GetChannels());
			Assert.True(target.IsEqual(source));
			target.SetItem(1, 4, 99);
			Assert.Equal(1234, source.GetItem(1, 4));
			Assert.False(target.IsEqual(source));

			AudioBuffer copy = Engine.Buffer(16, 2);
			copy.Copy(source);
			Assert.True(copy.IsEqual(source));
			byte* written = copy.Modify();
			written[0] = 7;
			Assert.False(copy.IsEqual(source));
			source.Zero();
			Assert.Equal(0, source.GetItem(1, 4));
			Assert.Equal(1234, copy.GetItem(1, 4));

			var second = new AssignableBuffer(source);
			Assert.Equal(before + 1, *references);
			second.Dispose();
			second.Dispose();
			Assert.Equal(before, *references);

			Assert.Throws<System.InvalidOperationException>(() => new FailingBuffer(source));
			Assert.Equal(before, *references);
		}

		[Fact]
		public void TimeStampIsKeptPerBuffer()
		{
			AudioBuffer a = Engine.Buffer(16, 1);
			AudioBuffer b = Engine.Buffer(16, 1);
			TimeStamp stamp = a.GetTimeStamp();

			stamp.SetAvailable(true);
			stamp.SetBeginTime(-5);
			stamp.SetEndTime(long.MaxValue);

			Assert.True(a.GetTimeStamp().GetAvailable());
			Assert.Equal(-5, a.GetTimeStamp().GetBeginTime());
			Assert.Equal(long.MaxValue, a.GetTimeStamp().GetEndTime());
			Assert.False(b.GetTimeStamp().GetAvailable());
			Assert.Equal(0, b.GetTimeStamp().GetEndTime());
		}
	}
}
