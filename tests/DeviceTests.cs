/*
 * Exercises device lists and selection for capture and output objects, crossbar dialogs, the
 * capture source's enabled flag, compressor lists and items, and raw parameter data. Items runs a
 * fill call on a fresh Strings list, checks its bool result, and copies out the texts and attached
 * object handles before the list is disposed. Two tests compare the live ANSI string count at the
 * end with the one at the start, so every native string made in between must be freed. Description
 * swaps in a device set holding a single output device to reach the empty and nothing-selected
 * paths.
 */
using System;
using Ixvotix.AudioLab.Native;
using Vcl;
using Vcl.Native;
using Xunit;

namespace Ixvotix.AudioLab.Tests
{
	public class DeviceTests
	{
		static int Create(string nativeClass)
		{
			TALAudioToReal._LoagVCLLibrary_();
			return Access.VCL_CreateObject(nativeClass);
		}

		/// <summary>
		/// filled is the result the fill call must return; pass false where nothing should be
		/// found.
		/// </summary>
		static string[] Items(Func<Strings, bool> fill, out int[] objects, bool filled = true)
		{
			using (var list = new Strings())
			{
				Assert.Equal(filled, fill(list));
				var items = new string[list.Count];
				objects = new int[list.Count];
				for (int i = 0; i < list.Count; i++)
				{
					items[i] = list[i];
					objects[i] = list.GetObject(i);
				}
				return items;
			}
		}

		[Fact]
		public void DeviceListsSelectionAndNames()
		{
			int strings = Access.VCL_LiveAnsiStrings();
			int capture = Create("TDSAudioCaptureDevice"), output = Create("TDSAudioOutputDevice");

			// DSDriverInfo chooses what each line holds: the display name, the driver file name,
			// or both as "name [driver]".
			Assert.Equal(new[] { "Microphone (Stand-in Audio)", "Line In (Stand-in USB)" }, Items(l => TDSDevice.GetDeviceList(capture, l, DSDriverInfo.DisplayName), out _));
			Assert.Equal(new[] { "standin-in.sys", "standin-usb-in.sys" }, Items(l => TDSDevice.GetDeviceList(capture, l, DSDriverInfo.DriverName), out _));
			Assert.Equal("Headphones (Stand-in USB) [standin-usb-out.sys]", Items(l => TDSDevice.GetDeviceList(output, l, DSDriverInfo.Both), out _)[1]);
			// The objects are kept so the second item's driver name can be read from its own
			// handle.
			Assert.Equal("Speakers (Stand-in Audio)", Items(l => TDSDevice.GetDeviceList(output, l), out int[] items)[0]);
			Assert.Equal("standin-usb-out.sys", TDSDeviceItem.GetVC_DriverName(items[1]));

			// Before any selection the default is in use and DriverName is empty, yet the opened
			// names already report the first capture device; a successful dialog clears the
			// default and fills DriverName.
			Assert.True(TDSDevice.IsSelectedDefault(capture));
			Assert.False(TDSDevice.IsSelectedNone(capture));
			Assert.Equal("", TDSDevice.GetVC_DriverName(capture));
			Assert.Equal("Microphone (Stand-in Audio)", TDSDevice.GetVC_OpenedDeviceName(capture));
			Assert.Equal("standin-in.sys", TDSDevice.GetVC_OpenedDriverName(capture));
			Assert.True(TDSDevice.ShowDeviceSelctDialog(capture));
			Assert.False(TDSDevice.IsSelectedDefault(capture));
			Assert.Equal("standin-in.sys", TDSDevice.GetVC_DriverName(capture));

			using (new Description("output|Only Out|out.sys"))
			{
				// With only an output device described, the capture list is empty, the fill
				// returns false and nothing can be selected.
				Assert.Empty(Items(l => TDSDevice.GetDeviceList(capture, l), out _, false));
				Assert.True(TDSDevice.IsSelectedNone(capture));
				Assert.False(TDSDevice.ShowDeviceSelctDialog(capture));
				Assert.Equal("", TDSDevice.GetVC_OpenedDeviceName(capture));
				Assert.Equal("out.sys", TDSDevice.GetVC_OpenedDriverName(output));
			}
			Assert.Equal(strings, Access.VCL_LiveAnsiStrings());
		}

