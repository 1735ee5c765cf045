// The types the generated code names and no file holds: the engine's native structs (opaque, only
// ever used through pointers), the one-int handle slots, the C runtime's start-up details, the class
// registration records and the native-event callback records.
using System.Runtime.InteropServices;

/// <summary>
/// Each struct declares no fields, so managed code can hold, pass and compare pointers to it but
/// can read nothing through one. Its real size and layout are known only to the native side, so
/// pointer arithmetic or sizeof on these types says nothing about the native object.
/// </summary>
public struct TSLVCSimpleGenericBuffer { }
public struct TSLUniVCBufferProxy { }
public struct TSLVCMemoryBuffer { }
public struct TSLVCSimpleBlockBuffer { }
public struct TSLVCSimpleRealBuffer { }
public struct TSLVCSimpleRealMatrixBuffer { }
public struct TSLVCSimpleIntegerBuffer { }
public struct TSLVCSimpleComplexBuffer { }
public struct TMLVCSimpleMediaBuffer { }
public struct TALVCSimpleAudioBuffer { }
public struct TALExposedAudioBuffer { }
/// <summary>
/// Kept field-less like the buffer types above: a pointer to it can be taken and handed on, nothing
/// more.
/// </summary>
public struct _EXCEPTION_POINTERS { }

/// <summary>
/// Each slot wraps one private int, which makes it four bytes and blittable, so it can sit in
/// native memory or cross a call unchanged. A separate type per kind stops one kind of handle from
/// being passed where another is expected, even though all share the same representation.
/// </summary>
internal struct NativeHandle { private int handle; }
internal struct EventHandlerHandle { private int handle; }
internal struct ProcessDataEventHandle { private int handle; }
internal struct GenerateEventHandle { private int handle; }
internal struct WarningEventHandle { private int handle; }
internal struct ErrorEventHandle { private int handle; }
internal struct MlWmfWarningHandle { private int handle; }
internal struct MlWmfErrorHandle { private int handle; }
internal struct DsGraphWarningHandle { private int handle; }
internal struct WmfStatusHandle { private int handle; }
internal struct DsGraphErrorHandle { private int handle; }
internal struct MlWmfStatusHandle { private int handle; }
internal struct ProfileLoadHandle { private int handle; }
internal struct DsGraphEventHandlerHandle { private int handle; }

namespace CrtImplementationDetails
{
	/// <summary>The start-up's message block: a GC handle to the current stage text.</summary>
	internal struct LanguageSupport { private NativeHandleBlock message; }

	/// <summary>
	/// One int wide, so the LanguageSupport block that embeds it is four bytes as well.
	/// </summary>
	internal struct NativeHandleBlock { private int handle; }

	internal class Progress
	{
		/// <summary>
		/// Without explicit values the states are 0, 1 and 2 in the order written, and a field of
		/// this type starts as NotStarted; reordering the members changes the number each state
		/// stands for.
		/// </summary>
		internal enum State { NotStarted, Started, Finished }
	}

	internal class ThisModule { }
}

