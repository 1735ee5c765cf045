/*
 * Checks that the Speakers and DSCaptureDialogs converters describe a value as a one-int
 * constructor call and rebuild it. This holds both for plain values and for values bound to a
 * native object, and their flag properties read and write through that binding. Designers and
 * editors made through TypeDescriptor must each install an exception handler. BoundObject supplies
 * the binding: a TALAudioFormatBasic object with a set channel mask, plus function pointers to its
 * mask getter and setter, which both struct types use as storage.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using Ixvotix.AudioLab.Native;
using Ixvotix.Design.AudioLabBasic;
using Vcl.Native;
using Xunit;

namespace Ixvotix.AudioLab.Tests
{
	public class DesignerTests
	{
		/// <summary>
		/// The attributes are all TypeDescriptor needs to find the designer or editor type; the
		/// classes themselves stay empty.
		/// </summary>
		[Designer(typeof(LocalComponentDesigner))]
		class AudioComponent : Component { }

		[Designer(typeof(LocalControlDesigner))]
		class AudioControl : Component { }

		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		class AudioProperty { }

		static unsafe int BoundObject(int mask, out nint getter, out nint setter)
		{
			TALAudioToReal._LoagVCLLibrary_();
			int handle = Access.VCL_CreateObject("TALAudioFormatBasic");
			TALAudioFormatBasic.SetChannelMask(handle, new Speakers(mask));
			// The pointer types must match the accessors' signatures: int to int for the getter,
			// and (int, int) to void for the setter.
			getter = (nint)(delegate*<int, int>)&Module1.TALAudioFormatBasic_GetChannelMask;
			setter = (nint)(delegate*<int, int, void>)&Module1.TALAudioFormatBasic_SetChannelMask;
			return handle;
		}

		/// <summary>
		/// Asserts the converter type, a constructor descriptor with a single int parameter, and
		/// the full type name as the string form, then invokes the descriptor to build a new value.
		/// </summary>
		static object RoundTrip<T>(T value, Type converterType)
		{
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
			Assert.IsType(converterType, converter);
			Assert.True(converter.CanConvertTo(typeof(InstanceDescriptor)));
			var descriptor = (InstanceDescriptor)converter.ConvertTo(value, typeof(InstanceDescriptor));
			Assert.Equal(new[] { typeof(int) }, Array.ConvertAll(((System.Reflection.ConstructorInfo)descriptor.MemberInfo).GetParameters(), p => p.ParameterType));
			Assert.Equal(typeof(T).FullName, converter.ConvertTo(value, typeof(string)));
			return descriptor.Invoke();
		}

		[Fact]
		public void SpeakersConverterRebuildsThePlainAndTheBoundMask()
		{
			Speakers plain = new Speakers(0) { FrontLeft = true, TopBackRight = true };
			// FrontLeft is bit 0 and TopBackRight is bit 17, so the rebuilt mask is 131073.
			Assert.Equal((1 << 17) | 1, ((Speakers)RoundTrip(plain, typeof(_Speakers_VclConverter_))).AsInt());

			int handle = BoundObject(3, out nint getter, out nint setter);
			Speakers bound = TALAudioFormatBasic.GetChannelMask(handle);
			Speakers rebuilt = (Speakers)RoundTrip(bound, typeof(_Speakers_VclConverter_));
			Assert.True(rebuilt.FrontLeft && rebuilt.FrontRight && !rebuilt.FrontCenter);

			PropertyDescriptorCollection flags = TypeDescriptor.GetConverter(bound).GetProperties(bound);
			// One property per flag, covering bits 0 to 17.
			Assert.Equal(18, flags.Count);
			Assert.Equal(true, flags["FrontRight"].GetValue(bound));
		}

		[Fact]
		public void DSCaptureDialogsConverterRebuildsThePlainAndTheBoundFlags()
		{
			var plain = new DSCaptureDialogs(0) { TVAudio = true };
			// TVAudio is bit 1.
			Assert.Equal(2, ((DSCaptureDialogs)RoundTrip(plain, typeof(_DSCaptureDialogs_VclConverter_))).AsInt());

			int handle = BoundObject(5, out nint getter, out nint setter);
			var bound = new DSCaptureDialogs(handle, getter, setter, 0);
			Assert.Equal(5, ((DSCaptureDialogs)RoundTrip(bound, typeof(_DSCaptureDialogs_VclConverter_))).AsInt());
			Assert.Equal(3, TypeDescriptor.GetConverter(bound).GetProperties(bound).Count);
		}

		[Fact]
		public void FlagBitsOfBothStructsPlainAndBound()
		{
			int handle = BoundObject(0, out nint getter, out nint setter);
			var bound = new Speakers(handle, getter, setter, 0);
			var plain = new Speakers(0);
			string[] names = Enum.GetNames(typeof(Speaker));
			for (int bit = 0; bit < names.Length; bit++)
			{
				var property = typeof(Speakers).GetProperty(names[bit]);
				object boxed = plain;
				// SetValue changes only the boxed copy, so plain stays 0 and each pass checks
				// exactly one bit.
				property.SetValue(boxed, true);
				Assert.Equal(1 << bit, ((Speakers)boxed).AsInt());
				TALAudioFormatBasic.SetChannelMask(handle, new Speakers(1 << bit));
				// The bound struct reads through the getter, so it sees each new mask without
				// being rebuilt.
				Assert.Equal(true, property.GetValue(bound));
			}
			bound.FrontCenter = true;
			bound.TopBackRight = false;
			// The loop left only bit 17 set; FrontCenter adds bit 2 and TopBackRight clears bit
			// 17, leaving 4.
			Assert.Equal(4, TALAudioFormatBasic.GetChannelMask(handle).AsInt());

			var dialogs = new DSCaptureDialogs(handle, getter, setter, 0);
			dialogs.AudioCapture = true;
			dialogs.AudioCapturePin = true;
			// The dialogs share the same mask: AudioCapture adds bit 0, and AudioCapturePin is bit
			// 2, which FrontCenter already set, so 4 | 1 = 5.
			Assert.Equal(4 | 1, TALAudioFormatBasic.GetChannelMask(handle).AsInt());
			TALAudioFormatBasic.SetChannelMask(handle, new Speakers(2));
			Assert.True(dialogs.TVAudio && !dialogs.AudioCapture);
			var plainDialogs = new DSCaptureDialogs(1) { AudioCapturePin = true };
			Assert.Equal(5, plainDialogs.AsInt());
			plainDialogs.AudioCapture = false;
			Assert.Equal(4, plainDialogs.AsInt());
		}

		[Fact]
		public void DesignersMadeThroughTypeDescriptorInstallTheExceptionHandler()
		{
			// Counted relative to the start, because other code may already have installed
			// handlers.
			int before = Access.VCL_ExceptionHandlers();
			Assert.IsType<LocalComponentDesigner>(TypeDescriptor.CreateDesigner(new AudioComponent(), typeof(IDesigner)));
			Assert.IsType<LocalControlDesigner>(TypeDescriptor.CreateDesigner(new AudioControl(), typeof(IDesigner)));
			Assert.IsType<LocalPropertyEditor>(TypeDescriptor.GetEditor(typeof(AudioProperty), typeof(UITypeEditor)));
			Assert.Equal(before + 3, Access.VCL_ExceptionHandlers());
		}
	}
}