		[Fact]
		public void CrossbarDialogsAndCaptureSource()
		{
			int crossbars = Create("TDSCrossbarDialogs");
			Assert.Equal(2, TDSCrossbarDialogs.GetDialogCount(crossbars));
			int first = TDSCrossbarDialogs.GetDialog(crossbars, 0), second = TDSCrossbarDialogs.GetDialog(crossbars, 1);
			Assert.NotEqual(0, first);
			Assert.NotEqual(first, second);
			Assert.Equal(first, TDSCrossbarDialogs.GetDialog(crossbars, 0));
			// An index past the two dialogs yields 0, and repeated lookups return the same handle.
			Assert.Equal(0, TDSCrossbarDialogs.GetDialog(crossbars, 2));
			TDSCrossbarDialog.Show(second);

			int source = Create("TVLDSCaptureSource");
			Assert.True(TVLDSCaptureSource.GetEnabledProp(source));
			TVLDSCaptureSource.SetEnabledProp(source, false);
			Assert.False(TVLDSCaptureSource.GetEnabledProp(source));
		}

		[Fact]
		public unsafe void CompressorsTheirItemsAndParameters()
		{
			int strings = Access.VCL_LiveAnsiStrings();
			int items = Create("TDSCompressionItems"), audio = Create("TALDSAudioCompression");

			// Passing true lists one entry more than passing false on the same object.
			Assert.Equal(3, Items(l => TDSCompressionItems.GetAvailableCompressions(items, l, true), out _).Length);
			Assert.Equal(new[] { "MPEG Layer-3 (Stand-in)", "A-law (Stand-in)" }, Items(l => TDSCompressionItems.GetAvailableCompressions(items, l, false), out _));
			Assert.Equal(2, Items(l => TALDSAudioCompression.GetCompressorList(audio, l), out int[] audioItems).Length);
			Items(l => TDSCompressionItem.GetCompressorList(Create("TDSCompressionItem"), l), out int[] all);

			Assert.Equal("Motion JPEG (Stand-in)", TDSCompressionItem.GetVC_DeviceName(all[2]));
			Assert.Equal(0x47504A4Du, TDSCompressionItem.GetFourCCProp(all[2]));
			Assert.True(TDSCompressionItem.GetHasDialog(all[0]) && TDSCompressionItem.ShowDialog(all[0]));
			Assert.False(TDSCompressionItem.GetHasDialog(all[1]) || TDSCompressionItem.ShowDialog(all[1]));
			Assert.Equal("A-law (Stand-in)", TALAudioCompressionItem.GetName(audioItems[1]));
			Assert.True(TALAudioCompressionItem.ShowDialog(audioItems[0]));
			Assert.Equal("", TALAudioCompressionItem.GetName(Create("TALAudioCompressionItem")));

			int parameters = Create("TDSCompressionItemParams");
			byte[] set = { 1, 2, 3, 250 }, read = new byte[4];
			TDSCompressionItemParams.Allocate(parameters, 16);
			Assert.Equal(16, TDSCompressionItemParams.IntGetSize(parameters));
			fixed (byte* s = set) TDSCompressionItemParams.IntSetData(parameters, s, 4);
			// The size follows the last data written, not the 16 bytes allocated.
			Assert.Equal(4, TDSCompressionItemParams.IntGetSize(parameters));
			fixed (byte* r = read) TDSCompressionItemParams.IntGetData(parameters, r);
			Assert.Equal(set, read);
			TDSCompressionItemParams.Clear(parameters);
			Assert.Equal(0, TDSCompressionItemParams.IntGetSize(parameters));

			int format = Create("TALCompressionFormat");
			fixed (byte* s = set) TALCompressionFormat.SetCompressionData(format, s, 3);
			// The format size is the byte count passed, here 3 of the 4 bytes available.
			Assert.Equal(3, TALCompressionFormat.GetFromatSize(format));
			Assert.Equal(strings, Access.VCL_LiveAnsiStrings());
		}
	}
}