namespace Ixvotix.AudioLab.Native.Call.TALAudioOutDeviceItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioOutDeviceItems { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioOutDevice { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioOut { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioToReal { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALDSAudioOut { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioFormatBasic { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALOptionalBasicAudioFormat { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioFormat { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALOptionalAudioFormat { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALBasicAudioOut { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALBasicGenericFilter { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALCommonFilter { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALMasterPumping { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALDefaultEnabledMasterPumping { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALCommonGen { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALCommonSplitter { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALCompressionFormat { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioCompressionItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioCompressionItems { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALAudioCompression { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSCompressionItemParams { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSCompressionItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSCompressionItems { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALDSAudioCompressionItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALDSAudioCompressionItems { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALDSAudioCompression { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSAudioOutputDeviceItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSAudioOutputDeviceItems { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSAudioOutputDevice { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSDevice { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSDeviceItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSAudioCaptureDeviceItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSAudioCaptureDeviceItems { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSAudioCaptureDevice { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSCrossbarDialog { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSCrossbarDialogs { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSFilterItem { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSFilterItems { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSGraphFilter { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSPin { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSFilter { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSFilters { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSGraph { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TVLDSCaptureSource { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TDSSwitches { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFAttribute { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFInt64Attribute { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFStringAttribute { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFBooleanAttribute { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFBasicPlayer { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFProfile { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLDSBasicFilter { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLDSCommonFilter { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLWMFBaseComponent { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFCredentials { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFPublishingPoint { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFPublishingPoints { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFLocalBroadcast { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLWMFBaseSink { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TALWMFBaseLogger { internal struct TLPCompRegisterClass__ { } }
namespace Ixvotix.AudioLab.Native.Call.TMLASFBaseBroadcast { internal struct TLPCompRegisterClass__ { } }

// Each callback record holds the event's GC handle at byte 0 (and the sender's at byte 4 where
// there is one); Entry is the native entry point of its invoker, which the engine calls as
// Entry(record, args...) once it is set as the method property's code.
namespace Ixvotix.AudioLab.Native.ALAudioOut
{
	/// <summary>
	/// C# lays out struct fields in declaration order by default, and static fields take no room in
	/// an instance, so this record is exactly the four-byte _event slot.
	/// </summary>
	public unsafe struct _CALLBACK_ErrorEvent_
	{
		private int _event;
		/// <summary>
		/// The record pointer comes first, matching how Entry is called. P2 arrives as a raw sbyte
		/// pointer, so no string is marshalled at the boundary and the handler must read it itself.
		/// No calling-convention attribute is given, so the platform default applies and the native
		/// caller must use the same one.
		/// </summary>
		internal delegate void Invoker(_CALLBACK_ErrorEvent_* callback, int P1, sbyte* P2, int P3, int* P4);
		/// <summary>
		/// The delegate is kept in a static readonly field so it stays reachable for the life of
		/// the process. A delegate that became unreachable could be collected while native code
		/// still holds the function pointer made from it, and the next call through that pointer
		/// would fail.
		/// </summary>
		private static readonly Invoker Kept = Module1.OnErrorCallback;
		/// <summary>
		/// Static initializers run in textual order, so Kept must stay declared above Entry. If it
		/// were moved below, Kept would still be null here, GetFunctionPointerForDelegate would
		/// throw, and the type's static constructor would fail.
		/// </summary>
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}

	/// <summary>
	/// Same shape as the error record but one argument shorter. Its Entry is bound to the warning
	/// handler, so handing the error record's Entry to a warning property would call a handler with
	/// the wrong argument count.
	/// </summary>
	public unsafe struct _CALLBACK_WarningEvent_
	{
		private int _event;
		internal delegate void Invoker(_CALLBACK_WarningEvent_* callback, int P1, sbyte* P2, int P3);
		private static readonly Invoker Kept = Module1.OnWarningCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}

namespace Ixvotix.AudioLab.Native.ALBasicGenericFilter
{
	public unsafe struct _CALLBACK_EventHandler_
	{
		private int _event;
		/// <summary>
		/// A single int argument follows the record. The delegate's signature has to match the
		/// native caller's exactly, since the marshaller relies on it.
		/// </summary>
		internal delegate void Invoker(_CALLBACK_EventHandler_* callback, int P1);
		private static readonly Invoker Kept = Module1.OnEventHandlerCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}

namespace Ixvotix.AudioLab.Native.ALGenericGen
{
	/// <summary>
	/// Two ints make this record eight bytes, so native memory set aside for it must hold both
	/// slots.
	/// </summary>
	public unsafe struct _CALLBACK_GenerateEvent_
	{
		private int _event;
		private int _sender;
		/// <summary>
		/// BufferOut is a pointer to the opaque proxy, so the handler reaches the buffer only
		/// through calls that take that pointer. Populated and Finished are int pointers passed in
		/// by the native side, and values can be written back through them.
		/// </summary>
		internal delegate void Invoker(_CALLBACK_GenerateEvent_* callback, int Sender, TSLUniVCBufferProxy* BufferOut, int* Populated, int* Finished);
		private static readonly Invoker Kept = Module1.OnGenerateCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}

namespace Ixvotix.AudioLab.Native.SLGenericFilter
{
	public unsafe struct _CALLBACK_ProcessDataEvent_
	{
		private int _event;
		private int _sender;
		/// <summary>
		/// Both buffer proxies arrive as pointers to the opaque type. SendOutputData is an int
		/// pointer, so a value stored through it is seen by the native caller after the handler
		/// returns.
		/// </summary>
		internal delegate void Invoker(_CALLBACK_ProcessDataEvent_* callback, int Sender, TSLUniVCBufferProxy* BufferIn, TSLUniVCBufferProxy* BufferOut, int* SendOutputData);
		private static readonly Invoker Kept = Module1.OnProcessDataCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}

namespace Ixvotix.AudioLab.Native.DSGraphProperty
{
	/// <summary>
	/// This has the same type name and signature as the ALAudioOut error record, but it is a
	/// distinct type in its own namespace, with its own Entry bound to a different handler. Mixing
	/// up the two would route graph errors to the audio-out handler.
	/// </summary>
	public unsafe struct _CALLBACK_ErrorEvent_
	{
		private int _event;
		internal delegate void Invoker(_CALLBACK_ErrorEvent_* callback, int P1, sbyte* P2, int P3, int* P4);
		private static readonly Invoker Kept = Module1.OnDsGraphErrorCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}

