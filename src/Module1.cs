/*
 * Connects managed code to the AudioLabVCL engine through static state that every member of
 * Module1 shares. The static constructor runs once, before the class is first used, and calls
 * InitializeModule while a temporary language-support block is live. InitializeDefaultAppDomain
 * moves the startup state through its three values as it registers the native classes, and
 * UninitializeModule sets it back. The two VCL libraries load on first request and their handles
 * are cached, with zero meaning not yet loaded. Callback bridges turn engine calls into delegate
 * calls and copy in-out flags both ways, while the destroy steps free the handles that AddReff put
 * into each callback block.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using CrtImplementationDetails;
using Ixvotix.AudioLab;
using Native = Ixvotix.AudioLab.Native;

/// <summary>
/// The other half of Module1: the engine's entry points in AudioLabVCL, the module's start and
/// unload, the native library loaders, the 24-bit sample helpers, the callbacks' destroy steps and
/// the error and profile-load invokers.
/// </summary>
internal partial class Module1
{
	internal static int ModuleLoadCount;

	/// <summary>
	/// Set together with NativeStartupDone at the end of InitializeDefaultAppDomain and cleared
	/// together with it by UninitializeModule, so in this half the two always hold the same value;
	/// a registration that throws leaves both false.
	/// </summary>
	internal static bool ModuleInitialized;

	internal static bool NativeStartupDone;

	/// <summary>
	/// Set only by _exit_callback; UninitializeModule does not clear it, so once true it stays true
	/// for the rest of the process.
	/// </summary>
	internal static bool ProcessExitHandled;

	/// <summary>
	/// Set only by _app_exit_callback and, like ProcessExitHandled, left alone by
	/// UninitializeModule.
	/// </summary>
	internal static bool DomainExitHandled;

	/// <summary>
	/// Starts at uint.MaxValue rather than zero, and nothing in this half assigns it; the same
	/// holds for __native_vcclrit_reason below.
	/// </summary>
	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	/// <summary>
	/// Holds __uninitialized, the enum's first member and so its default value, until
	/// InitializeDefaultAppDomain runs.
	/// </summary>
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// Start of the process exit list; HasProcessExit reports whether it is non-null, and nothing
	/// in this half sets it.
	/// </summary>
	internal unsafe static delegate*<void>* __onexitbegin_m;

	internal unsafe static delegate*<void>* __onexitend_m;

	internal static uint __exit_list_size;

	/// <summary>
	/// Handle of the AudioLab library as VCL_LoadLibrary returned it, narrowed to int; zero means
	/// not loaded, so if a load returns zero, the next GetAudioLabModule call tries again.
	/// </summary>
	private static int AudioLabModule;

	/// <summary>
	/// Same caching rule as AudioLabModule, for the AudioLabGeneric library behind
	/// GetGenericModule.
	/// </summary>
	private static int GenericModule;

	/// <summary>
	/// InitializeDefaultAppDomain moves the state from __uninitialized to __initializing to
	/// __initialized, and UninitializeModule sets it back to __uninitialized.
	/// </summary>
	internal enum __enative_startup_state
	{
		__uninitialized,
		__initializing,
		__initialized
	}

	/// <summary>
	/// Starts the module once per domain: the message handle lives for the start only, and a
	/// failure is reported with the text of the stage it stopped in.
	/// </summary>
	unsafe static Module1()
	{
		// The block is a local of this frame and only its address is passed on, so it has to be
		// released before the constructor returns; the finally below does that whether or not
		// InitializeModule throws.
		LanguageSupport support;
		AllocHandleAndReturn(&support);
		try
		{
			// An exception escaping a static constructor is wrapped by the runtime in
			// TypeInitializationException, and every later use of Module1 in that domain throws
			// again without running the start a second time.
			InitializeModule(&support);
		}
		finally
		{
			FreeHandleMessage(&support);
		}
	}

	/// <summary>
	/// Both steps get the caller's block, which must stay live for the whole call, and they run in
	/// this order.
	/// </summary>
	internal unsafe static void LoadModule(LanguageSupport* support)
	{
		OnDefaultAppDomainInitFailed(support);
		OnUnloadRegistrationFailed(support);
	}

	/// <summary>Registers every native class with the VCL runtime, once.</summary>
	internal unsafe static void InitializeDefaultAppDomain()
	{
		// The state is marked as initializing before any registration, so if a Register call
		// throws, the state stays __initializing and both flags stay false; that marks a start
		// that failed, as distinct from one that never began.
		__native_startup_state = __enative_startup_state.__initializing;
		// Each registration is called with null, one after another in this fixed order, and no
		// result is checked here.
		RegisterAudioOutDeviceItem(null);
		RegisterAudioOutDeviceItems(null);
		RegisterAudioOutDevice(null);
		RegisterAudioOut(null);
		RegisterAudioToReal(null);
		RegisterDSAudioOut(null);
		RegisterAudioFormatBasic(null);
		RegisterOptionalBasicAudioFormat(null);
		RegisterAudioFormat(null);
		RegisterOptionalAudioFormat(null);
		RegisterBasicAudioOut(null);
		RegisterBasicGenericFilter(null);
		RegisterCommonFilter(null);
		RegisterMasterPumping(null);
		RegisterDefaultEnabledMasterPumping(null);
		RegisterCommonGen(null);
		RegisterCommonSplitter(null);
		RegisterCompressionFormat(null);
		RegisterAudioCompressionItem(null);
		RegisterAudioCompressionItems(null);
		RegisterAudioCompression(null);
		RegisterDSCompressionItemParams(null);
		RegisterDSCompressionItem(null);
		RegisterDSCompressionItems(null);
		RegisterDSAudioCompressionItem(null);
		RegisterDSAudioCompressionItems(null);
		RegisterDSAudioCompression(null);
		RegisterDSAudioOutputDeviceItem(null);
		RegisterDSAudioOutputDeviceItems(null);
		RegisterDSAudioOutputDevice(null);
		RegisterDSDevice(null);
		RegisterDSDeviceItem(null);
		RegisterDSAudioCaptureDeviceItem(null);
		RegisterDSAudioCaptureDeviceItems(null);
		RegisterDSAudioCaptureDevice(null);
		RegisterDSCrossbarDialog(null);
		RegisterDSCrossbarDialogs(null);
		RegisterDSFilterItem(null);
		RegisterDSFilterItems(null);
		RegisterDSGraphFilter(null);
		RegisterDSPin(null);
		RegisterDSFilter(null);
		RegisterDSFilters(null);
		RegisterDSGraph(null);
		RegisterDSCaptureSource(null);
		RegisterDSSwitches(null);
		RegisterASFAttribute(null);
		RegisterASFInt64Attribute(null);
		RegisterASFStringAttribute(null);
		RegisterASFBooleanAttribute(null);
		RegisterASFBasicPlayer(null);
		RegisterASFProfile(null);
		RegisterDSBasicFilter(null);
		RegisterDSCommonFilter(null);
		RegisterWMFBaseComponent(null);
		RegisterASFCredentials(null);
		RegisterASFPublishingPoint(null);
		RegisterASFPublishingPoints(null);
		RegisterASFLocalBroadcast(null);
		RegisterWMFBaseSink(null);
		RegisterWMFBaseLogger(null);
		RegisterASFBaseBroadcast(null);
		// Reached only when every registration above has returned; the state and both flags change
		// together here, and in this half they are cleared only by UninitializeModule.
		__native_startup_state = __enative_startup_state.__initialized;
		NativeStartupDone = true;
		ModuleInitialized = true;
	}

	/// <summary>Undoes the start: the unload handler goes and the module counts as not started.</summary>
	internal static void UninitializeModule()
	{
		// Removing a handler that was never added does nothing for a .NET event, so calling this
		// before a full start raises no error.
		AppDomain.CurrentDomain.DomainUnload -= OnAppDomainUnload;
		// ExitCallbackRegistered is declared in the other half of the class; it is set back to
		// zero together with the state and flags below, so nothing from the earlier start still
		// counts as done.
		ExitCallbackRegistered = 0;
		__native_startup_state = __enative_startup_state.__uninitialized;
		NativeStartupDone = false;
		ModuleInitialized = false;
	}

	/// <summary>
	/// True once the process exit list has a start pointer; with __onexitbegin_m still null it
	/// returns false.
	/// </summary>
	internal unsafe static bool HasProcessExit()
	{
		return __onexitbegin_m != null;
	}

	/// <summary>
	/// The domain-level counterpart of HasProcessExit, checking the other half's
	/// __onexitbegin_app_domain pointer.
	/// </summary>
	internal unsafe static bool HasDomainExit()
	{
		return __onexitbegin_app_domain != null;
	}

	/// <summary>The exit lists are never filled here, so the domain's exit callback only marks it handled.</summary>
	internal static void _app_exit_callback()
	{
		DomainExitHandled = true;
	}

	internal static void _exit_callback()
	{
		// Only records that the process exit was reached; it calls nothing from an exit list.
		ProcessExitHandled = true;
	}

	internal unsafe static void StoreValue(object value)
	{
		// A normal GCHandle keeps the value reachable until ClearStoredValue frees it; only the
		// handle's raw pointer is kept, in StoredHandle from the other half.
		StoredHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal unsafe static object GetStoredObject()
	{
		// An empty slot returns null rather than throwing, so callers can read it before anything
		// has been stored.
		return StoredHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(StoredHandle)).Target;
	}

	internal unsafe static void ClearStoredValue()
	{
		// The null check makes a second clear, or a clear with nothing stored, do nothing; nulling
		// the slot afterwards is what keeps a second Free away from a handle that was already
		// released.
		if (StoredHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(StoredHandle)).Free();
			StoredHandle = null;
		}
	}

	internal static int GetAudioLabModule()
	{
		// Example: the first call finds 0, loads AudioLab and caches the result, say 5; later
		// calls return 5 without loading again.
		if (AudioLabModule == 0)
			AudioLabModule = LoadVclModule("AudioLab");
		return AudioLabModule;
	}

	internal static int GetGenericModule()
	{
		// Same lazy rule as GetAudioLabModule: once a non-zero handle is cached, AudioLabGeneric
		// is not loaded again.
		if (GenericModule == 0)
			GenericModule = LoadVclModule("AudioLabGeneric");
		return GenericModule;
	}

	private unsafe static int LoadVclModule(string name)
	{
		// ToNativeAnsiString has to return HGlobal memory, because the finally frees it with
		// Marshal.FreeHGlobal; the finally also runs when VCL_LoadLibrary throws, so the string
		// never outlives this call.
		sbyte* ansiName = ToNativeAnsiString(name);
		try
		{
			// The native result goes through nint before int, so the pointer-sized value is cut
			// down to its low 32 bits before it is cached.
			return (int)(nint)VCL_LoadLibrary(ansiName);
		}
		finally
		{
			Marshal.FreeHGlobal(new IntPtr(ansiName));
		}
	}

	/// <summary>
	/// Loading for TALAudioToReal goes through the cached AudioLab handle, so repeated calls after
	/// a successful load cost only a field read.
	/// </summary>
	internal static int TALAudioToReal___LoadVCLLibrary()
	{
		return GetAudioLabModule();
	}

	/// <summary>
	/// Shares the cached generic handle with ali, so between them AudioLabGeneric is loaded once a
	/// non-zero handle has been stored.
	/// </summary>
	internal static int TALGenericGen___LoadVCLLibrary()
	{
		return GetGenericModule();
	}

	/// <summary>
	/// Returns the same cached handle as TALGenericGen___LoadVCLLibrary.
	/// </summary>
	internal static int ali()
	{
		return GetGenericModule();
	}

	internal unsafe static void* GetMemoryBufferData(TSLVCMemoryBuffer* buffer)
	{
		// Reinterprets the pointer as a generic buffer so that GetBufferData, from the other half,
		// reads it in that layout; the cast converts nothing.
		return GetBufferData((TSLVCSimpleGenericBuffer*)buffer);
	}

	internal unsafe static void aha(TSLVCSimpleGenericBuffer* buffer)
	{
		// Passes the pointer straight on to the native ReleaseGenericBuffer export.
		ReleaseGenericBuffer(buffer);
	}

	/// <summary>Reads a little-endian signed 24-bit sample.</summary>
	internal unsafe static int aih(byte* sample)
	{
		// Only the top byte is cast to sbyte, so the sign comes from it alone, while the two low
		// bytes stay unsigned and fill bits 0 to 15 without being sign-extended. Example: bytes 00
		// 00 80 give -128 << 16 = -8388608; bytes FF FF 7F give 0xFF | 0xFF00 | 0x7F0000 =
		// 8388607. The range is therefore -8388608 to 8388607.
		return (sample[0] | (sample[1] << 8) | ((sbyte)sample[2] << 16));
	}

	/// <summary>Writes the low 24 bits of a value as a little-endian sample.</summary>
	internal unsafe static void aii(int value, byte* sample)
	{
		// Bits above bit 23 are dropped with no clamping. Example: -1 writes FF FF FF and reads
		// back through aih as -1, but 8388608 (0x800000) writes 00 00 80, which reads back as
		// -8388608.
		sample[0] = (byte)value;
		sample[1] = (byte)(value >> 8);
		sample[2] = (byte)(value >> 16);
	}

	internal unsafe static void OnErrorCallback(Native.ALAudioOut._CALLBACK_ErrorEvent_* callback, int P1, sbyte* P2, int P3, int* P4)
	{
		// P4 is an in-out flag: the handler sees the engine's value and what it leaves goes back.
		bool result = *P4 != 0;
		// The callback block is read as its ErrorEventHandle, and P2 is read up to its terminating
		// zero byte. Any non-zero engine value counts as true and comes back as exactly 1 or 0.
		// Example: an incoming 5 reaches the handler as true and, if the handler leaves it alone,
		// goes back as 1.
		GetErrorEventBase((ErrorEventHandle*)callback).Delegate(P1, new string(P2), P3, ref result);
		*P4 = result ? 1 : 0;
	}

	internal unsafe static void OnDsGraphErrorCallback(Native.DSGraphProperty._CALLBACK_ErrorEvent_* callback, int P1, sbyte* P2, int P3, int* P4)
	{
		bool result = *P4 != 0;
		// Same in-out handling as OnErrorCallback, but the block is read as a DsGraphErrorHandle.
		GetDsGraphErrorBase((DsGraphErrorHandle*)callback).Delegate(P1, new string(P2), P3, ref result);
		*P4 = result ? 1 : 0;
	}

	internal unsafe static void OnMlWmfErrorCallback(Native.MLWMFBaseComponent._CALLBACK_ErrorEvent_* callback, int P1, sbyte* P2, int P3, int* P4)
	{
		bool result = *P4 != 0;
		// Same in-out handling again, with the block read as an MlWmfErrorHandle.
		GetMlWmfErrorBase((MlWmfErrorHandle*)callback).Delegate(P1, new string(P2), P3, ref result);
		*P4 = result ? 1 : 0;
	}

	internal unsafe static void OnProfileLoadCallback(Native.MLASFProfile._CALLBACK_ASFProfileLoadEvent_* callback, int* P1, int* P2)
	{
		// Both arguments are in-out: what the handler writes is what the engine goes on with.
		bool flag = *P2 != 0;
		// P1 is passed by ref straight to the engine's int, so the handler writes into native
		// memory with no copy; only P2 goes through a local bool and comes back as 1 or 0.
		GetProfileLoadBase((ProfileLoadHandle*)callback).Delegate(ref *P1, ref flag);
		*P2 = flag ? 1 : 0;
	}

	internal unsafe static void DestroyProcessDataCallback(Native.SLGenericFilter._CALLBACK_ProcessDataEvent_* callback)
	{
		// Frees both handles that AddReff put into the block: the event handle at its start and
		// the object handle 4 bytes in. The offset has to match the one AddReff writes to, or a
		// different slot would be freed.
		FreeProcessDataEventHandle((ProcessDataEventHandle*)callback);
		FreeObjectHandle((NativeHandle*)((nint)callback + 4));
	}

	internal unsafe static void DestroyGenerateCallback(Native.ALGenericGen._CALLBACK_GenerateEvent_* callback)
	{
		// Same two-handle release as for the process-data block, matching the generate AddReff,
		// which allocates at the block's start and 4 bytes in.
		FreeGenerateEventHandle((GenerateEventHandle*)callback);
		FreeObjectHandle((NativeHandle*)((nint)callback + 4));
	}

	internal unsafe static void DestroyErrorCallback(Native.ALAudioOut._CALLBACK_ErrorEvent_* callback)
	{
		// Unlike the generate and process-data blocks, only the event handle at the start of the
		// block is freed; the destroy steps below follow the same single-handle pattern for their
		// own handle types.
		FreeErrorEventHandle((ErrorEventHandle*)callback);
	}

	internal unsafe static void DestroyWarningCallback(Native.ALAudioOut._CALLBACK_WarningEvent_* callback)
	{
		FreeWarningEventHandle((WarningEventHandle*)callback);
	}

	internal unsafe static void DestroyEventHandlerCallback(Native.ALBasicGenericFilter._CALLBACK_EventHandler_* callback)
	{
		FreeEventHandlerHandle((EventHandlerHandle*)callback);
	}

	internal unsafe static void DestroyDsGraphErrorCallback(Native.DSGraphProperty._CALLBACK_ErrorEvent_* callback)
	{
		FreeDsGraphErrorHandle((DsGraphErrorHandle*)callback);
	}

	internal unsafe static void DestroyDsGraphWarningCallback(Native.DSGraphProperty._CALLBACK_WarningEvent_* callback)
	{
		FreeDsGraphWarningHandle((DsGraphWarningHandle*)callback);
	}

	internal unsafe static void DestroyDsGraphEventHandlerCallback(Native.DSGraphProperty._CALLBACK_EventHandler_* callback)
	{
		FreeDsGraphEventHandlerHandle((DsGraphEventHandlerHandle*)callback);
	}

	internal unsafe static void DestroyWmfStatusCallback(Native.MLASFPlayer._CALLBACK_WMFStatusEvent_* callback)
	{
		FreeWmfStatusHandle((WmfStatusHandle*)callback);
	}

	internal unsafe static void DestroyProfileLoadCallback(Native.MLASFProfile._CALLBACK_ASFProfileLoadEvent_* callback)
	{
		FreeProfileLoadHandle((ProfileLoadHandle*)callback);
	}

	internal unsafe static void DestroyMlWmfErrorCallback(Native.MLWMFBaseComponent._CALLBACK_ErrorEvent_* callback)
	{
		FreeMlWmfErrorHandle((MlWmfErrorHandle*)callback);
	}

	internal unsafe static void DestroyMlWmfWarningCallback(Native.MLWMFBaseComponent._CALLBACK_WarningEvent_* callback)
	{
		FreeMlWmfWarningHandle((MlWmfWarningHandle*)callback);
	}

	internal unsafe static void DestroyMlWmfStatusCallback(Native.MLWMFBaseComponent._CALLBACK_WMFStatusEvent_* callback)
	{
		FreeMlWmfStatusHandle((MlWmfStatusHandle*)callback);
	}

	/// <summary>
	/// Each declaration binds the AudioLabVCL export of the same name with the Cdecl convention;
	/// uint parameters and results carry unsigned 32-bit values across unchanged, and
	/// SuppressUnmanagedCodeSecurity skips the per-call stack walk where code access security
	/// applies.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint TALAudioFormatBasic_GetBits(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALAudioFormatBasic_SetBits(int P_0, uint P_1);

	/// <summary>
	/// The channel mask crosses as a plain int, the same integer form that Speakers.AsInt and
	/// FromInt work with.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TALAudioFormatBasic_GetChannelMask(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALAudioFormatBasic_SetChannelMask(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint TALAudioFormatBasic_GetCountChannels(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALAudioFormatBasic_SetCountChannels(int P_0, uint P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint TALAudioFormatBasic_GetSampleRate(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALAudioFormatBasic_SetSampleRate(int P_0, uint P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALAudioOutDevice_GetDeviceList(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint TALAudioOutDevice_GetDeviceID(int P_0);

	/// <summary>
	/// MarshalAs U1 marshals the native bool as a single byte with zero meaning false; under the
	/// default four-byte BOOL marshaling the width would not match. Every bool return below carries
	/// the same attribute.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TALAudioOutDevice_ShowDeviceSelctDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALAudioOut_Flush(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALBasicGenericFilter_SendStartCommand(int P_0, int P_1, int P_2, double P_3);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALBasicGenericFilter_SendResumeCommand(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALBasicGenericFilter_SendStopCommand(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALBasicGenericFilter_SendEndStopCommand(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALBasicGenericFilter_ClearQueue(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALCommonGen_Pump(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALCommonGen_Start(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALCommonGen_Stop(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TALCommonSplitter_GetCountChannels(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALCommonSplitter_SetCountChannelsProp(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TALCompressionFormat_GetFromatSize(int P_0);

	/// <summary>
	/// The data goes as an untyped pointer with an int beside it, and the marshaler neither copies
	/// nor pins memory behind a void*, so the caller has to keep it in place for the call.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void TALCompressionFormat_SetCompressionData(int P_0, void* P_1, int P_2);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TALDSAudioCompression_GetCompressorList(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_Open(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_Close(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_Enable(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_Disable(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_Flush(int P_0);

	/// <summary>
	/// The bool argument is also marshaled as one byte, as are the other bool parameters below.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_SetOpened(int P_0, [MarshalAs(UnmanagedType.U1)] bool P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TALDSAudioOut_GetVC_Opened(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TALDSAudioOut_GetVolume(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_SetVolume(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TALDSAudioOut_GetBalance(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_SetBalance(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TALDSAudioOut_GetVC_AudioTargets(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALDSAudioOut_SetAudioTargets(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TALExceptionCheck_AddHandler();

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TDSCompressionItemParams_Allocate(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TDSCompressionItemParams_Clear(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void TDSCompressionItemParams_IntSetData(int P_0, byte* P_1, uint P_2);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSCompressionItemParams_IntGetSize(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void TDSCompressionItemParams_IntGetData(int P_0, byte* P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSCompressionItem_GetCompressorList(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSCompressionItem_ShowDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint TDSCompressionItem_GetFourCCProp(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSCompressionItem_GetHasDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSCompressionItem_GetVC_DeviceName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSCompressionItems_GetAvailableCompressions(int P_0, int P_1, [MarshalAs(UnmanagedType.U1)] bool P_2);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TALAudioCompressionItem_ShowDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TALAudioCompressionItem_GetNameStr(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void TDSCrossbarDialog_Show(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSCrossbarDialogs_GetDialogCount(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSCrossbarDialogs_GetDialog(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSDevice_IsSelectedDefault(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSDevice_IsSelectedNone(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSDevice_GetDeviceList(int P_0, int P_1, byte P_2);

	/// <summary>
	/// EntryPoint binds this two-argument overload to a separate export,
	/// TDSDevice_GetDeviceListDefault, so C# overload resolution chooses the export by the number
	/// of arguments.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "TDSDevice_GetDeviceListDefault")]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSDevice_GetDeviceList(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool TDSDevice_ShowDeviceSelctDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSDevice_GetVC_OpenedDriverName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSDevice_GetVC_OpenedDeviceName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSDevice_GetVC_DriverName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int TDSDeviceItem_GetVC_DriverName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TVLDSCaptureSource_GetEnabledProp(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TVLDSCaptureSource_SetEnabledProp(int P_0, [MarshalAs(UnmanagedType.U1)] bool P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TDSGraph_GetFilterList(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool _TDSGraph_SaveToFile(int P_0, sbyte* P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSGraph_GetVC_Filters(int P_0);

	/// <summary>
	/// The graph's interfaces come back as raw void* pointers, so the runtime neither wraps nor
	/// releases what they point to; the same holds for the base-filter getters below.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _TDSGraph_GetVC_MediaControl(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _TDSGraph_GetVC_MediaEvent(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _TDSGraph_GetVC_GraphBuilder(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _TDSGraph_GetVC_Graph(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint _TDSFilters_GetCount(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilters_GetFilter(int P_0, uint P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilter_GetName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilter_GetPinCount(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilter_GetPin(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilter_GetInputPinCount(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilter_GetInputPin(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilter_GetOutputPinCount(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSFilter_GetOutputPin(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _TDSFilter_GetVC_BaseFilter(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSPin_GetName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSPin_GetID(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSPin_GetPathName(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSPin_GetTypeCount(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TDSPin_GetIsConnected(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TDSGraphFilter_ShowDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _TDSGraphFilter_GetVC_BaseFilter(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TDSFilterItem_ShowDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TDSSwitches_ShowDialog(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TDSSwitches_GetLinkRelated(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TDSSwitches_SetLinkRelated(int P_0, [MarshalAs(UnmanagedType.U1)] bool P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSSwitches_GetCount(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TDSSwitches_GetItem(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TMLASFAttribute_GetVC_Name(int P_0);

	/// <summary>
	/// The attribute value crosses as a 64-bit long, with no narrowing on this side.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern long _TMLASFInt64Attribute_GetVC_Value(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TMLASFBooleanAttribute_GetVC_Value(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TMLASFStringAttribute_GetVC_Value(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_Open(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_Start(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_Pause(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_Resume(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_Pump(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_StopBuffering(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_Stop(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBasicPlayer_Close(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TMLWMFBaseSink_Open(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLWMFBaseSink_Close(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TMLWMFBaseSink_GetOpened(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLWMFBaseSink_SetOpened(int P_0, [MarshalAs(UnmanagedType.U1)] bool P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TALWMFBaseLogger_Open(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TALWMFBaseLogger_Close(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool _TMLASFBaseBroadcast_Open(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBaseBroadcast_Close(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _TMLASFBaseBroadcast_Disconnect(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _TMLASFLocalBroadcast_GetHostURL(int P_0);

	/// <summary>
	/// The name is passed as a raw byte pointer, so the caller converts and frees it itself, as
	/// LoadVclModule does for library names.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VCL_GetFunction(int P_0, sbyte* P_1);

	/// <summary>
	/// aha forwards its buffer pointer here unchanged.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseGenericBuffer(TSLVCSimpleGenericBuffer* P_0);

	/// <summary>
	/// ahj through aho each take an audio buffer pointer and return a uint.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint ahj(TALVCSimpleAudioBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint ahk(TALVCSimpleAudioBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint ahl(TALVCSimpleAudioBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint ahm(TALVCSimpleAudioBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint ahn(TALVCSimpleAudioBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint aho(TALVCSimpleAudioBuffer* P_0);

	/// <summary>
	/// ahp through aht each take an audio buffer pointer and an int, and return nothing.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahp(TALVCSimpleAudioBuffer* P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahq(TALVCSimpleAudioBuffer* P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahr(TALVCSimpleAudioBuffer* P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahs(TALVCSimpleAudioBuffer* P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aht(TALVCSimpleAudioBuffer* P_0, int P_1);

	/// <summary>
	/// ahz through aic each take two audio buffer pointers, and akg takes two generic buffer
	/// pointers.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ahz(TALVCSimpleAudioBuffer* P_0, TALVCSimpleAudioBuffer* P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aia(TALVCSimpleAudioBuffer* P_0, TALVCSimpleAudioBuffer* P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aib(TALVCSimpleAudioBuffer* P_0, TALVCSimpleAudioBuffer* P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aic(TALVCSimpleAudioBuffer* P_0, TALVCSimpleAudioBuffer* P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void akg(TSLVCSimpleGenericBuffer* P_0, TSLVCSimpleGenericBuffer* P_1);

	/// <summary>
	/// aiq returns a one-byte bool and air takes one; ais and aiu return 64-bit values, while ait
	/// and aiv each take one.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool aiq(TMLVCSimpleMediaBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void air(TMLVCSimpleMediaBuffer* P_0, [MarshalAs(UnmanagedType.U1)] bool P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long ais(TMLVCSimpleMediaBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ait(TMLVCSimpleMediaBuffer* P_0, long P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long aiu(TMLVCSimpleMediaBuffer* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void aiv(TMLVCSimpleMediaBuffer* P_0, long P_1);

	/// <summary>
	/// Takes an int and a buffer proxy pointer; like every export here, it is called with the Cdecl
	/// convention.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void awh(int P_0, TSLUniVCBufferProxy* P_1);
}
