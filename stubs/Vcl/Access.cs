// Stand-in for the outside Vcl and Vcl.Native assemblies: the VCL runtime's managed face.
// Objects, ANSI strings, string lists and method properties live in the native stand-in
// (stubs/native, libAudioLabVCL.so); this side forwards to it and keeps the class registrations.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Vcl.Native
{
	public static class Access
	{
		const string Lib = "AudioLabVCL";
		static readonly Dictionary<string, string> Registered = new Dictionary<string, string>();

		/// <summary>Maps a native class name to the managed type name that wraps it.</summary>
		public static void RegisterVclName(string nativeClassName, string managedName)
		{
			lock (Registered)
				Registered[nativeClassName] = managedName;
		}

		/// <summary>The managed name registered for a native class, or null.</summary>
		public static string GetRegisteredName(string nativeClassName)
		{
			lock (Registered)
				return Registered.TryGetValue(nativeClassName, out string name) ? name : null;
		}

		/// <summary>Creates a native object of a registered class; 0 for a class nobody registered.</summary>
		public static int VCL_CreateObject(string nativeClassName)
		{
			return GetRegisteredName(nativeClassName) == null ? 0 : CreateObject(nativeClassName);
		}

		/// <summary>Sets (code nonzero) or clears (code 0) a method property; the engine calls code(data, args...).</summary>
		public static void VCL_SetMethodProperty(int handle, string name, nint code, nint data)
		{
			SetMethodProperty(handle, name, code, data);
		}

		/// <summary>The host's part: connects an object's output to another object's input.</summary>
		[DllImport(Lib, EntryPoint = "VCL_Connect")]
		public static extern void VCL_Connect(int output, int input);

		/// <summary>How many buffers an audio output holds in its queue.</summary>
		[DllImport(Lib, EntryPoint = "VCL_QueuedBuffers")]
		public static extern int VCL_QueuedBuffers(int output);

		/// <summary>How many times the engine's exception handler was installed.</summary>
		[DllImport(Lib, EntryPoint = "VCL_ExceptionHandlers")]
		public static extern int VCL_ExceptionHandlers();

		/// <summary>How many ANSI strings the engine handed out and nobody destroyed yet.</summary>
		[DllImport(Lib, EntryPoint = "VCL_LiveAnsiStrings")]
		public static extern int VCL_LiveAnsiStrings();

		[DllImport(Lib, EntryPoint = "VCL_CreateObject")]
		static extern int CreateObject(string nativeClassName);

		[DllImport(Lib, EntryPoint = "VCL_SetMethodProperty")]
		static extern void SetMethodProperty(int handle, string name, nint code, nint data);

		[DllImport(Lib)] internal static extern int VCL_CreateStringList();
		[DllImport(Lib)] internal static extern void VCL_DestroyStringList(int list);
		[DllImport(Lib)] internal static extern int VCL_StringListCount(int list);
		[DllImport(Lib)] internal static extern IntPtr VCL_StringListItem(int list, int index);
		[DllImport(Lib)] internal static extern int VCL_StringListObject(int list, int index);
		[DllImport(Lib)] internal static extern unsafe void* SL_BufferData(void* buffer);
		[DllImport(Lib)] internal static extern unsafe uint SL_BufferByteSize(void* buffer);
		[DllImport(Lib)] internal static extern unsafe uint SL_BufferSize(void* buffer);
		[DllImport(Lib)] internal static extern unsafe void SL_Unique(void* buffer, int keepData);
		[DllImport(Lib)] internal static extern unsafe void SL_Resize(void* buffer, int byteSize);
	}
}

namespace Vcl
{
	/// <summary>A native string list, by handle.</summary>
	public class Strings : IDisposable
	{
		int FHandle = Native.Access.VCL_CreateStringList();

		public int Get_VCL_Handle() { return FHandle; }

		public int Count { get { return Native.Access.VCL_StringListCount(FHandle); } }

		public string this[int index] { get { return Marshal.PtrToStringAnsi(Native.Access.VCL_StringListItem(FHandle, index)); } }

		/// <summary>The handle of the native object an item stands for, 0 for none.</summary>
		public int GetObject(int index) { return Native.Access.VCL_StringListObject(FHandle, index); }

		public void Dispose()
		{
			if (FHandle != 0)
				Native.Access.VCL_DestroyStringList(FHandle);
			FHandle = 0;
		}
	}
}