	public unsafe struct _CALLBACK_WarningEvent_
	{
		private int _event;
		internal delegate void Invoker(_CALLBACK_WarningEvent_* callback, int P1, sbyte* P2, int P3);
		private static readonly Invoker Kept = Module1.OnDsGraphWarningCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}

	/// <summary>
	/// Bound to the graph's own handler, unlike the ALBasicGenericFilter record with the same
	/// shape.
	/// </summary>
	public unsafe struct _CALLBACK_EventHandler_
	{
		private int _event;
		internal delegate void Invoker(_CALLBACK_EventHandler_* callback, int P1);
		private static readonly Invoker Kept = Module1.OnDsGraphEventHandlerCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}

namespace Ixvotix.AudioLab.Native.MLASFPlayer
{
	public unsafe struct _CALLBACK_WMFStatusEvent_
	{
		private int _event;
		/// <summary>
		/// Two plain int arguments follow the record; nothing is passed by pointer.
		/// </summary>
		internal delegate void Invoker(_CALLBACK_WMFStatusEvent_* callback, int P1, int P2);
		private static readonly Invoker Kept = Module1.OnWmfStatusCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}

namespace Ixvotix.AudioLab.Native.MLASFProfile
{
	public unsafe struct _CALLBACK_ASFProfileLoadEvent_
	{
		private int _event;
		/// <summary>
		/// Both arguments are int pointers, so the handler receives addresses rather than values.
		/// </summary>
		internal delegate void Invoker(_CALLBACK_ASFProfileLoadEvent_* callback, int* P1, int* P2);
		private static readonly Invoker Kept = Module1.OnProfileLoadCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}

namespace Ixvotix.AudioLab.Native.MLWMFBaseComponent
{
	/// <summary>
	/// A third error record of the same shape; only the handler its Entry leads to sets it apart
	/// from the two above.
	/// </summary>
	public unsafe struct _CALLBACK_ErrorEvent_
	{
		private int _event;
		internal delegate void Invoker(_CALLBACK_ErrorEvent_* callback, int P1, sbyte* P2, int P3, int* P4);
		private static readonly Invoker Kept = Module1.OnMlWmfErrorCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}

	public unsafe struct _CALLBACK_WarningEvent_
	{
		private int _event;
		internal delegate void Invoker(_CALLBACK_WarningEvent_* callback, int P1, sbyte* P2, int P3);
		private static readonly Invoker Kept = Module1.OnMlWmfWarningCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}

	/// <summary>
	/// Same signature as the MLASFPlayer status record, but bound to a separate handler.
	/// </summary>
	public unsafe struct _CALLBACK_WMFStatusEvent_
	{
		private int _event;
		internal delegate void Invoker(_CALLBACK_WMFStatusEvent_* callback, int P1, int P2);
		private static readonly Invoker Kept = Module1.OnMlWmfStatusCallback;
		internal static readonly nint Entry = Marshal.GetFunctionPointerForDelegate(Kept);
	}
}
