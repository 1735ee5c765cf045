/*
 * Runs the managed side of a mixed native and managed audio library: module load and unload
 * bookkeeping, imports from the AudioLabVCL library and libc, and many small bridges between
 * native objects and managed delegates. InitializeModule counts each load and records a stage
 * message in a GC handle kept inside a native block. If loading fails, it unwinds through
 * OnUnloadException before rethrowing, while a normal unload runs once through OnAppDomainUnload.
 * Native callback blocks keep managed delegates and senders alive as GCHandle values written as
 * 32-bit ints into their leading words, and the Alloc, Get and Free helpers for each event kind
 * read and write those slots. Each Register method pairs a native class name with a managed type
 * name, and each Find method looks up a named function, falling back along a fixed chain of
 * related lookups when a lookup returns zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;
using Ixvotix.AudioLab;
using Native = Ixvotix.AudioLab.Native;
using Call = Ixvotix.AudioLab.Native.Call;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at a single address for the life of the
	/// application domain, so native code can hold pointers to them. OnAppDomainUnload swaps this
	/// flag from 0 to 1 so its unload work runs at most once, until ResetExitGuardFlag puts it back
	/// to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitGuardFlag;

	/// <summary>
	/// ResetExitProgressState puts this back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State ExitProgressState;

	/// <summary>
	/// ClearExitPending sets this back to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool ExitPending;

	/// <summary>
	/// ResetLoadProgressState puts this back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State LoadProgressState;

	/// <summary>
	/// RegisterModuleUninitializer sets this to 1 after subscribing the handler. OnAppDomainUnload
	/// does nothing while it is 0, so ResetExitCallbackFlag turns the unload work off even when the
	/// handler stays attached to DomainUnload.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitCallbackRegistered;

	/// <summary>
	/// ResetInitProgressState puts this back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State InitProgressState;

	/// <summary>
	/// ResetRegistrationProgressState puts this back to NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State RegistrationProgressState;

	/// <summary>
	/// Capacity of the app-domain exit list, in entries. _initatexit_app_domain sets it to 32 when
	/// it allocates a 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Holds the value returned by _encode_pointer for the list block, not the raw address that
	/// Marshal.AllocHGlobal returned.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Set equal to the begin pointer when the list is created, so begin and end start out the
	/// same.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the shared lock object, with null meaning nothing is stored.
	/// GetStoredValue rebuilds a GCHandle from it, and SetStoredValue and EnsureStoredValue null it
	/// before calling StoreValue.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* StoredHandle;

	/// <summary>
	/// Counts EnsureStoredValue calls that have not yet been matched. Both decrement methods call
	/// ClearStoredValue when it reaches 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int StoredLockDepth;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Each DllImport below sets SetLastError, so after a call Marshal.GetLastWin32Error reports
	/// the error code the native side left.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int P_0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint P_0);

	/// <summary>
	/// Wraps a load failure and its cause in an InvalidOperationException. It never returns, so
	/// callers place it last in their catch blocks.
	/// </summary>
	public static void ThrowModuleLoadException(string P_0, Exception P_1)
	{
		throw new InvalidOperationException(P_0, P_1);
	}

	public static void ThrowModuleLoadException(string P_0)
	{
		throw new InvalidOperationException(P_0);
	}

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_CallThreadInit", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _CallThreadInit();

	/// <summary>
	/// Always throws, so calling it ends the catch block it sits in. OnUnloadException uses it to
	/// surface the load failure together with any failure in its own cleanup.
	/// </summary>
	public static void ThrowNestedModuleLoadException(Exception P_0, Exception P_1)
	{
		// The load failure comes first; the failure of the cleanup after it, when there is one, second.
		throw new AggregateException(P_1 == null ? new[] { P_0 } : new[] { P_0, P_1 });
	}

	/// <summary>
	/// Subscribes first and sets the flag second, so the flag never reads 1 while the handler is
	/// unsubscribed. OnAppDomainUnload checks the flag and ignores unload events until it is 1.
	/// </summary>
	public static void RegisterModuleUninitializer(EventHandler P_0)
	{
		AppDomain.CurrentDomain.DomainUnload += P_0;
		ExitCallbackRegistered = 1;
	}

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encode_pointer", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_decode_pointer", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* pExPtrs);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint P_0);

	/// <summary>
	/// Binds to libc free. Each Delete*Callback in this class releases its block through this when
	/// bit 0 of its flags is set, so any block released that way has to be one that free accepts.
	/// </summary>
	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* P_0);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memset", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* P_0, int P_1, uint P_2);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "InterlockedDecrement", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InterlockedDecrement(int* P_0);

	/// <summary>
	/// Atomic increment on a 32-bit int reached through a raw pointer. AddRefBuffer uses it on a
	/// count inside a native buffer, so concurrent add-refs from native and managed threads do not
	/// lose updates.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "InterlockedIncrement", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int InterlockedIncrement(int* P_0);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* P_0, void* P_1, uint P_2);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCL_LoadLibrary", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* VCL_LoadLibrary(sbyte* P_0);

	/// <summary>
	/// These four imports work on native strings identified by int values rather than by pointers.
	/// VCL_GetCString turns such a value into a char pointer.
	/// </summary>
	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCL_CallAnsiStringGetMember", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VCL_CallAnsiStringGetMember(int P_0, int P_1);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCL_DestroyAnsiString", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VCL_DestroyAnsiString(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCL_GetCString", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* VCL_GetCString(int P_0);

	[DllImport("AudioLabVCL", CallingConvention = CallingConvention.StdCall, EntryPoint = "VCL_CreateAnsiString", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VCL_CreateAnsiString(sbyte* P_0);

	/// <summary>
	/// True when __native_dllmain_reason is anything other than uint.MaxValue.
	/// IsNativeShutdownPending negates it, so its first test passes only when the reason equals
	/// uint.MaxValue.
	/// </summary>
	internal static bool IsDllMainReasonUnset()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// Only 1 and 0 are tested here and in IsDllMainProcessDetach, so any other reason value reads
	/// as neither attach nor detach.
	/// </summary>
	internal static bool IsDllMainProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	internal static bool IsDllMainProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	/// <summary>
	/// True when __native_vcclrit_reason holds anything other than uint.MaxValue.
	/// </summary>
	internal static bool IsVcclritReasonUnset()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns true in three ways, checked in order: the DllMain reason equals uint.MaxValue, the
	/// vcclrit reason differs from uint.MaxValue, or the DllMain reason is neither 1 nor 0. For
	/// example, a DllMain reason of 1 with a vcclrit reason of uint.MaxValue passes both early
	/// tests and returns false. A DllMain reason of 2 with the same vcclrit value returns true.
	/// </summary>
	internal static bool IsNativeShutdownPending()
	{
		if (!IsDllMainReasonUnset())
		{
			return true;
		}
		if (IsVcclritReasonUnset())
		{
			return true;
		}
		return !IsDllMainProcessAttach() && !IsDllMainProcessDetach();
	}

	/// <summary>
	/// Ignores the cookie and returns 0. Its signature, taking void* and returning int, matches
	/// RunExitCleanup.
	/// </summary>
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when a process exit is present and not yet handled. It is also true when a domain exit
	/// is present, not yet handled, and native startup is still __uninitialized.
	/// </summary>
	internal static bool ShouldRunExitCleanup()
	{
		return (HasProcessExit() && !ProcessExitHandled)
			|| (HasDomainExit() && !DomainExitHandled && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	internal static bool IsModuleInitialized()
	{
		return ModuleInitialized;
	}

	/// <summary>
	/// Like the Reset and Clear methods after it, this writes one static back to its starting value
	/// (0, false or NotStarted) with a plain store and no interlocked operation.
	/// </summary>
	internal static void ResetExitCallbackFlag()
	{
		ExitCallbackRegistered = 0;
	}

	internal static void ResetExitGuardFlag()
	{
		ExitGuardFlag = 0;
	}

	internal static void ClearExitPending()
	{
		ExitPending = false;
	}

	internal static void ResetInitProgressState()
	{
		InitProgressState = Progress.State.NotStarted;
	}

	internal static void ResetLoadProgressState()
	{
		LoadProgressState = Progress.State.NotStarted;
	}

	internal static void ResetRegistrationProgressState()
	{
		RegistrationProgressState = Progress.State.NotStarted;
	}

	internal static void ResetExitProgressState()
	{
		ExitProgressState = Progress.State.NotStarted;
	}

	/// <summary>
	/// The LanguageSupport pointer is reinterpreted as a NativeHandleBlock, so its first four bytes
	/// must already hold a handle from AllocGcHandle. The message is set before
	/// InitializeDefaultAppDomain runs, so if that call throws, InitializeModule's catch reads this
	/// stage's text.
	/// </summary>
	internal unsafe static void OnDefaultAppDomainInitFailed(LanguageSupport* support)
	{
		SetHandleMessage((NativeHandleBlock*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultAppDomain();
	}

	/// <summary>
	/// Records the registration stage's message before subscribing OnAppDomainUnload. A failure
	/// inside RegisterModuleUninitializer is then reported with this text, and
	/// ExitCallbackRegistered stays 0 if the subscription throws.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void OnUnloadRegistrationFailed(LanguageSupport* support)
	{
		SetHandleMessage((NativeHandleBlock*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(OnAppDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears ProcessExitHandled. Only when native startup completed
	/// does it call _cexit, put the startup state back to __uninitialized and clear
	/// NativeStartupDone. DomainExitHandled is cleared in either case, and the return is always 0.
	/// </summary>
	internal unsafe static int RunExitCleanup(void* cookie)
	{
		_exit_callback();
		ProcessExitHandled = false;
		if (NativeStartupDone)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			NativeStartupDone = false;
		}
		DomainExitHandled = false;
		return 0;
	}

	/// <summary>
	/// Runs the module's app-exit work once per unload and uninitializes the module when this is
	/// the last loaded instance. For example, with ModuleLoadCount at 2 the count drops to 1 and
	/// only _app_exit_callback runs. The next qualifying call drops it to 0 and also calls
	/// UninitializeModule.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		// Both conditions must hold: the handler was registered through
		// RegisterModuleUninitializer, and this call is the first to swap ExitGuardFlag from 0 to
		// 1. A repeated DomainUnload delivery sees 1 and returns.
		if (ExitCallbackRegistered != 0 && Interlocked.Exchange(ref ExitGuardFlag, 1) == 0)
		{
			// Decrements first and keeps the result, so the last-module decision does not depend
			// on anything _app_exit_callback does to the count.
			bool lastModule = Interlocked.Decrement(ref ModuleLoadCount) == 0;
			_app_exit_callback();
			if (lastModule)
			{
				UninitializeModule();
			}
		}
	}

	/// <summary>
	/// Undoes the load count taken by InitializeModule and runs exit work after a failed load. It
	/// returns normally when that cleanup succeeds and throws only if the cleanup itself fails.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void OnUnloadException(LanguageSupport* support, Exception innerException)
	{
		try
		{
			// Same order as OnAppDomainUnload: decrement, run the callback, then uninitialize only
			// when this decrement reached 0.
			bool lastModule = Interlocked.Decrement(ref ModuleLoadCount) == 0;
			RunAppExitCallback();
			if (lastModule)
			{
				UninitializeModule();
			}
		}
		catch (Exception exception)
		{
			// Cleanup threw as well, so both exceptions leave together with the load failure
			// first, and the caller's ThrowModuleLoadException is never reached.
			ThrowNestedModuleLoadException(innerException, exception);
		}
		catch
		{
			// Reached only for a throw that catch (Exception) does not take. With no exception
			// object to pass, null goes in its place.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Loads the module under a counted reference. On any failure it undoes the count, runs exit
	/// work and rethrows with the message of the last stage reached. The support block must carry a
	/// live handle from AllocGcHandle, because every step writes to or reads from it.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeModule(LanguageSupport* support)
	{
		// Records whether ModuleLoadCount was raised, so the catch blocks undo only a count this
		// call actually took.
		bool counted = false;
		// Marks the following try as a constrained execution region, so the runtime prepares its
		// handlers before entering it.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// Sets the general failure text before anything else can fail. Later stages such as
			// OnDefaultAppDomainInitFailed overwrite it with their own stage text.
			SetHandleMessage((NativeHandleBlock*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The try is empty and the work sits in finally because a thread abort does not
			// interrupt a finally block. The increment and the counted flag are therefore set
			// together or not at all.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ModuleLoadCount);
				counted = true;
			}
			// If this or anything it calls throws, the count taken above is undone by
			// OnUnloadException in the catch below.
			LoadModule(support);
		}
		catch (Exception exception)
		{
			// Undoes only a count this call took. OnUnloadException returns normally on successful
			// cleanup, so control then reaches the throw below.
			if (counted)
			{
				OnUnloadException(support, exception);
			}
			// Reads the message last written to the handle, so the exception text names the last
			// stage that set one, with the original exception as its inner exception.
			ThrowModuleLoadException(GetHandleMessage((NativeHandleBlock*)support), exception);
		}
		catch
		{
			if (counted)
			{
				OnUnloadException(support, null);
			}
			ThrowModuleLoadException(GetHandleMessage((NativeHandleBlock*)support), null);
		}
	}

	/// <summary>
	/// Returns the same pointer it was given, so a caller can allocate the handle and go on using
	/// the block in one expression.
	/// </summary>
	internal unsafe static LanguageSupport* AllocHandleAndReturn(LanguageSupport* support)
	{
		AllocGcHandle((NativeHandleBlock*)support);
		return support;
	}

	/// <summary>
	/// Frees the handle created by AllocHandleAndReturn, so the message string stored in it is no
	/// longer held by that handle.
	/// </summary>
	internal unsafe static void FreeHandleMessage(LanguageSupport* support)
	{
		FreeGcHandle((NativeHandleBlock*)support);
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and writes its IntPtr value, cast to int,
	/// into the block's first four bytes. SetHandleMessage, GetHandleMessage and FreeGcHandle all
	/// rebuild the GCHandle from those four bytes, so nothing may overwrite them in between.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleBlock* AllocGcHandle(NativeHandleBlock* block)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
		*(int*)block = (int)handle.ToPointer();
		return block;
	}

	/// <summary>
	/// Zeroes the slot after freeing. A second free on the same slot then converts 0 and throws,
	/// instead of freeing a stale handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(NativeHandleBlock* block)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)block);
		handle.Free();
		*(int*)block = 0;
	}

	/// <summary>
	/// Replaces the handle's target in place. The handle value itself does not change, so the four
	/// bytes in the block need no update.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleBlock* SetHandleMessage(NativeHandleBlock* block, string message)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)block);
		handle.Target = message;
		return block;
	}

	/// <summary>
	/// The result is whatever SetHandleMessage last stored, or null if nothing has been set since
	/// AllocGcHandle.
	/// </summary>
	internal unsafe static string GetHandleMessage(NativeHandleBlock* block)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)block);
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns a GCHandle rebuilt from StoredHandle, boxed as a ValueType, or null when nothing is
	/// stored. Callers unbox it to reach the target.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetStoredValue()
	{
		if (StoredHandle != null)
		{
			IntPtr pointer = new IntPtr(StoredHandle);
			return GCHandle.FromIntPtr(pointer);
		}
		return null;
	}

	/// <summary>
	/// Clears StoredHandle before StoreValue runs, so StoreValue starts from an empty slot and does
	/// not see the previous handle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void SetStoredValue(object value)
	{
		StoredHandle = null;
		StoreValue(value);
	}

	/// <summary>
	/// True only when GetStoredObject returns a non-null object, whatever StoredLockDepth says.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool HasStoredValue()
	{
		return GetStoredObject() != null;
	}

	/// <summary>
	/// Works as a reference count on the shared lock object. The first call creates a fresh object
	/// and sets the depth to 0, then every call adds one. Two calls leave the depth at 2, and it
	/// takes two DecrementLockDepth calls to reach 0 and clear the object.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void EnsureStoredValue()
	{
		if (!HasStoredValue())
		{
			object value = new object();
			StoredHandle = null;
			StoreValue(value);
			StoredLockDepth = 0;
		}
		// Runs on both paths, so the call that creates the object is counted too.
		StoredLockDepth = StoredLockDepth + 1;
	}

	/// <summary>
	/// Matches one EnsureStoredValue. The call that brings the depth from 1 to 0 releases the
	/// stored object through ClearStoredValue.
	/// </summary>
	[DebuggerStepThrough]
	internal static void DecrementLockDepth()
	{
		StoredLockDepth = StoredLockDepth - 1;
		if (StoredLockDepth == 0)
		{
			ClearStoredValue();
		}
	}

	/// <summary>
	/// Locks on the object GetStoredObject returns. Monitor.Enter throws ArgumentNullException when
	/// that is null, so EnsureStoredValue has to run first.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnterStoredLock()
	{
		Monitor.Enter(GetStoredObject());
	}

	/// <summary>
	/// Has to run on the thread that entered, against the same stored object, or Monitor.Exit
	/// throws SynchronizationLockException.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ExitStoredLock()
	{
		Monitor.Exit(GetStoredObject());
	}

	/// <summary>
	/// Returns false without locking when no object is stored, and a true result has to be matched
	/// by an exit. The check and the Enter are separate steps, so another thread clearing the
	/// object between them would make Enter receive null.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool TryEnterStoredLock()
	{
		bool entered = false;
		if (HasStoredValue())
		{
			Monitor.Enter(GetStoredObject());
			entered = true;
		}
		return entered;
	}

	/// <summary>
	/// Mirrors TryEnterStoredLock: it exits only when an object is stored and reports whether it
	/// did.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool TryExitStoredLock()
	{
		bool exited = false;
		if (HasStoredValue())
		{
			Monitor.Exit(GetStoredObject());
			exited = true;
		}
		return exited;
	}

	/// <summary>
	/// Raises the lock depth by one as a side effect, so each call has to be balanced by a
	/// decrement even when only the returned bool is wanted.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool EnsureAndCheckStored()
	{
		EnsureStoredValue();
		return HasStoredValue();
	}

	/// <summary>
	/// Same body as DecrementLockDepth: one decrement, and ClearStoredValue runs when the depth
	/// reaches 0.
	/// </summary>
	[DebuggerStepThrough]
	internal static void DecrementLockDepthChecked()
	{
		StoredLockDepth = StoredLockDepth - 1;
		if (StoredLockDepth == 0)
		{
			ClearStoredValue();
		}
	}

	/// <summary>
	/// Returns 1 only when a stored object exists after EnsureStoredValue. It then allocates a
	/// 128-byte unmanaged block, stores its encoded address as both the begin and end of the module
	/// exit list, and records a capacity of 32, which is 128 bytes divided into 4-byte entries.
	/// AllocHGlobal throws OutOfMemoryException rather than returning null.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureAndCheckStored())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(block.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup as _initatexit_m for the app-domain list. It returns 1 even when no stored object
	/// exists and nothing was allocated, in which case the three list fields keep their earlier
	/// values.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnsureAndCheckStored())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Every method token that ResolveFunctionPointer resolves is looked up in the module that
	/// defines ThisModule.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the incoming pointer's value as a metadata method token, resolves it to a method in
	/// this module, and returns that method's native entry point from GetFunctionPointer. A value
	/// that is not a method token in this module makes ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetThisModuleHandle();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
		IntPtr pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}

	/// <summary>
	/// Atomically increments the 32-bit int eight bytes into the buffer.
	/// </summary>
	internal unsafe static void AddRefBuffer(TSLVCSimpleGenericBuffer* buffer)
	{
		InterlockedIncrement((int*)((nint)buffer + 8));
	}

	/// <summary>
	/// Reads the 32-bit value four bytes into the buffer and returns that value plus 12 as an
	/// address. For example, a stored value of 0x1000 yields 0x100C.
	/// </summary>
	internal unsafe static void* GetBufferData(TSLVCSimpleGenericBuffer* buffer)
	{
		return (void*)(*(int*)((nint)buffer + 4) + 12);
	}

	internal unsafe static void ReleaseBufferNoop(TSLVCSimpleGenericBuffer* buffer)
	{
	}

	internal unsafe static void ReleaseMediaBuffer(TMLVCSimpleMediaBuffer* buffer)
	{
		ReleaseGenericBuffer((TSLVCSimpleGenericBuffer*)buffer);
	}

	/// <summary>
	/// Releases pass down a fixed chain of casts: an audio buffer is released as a media buffer,
	/// which is released as a generic buffer through ReleaseGenericBuffer.
	/// </summary>
	internal unsafe static void ReleaseAudioBuffer(TALVCSimpleAudioBuffer* buffer)
	{
		ReleaseMediaBuffer((TMLVCSimpleMediaBuffer*)buffer);
	}

	/// <summary>
	/// Forwards to PowerBySquaring, which takes O(log |_Y|) multiplications instead of |_Y|.
	/// </summary>
	internal static double Power(double _X, int _Y)
	{
		return PowerBySquaring(_X, _Y);
	}

	/// <summary>
	/// Binary exponentiation: it walks the exponent's bits from lowest to highest, multiplying the
	/// result by the current square whenever a bit is set. Tracing 3 to the 5th with exponent 101
	/// in binary: bit 1 gives result 3 and _X becomes 9, bit 0 leaves the result and _X becomes 81,
	/// bit 1 gives 3 * 81 = 243 and the exponent reaches 0.
	/// </summary>
	internal static double PowerBySquaring(double _X, int _Y)
	{
		// Takes the magnitude as uint so int.MinValue cannot overflow. -int.MinValue wraps back to
		// int.MinValue, whose uint value is 2147483648, the correct magnitude.
		uint exponent = _Y >= 0 ? (uint)_Y : (uint)(-_Y);
		double result = 1d;
		while (true)
		{
			if ((exponent & 1u) != 0u)
			{
				result = result * _X;
			}
			exponent = exponent >> 1;
			if (exponent == 0u)
			{
				// An exponent of 0 returns 1 on the first pass. A negative exponent returns the
				// reciprocal, so 2 to the -2 gives 1 / 4 = 0.25, and 0 to a negative power gives
				// infinity from the division.
				return _Y < 0 ? 1d / result : result;
			}
			// Squares only after the exit check, which avoids one unneeded multiplication on the
			// last pass.
			_X = _X * _X;
		}
	}

	/// <summary>
	/// Block, real, integer and complex buffers all reach their data through GetMemoryBufferData.
	/// Only the pointer type of the result differs between them.
	/// </summary>
	internal unsafe static void* GetBlockBufferData(TSLVCSimpleBlockBuffer* buffer)
	{
		return GetMemoryBufferData((TSLVCMemoryBuffer*)buffer);
	}

	/// <summary>
	/// Memory-based buffers are released through the generic buffer release, the same as media
	/// buffers.
	/// </summary>
	internal unsafe static void ReleaseMemoryBuffer(TSLVCMemoryBuffer* buffer)
	{
		ReleaseGenericBuffer((TSLVCSimpleGenericBuffer*)buffer);
	}

	internal unsafe static void ReleaseBlockBuffer(TSLVCSimpleBlockBuffer* buffer)
	{
		ReleaseMemoryBuffer((TSLVCMemoryBuffer*)buffer);
	}

	/// <summary>
	/// The same data pointer as the memory buffer, reinterpreted as doubles. The cast does not
	/// check what the buffer actually holds.
	/// </summary>
	internal unsafe static double* GetRealBufferData(TSLVCSimpleRealBuffer* buffer)
	{
		return (double*)GetMemoryBufferData((TSLVCMemoryBuffer*)buffer);
	}

	internal unsafe static void ReleaseRealBuffer(TSLVCSimpleRealBuffer* buffer)
	{
		ReleaseMemoryBuffer((TSLVCMemoryBuffer*)buffer);
	}

	/// <summary>
	/// Same read as GetBufferData, but the returned address is the value at offset 4 plus 16 rather
	/// than plus 12.
	/// </summary>
	internal unsafe static void* GetRealMatrixData(TSLVCSimpleRealMatrixBuffer* buffer)
	{
		return (void*)(*(int*)((nint)buffer + 4) + 16);
	}

	internal unsafe static void ReleaseRealMatrixBuffer(TSLVCSimpleRealMatrixBuffer* buffer)
	{
		ReleaseGenericBuffer((TSLVCSimpleGenericBuffer*)buffer);
	}

	/// <summary>
	/// Same memory-buffer data pointer, typed as 32-bit ints.
	/// </summary>
	internal unsafe static int* GetIntegerBufferData(TSLVCSimpleIntegerBuffer* buffer)
	{
		return (int*)GetMemoryBufferData((TSLVCMemoryBuffer*)buffer);
	}

	internal unsafe static void ReleaseIntegerBuffer(TSLVCSimpleIntegerBuffer* buffer)
	{
		ReleaseMemoryBuffer((TSLVCMemoryBuffer*)buffer);
	}

	/// <summary>
	/// Same memory-buffer data pointer, typed as RealComplex values.
	/// </summary>
	internal unsafe static Ixvotix.SignalLab.RealComplex* GetComplexBufferData(TSLVCSimpleComplexBuffer* buffer)
	{
		return (Ixvotix.SignalLab.RealComplex*)GetMemoryBufferData((TSLVCMemoryBuffer*)buffer);
	}

	internal unsafe static void ReleaseComplexBuffer(TSLVCSimpleComplexBuffer* buffer)
	{
		ReleaseMemoryBuffer((TSLVCMemoryBuffer*)buffer);
	}

	/// <summary>
	/// Looks in the generic module first. A zero result sends the search to
	/// FindCommonFilterFunction, which looks in the AudioLab module.
	/// </summary>
	internal unsafe static int FindGenericFilterFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetGenericModule(), function_name);
		return function != 0 ? function : FindCommonFilterFunction(function_name);
	}

	/// <summary>
	/// Adapts a native process-data call to the managed event. The callback block's first four
	/// bytes hold the event delegate's handle and the next four hold the sender object's handle.
	/// The pointed-to SendOutputData flag goes in as a bool, and whatever the handler leaves in
	/// args is written back as 1 or 0.
	/// </summary>
	internal unsafe static void OnProcessDataCallback(Native.SLGenericFilter._CALLBACK_ProcessDataEvent_* callback, int Sender, TSLUniVCBufferProxy* BufferIn, TSLUniVCBufferProxy* BufferOut, int* SendOutputData)
	{
		AudioProcessDataEventArgs args = new AudioProcessDataEventArgs(new AudioBuffer((TALVCSimpleAudioBuffer*)BufferIn), new AudioBuffer((TALVCSimpleAudioBuffer*)BufferOut), *SendOutputData != 0);
		// The sender given to the delegate is the object held in the handle four bytes into the
		// callback block.
		GetProcessDataEvent((ProcessDataEventHandle*)callback).Invoke(GetObjectHandleTarget((NativeHandle*)((nint)callback + 4)), args);
		*SendOutputData = args.SendOutputData ? 1 : 0;
	}

	/// <summary>
	/// Runs the block's destroy routine and, when bit 0 of flags is set, also frees the block. The
	/// pointer is returned either way, so a caller that owns the storage passes flags without bit 0
	/// to get destruction alone.
	/// </summary>
	internal unsafe static void* DeleteProcessDataCallback(Native.SLGenericFilter._CALLBACK_ProcessDataEvent_* callback, uint flags)
	{
		DestroyProcessDataCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Pins nothing: it allocates a normal handle that keeps the delegate reachable while native
	/// code holds only the int written into the slot.
	/// </summary>
	internal unsafe static ProcessDataEventHandle* AllocProcessDataEventHandle(ProcessDataEventHandle* slot, AudioProcessDataEvent value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Copies a slot by allocating a second, independent handle to the same target, so each slot
	/// can later be freed on its own without affecting the other.
	/// </summary>
	internal unsafe static ProcessDataEventHandle* AllocProcessDataEventHandle(ProcessDataEventHandle* target, ProcessDataEventHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees the slot's handle and zeroes the slot. The delegate then stays alive only if something
	/// else still references it.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeProcessDataEventHandle(ProcessDataEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Throws InvalidCastException if the handle's target is not an AudioProcessDataEvent, and
	/// returns null if the target is null.
	/// </summary>
	internal unsafe static AudioProcessDataEvent GetProcessDataEvent(ProcessDataEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (AudioProcessDataEvent)handle.Target;
	}

	/// <summary>
	/// Handles the sender object in the same way the event helpers handle delegates: one GCHandle
	/// per slot, stored as an int.
	/// </summary>
	internal unsafe static NativeHandle* AllocObjectHandle(NativeHandle* slot, object value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Allocates a new handle to the same sender object, so both slots are independent owners.
	/// </summary>
	internal unsafe static NativeHandle* AllocObjectHandle(NativeHandle* target, NativeHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the slot, the same as the event-handle Free methods.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeObjectHandle(NativeHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Returns the target with no cast. OnProcessDataCallback and OnGenerateCallback use this to
	/// get the sender four bytes into a callback block.
	/// </summary>
	internal unsafe static object GetObjectHandleTarget(NativeHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return handle.Target;
	}

	/// <summary>
	/// Looks in the generic module first, then falls back to FindCommonGenFunction in the AudioLab
	/// module when the first lookup returns 0.
	/// </summary>
	internal unsafe static int FindGenericGenFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetGenericModule(), function_name);
		return function != 0 ? function : FindCommonGenFunction(function_name);
	}

	/// <summary>
	/// Adapts a native generate call. Populated and Finished enter as bools, where any nonzero
	/// value is true, and the handler's final values go back as 1 or 0. The delegate's handle is at
	/// the start of the block and the sender's handle four bytes in.
	/// </summary>
	internal unsafe static void OnGenerateCallback(Native.ALGenericGen._CALLBACK_GenerateEvent_* callback, int Sender, TSLUniVCBufferProxy* BufferOut, int* Populated, int* Finished)
	{
		bool finished = *Finished != 0;
		bool populated = *Populated != 0;
		AudioGenerateEventArgs args = new AudioGenerateEventArgs(new AudioBuffer((TALVCSimpleAudioBuffer*)BufferOut), populated, finished);
		GetGenerateEvent((GenerateEventHandle*)callback).Invoke(GetObjectHandleTarget((NativeHandle*)((nint)callback + 4)), args);
		*Populated = args.Populated ? 1 : 0;
		*Finished = args.Finished ? 1 : 0;
	}

	/// <summary>
	/// Same destroy-then-optionally-free pattern as DeleteProcessDataCallback, keyed on bit 0 of
	/// flags.
	/// </summary>
	internal unsafe static void* DeleteGenerateCallback(Native.ALGenericGen._CALLBACK_GenerateEvent_* callback, uint flags)
	{
		DestroyGenerateCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Creates the handle that keeps the generate delegate alive for native callers.
	/// </summary>
	internal unsafe static GenerateEventHandle* AllocGenerateEventHandle(GenerateEventHandle* slot, AudioGenerateEvent value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the source slot's handle, to the same delegate.
	/// </summary>
	internal unsafe static GenerateEventHandle* AllocGenerateEventHandle(GenerateEventHandle* target, GenerateEventHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the generate-event slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeGenerateEventHandle(GenerateEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the handle's target back to AudioGenerateEvent.
	/// </summary>
	internal unsafe static AudioGenerateEvent GetGenerateEvent(GenerateEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (AudioGenerateEvent)handle.Target;
	}

	/// <summary>
	/// Each Register method passes a native class name and the matching managed type name to
	/// Vcl.Native.Access.RegisterVclName, then returns the registration pointer unchanged so the
	/// call can sit inside an initializer expression.
	/// </summary>
	internal unsafe static Call.TALAudioOutDeviceItem.TLPCompRegisterClass__* RegisterAudioOutDeviceItem(Call.TALAudioOutDeviceItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioOutDeviceItem", "Ixvotix.AudioLab.AudioOutDeviceItem");
		return registration;
	}

	/// <summary>
	/// A single lookup in the AudioLab module with no fallback, so a zero result goes straight back
	/// to the caller.
	/// </summary>
	internal unsafe static int FindAudioOutDeviceItemFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALAudioOutDeviceItems.TLPCompRegisterClass__* RegisterAudioOutDeviceItems(Call.TALAudioOutDeviceItems.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioOutDeviceItems", "Ixvotix.AudioLab.AudioOutDeviceItems");
		return registration;
	}

	internal unsafe static int FindAudioOutDeviceItemsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALAudioOutDevice.TLPCompRegisterClass__* RegisterAudioOutDevice(Call.TALAudioOutDevice.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioOutDevice", "Ixvotix.AudioLab.AudioOutDevice");
		return registration;
	}

	internal unsafe static int FindAudioOutDeviceFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALAudioOut.TLPCompRegisterClass__* RegisterAudioOut(Call.TALAudioOut.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioOut", "Ixvotix.AudioLab.AudioOut");
		return registration;
	}

	/// <summary>
	/// Tries the AudioLab module and, on 0, falls back to FindBasicAudioOutFunction. That second
	/// lookup queries the same module again with the same name.
	/// </summary>
	internal unsafe static int FindAudioOutFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindBasicAudioOutFunction(function_name);
	}

	/// <summary>
	/// Destroys the error-event callback block and frees it only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteErrorCallback(Native.ALAudioOut._CALLBACK_ErrorEvent_* callback, uint flags)
	{
		DestroyErrorCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Destroys the warning-event callback block, then frees it under the same flag rule.
	/// </summary>
	internal unsafe static void* DeleteWarningCallback(Native.ALAudioOut._CALLBACK_WarningEvent_* callback, uint flags)
	{
		DestroyWarningCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// The sbyte* string constructor copies P2 as a null-terminated ANSI string, so the string the
	/// delegate receives stays valid after native code reuses or frees P2.
	/// </summary>
	internal unsafe static void OnWarningCallback(Native.ALAudioOut._CALLBACK_WarningEvent_* callback, int P1, sbyte* P2, int P3)
	{
		GetWarningEventBase((WarningEventHandle*)callback).Delegate(P1, new string(P2), P3);
	}

	/// <summary>
	/// Keeps the error-event base object alive through a handle stored in the slot's first four
	/// bytes.
	/// </summary>
	internal unsafe static ErrorEventHandle* AllocErrorEventHandle(ErrorEventHandle* slot, Native.ALAudioOut._ErrorEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Second handle to the same error-event target, owned by the target slot.
	/// </summary>
	internal unsafe static ErrorEventHandle* AllocErrorEventHandle(ErrorEventHandle* target, ErrorEventHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the error-event slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeErrorEventHandle(ErrorEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the ALAudioOut error-event base type.
	/// </summary>
	internal unsafe static Native.ALAudioOut._ErrorEventBase_ GetErrorEventBase(ErrorEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.ALAudioOut._ErrorEventBase_)handle.Target;
	}

	/// <summary>
	/// Allocates a null-target handle in the slot, so a target can be assigned later without
	/// changing the slot's value.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandle* AllocObjectHandle(NativeHandle* slot)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Keeps the warning-event base object alive for OnWarningCallback to reach.
	/// </summary>
	internal unsafe static WarningEventHandle* AllocWarningEventHandle(WarningEventHandle* slot, Native.ALAudioOut._WarningEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the warning handle.
	/// </summary>
	internal unsafe static WarningEventHandle* AllocWarningEventHandle(WarningEventHandle* target, WarningEventHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the warning slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeWarningEventHandle(WarningEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// OnWarningCallback uses this with the callback block cast to the slot type, so the handle has
	/// to sit at offset 0 of that block.
	/// </summary>
	internal unsafe static Native.ALAudioOut._WarningEventBase_ GetWarningEventBase(WarningEventHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.ALAudioOut._WarningEventBase_)handle.Target;
	}

	/// <summary>
	/// Registers the audio-to-real class name pairing.
	/// </summary>
	internal unsafe static Call.TALAudioToReal.TLPCompRegisterClass__* RegisterAudioToReal(Call.TALAudioToReal.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioToReal", "Ixvotix.AudioLab.AudioToReal");
		return registration;
	}

	/// <summary>
	/// Falls back to FindCommonSplitterFunction when the AudioLab lookup returns 0.
	/// </summary>
	internal unsafe static int FindAudioToRealFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindCommonSplitterFunction(function_name);
	}

	internal unsafe static Call.TALDSAudioOut.TLPCompRegisterClass__* RegisterDSAudioOut(Call.TALDSAudioOut.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALDSAudioOut", "Ixvotix.AudioLab.DSAudioOut");
		return registration;
	}

	/// <summary>
	/// Falls back to FindBasicAudioOutFunction, the same fallback FindAudioOutFunction uses.
	/// </summary>
	internal unsafe static int FindDSAudioOutFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindBasicAudioOutFunction(function_name);
	}

	internal unsafe static Call.TALAudioFormatBasic.TLPCompRegisterClass__* RegisterAudioFormatBasic(Call.TALAudioFormatBasic.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioFormatBasic", "Ixvotix.AudioLab.AudioFormatBasic");
		return registration;
	}

	internal unsafe static int FindAudioFormatBasicFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALOptionalBasicAudioFormat.TLPCompRegisterClass__* RegisterOptionalBasicAudioFormat(Call.TALOptionalBasicAudioFormat.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALOptionalBasicAudioFormat", "Ixvotix.AudioLab.OptionalBasicAudioFormat");
		return registration;
	}

	/// <summary>
	/// Falls back to FindAudioFormatBasicFunction, which ends the chain with no further fallback.
	/// </summary>
	internal unsafe static int FindOptionalBasicAudioFormatFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindAudioFormatBasicFunction(function_name);
	}

	internal unsafe static Call.TALAudioFormat.TLPCompRegisterClass__* RegisterAudioFormat(Call.TALAudioFormat.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioFormat", "Ixvotix.AudioLab.AudioFormat");
		return registration;
	}

	internal unsafe static int FindAudioFormatFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindAudioFormatBasicFunction(function_name);
	}

	internal unsafe static Call.TALOptionalAudioFormat.TLPCompRegisterClass__* RegisterOptionalAudioFormat(Call.TALOptionalAudioFormat.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALOptionalAudioFormat", "Ixvotix.AudioLab.OptionalAudioFormat");
		return registration;
	}

	/// <summary>
	/// Longest format chain: it tries the AudioLab module, then FindAudioFormatFunction, which in
	/// turn falls back to FindAudioFormatBasicFunction. A name missing everywhere is therefore
	/// looked up three times and yields 0.
	/// </summary>
	internal unsafe static int FindOptionalAudioFormatFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindAudioFormatFunction(function_name);
	}

	internal unsafe static Call.TALBasicAudioOut.TLPCompRegisterClass__* RegisterBasicAudioOut(Call.TALBasicAudioOut.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALBasicAudioOut", "Ixvotix.AudioLab.BasicAudioOut");
		return registration;
	}

	/// <summary>
	/// End of the audio-out chains: a single lookup with no fallback.
	/// </summary>
	internal unsafe static int FindBasicAudioOutFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALBasicGenericFilter.TLPCompRegisterClass__* RegisterBasicGenericFilter(Call.TALBasicGenericFilter.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALBasicGenericFilter", "Ixvotix.AudioLab.BasicGenericFilter");
		return registration;
	}

	/// <summary>
	/// Falls back to FindCommonFilterFunction on 0.
	/// </summary>
	internal unsafe static int FindBasicGenericFilterFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindCommonFilterFunction(function_name);
	}

	/// <summary>
	/// Destroys the filter event-handler block, then frees it when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteEventHandlerCallback(Native.ALBasicGenericFilter._CALLBACK_EventHandler_* callback, uint flags)
	{
		DestroyEventHandlerCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Passes the native int argument straight to the delegate stored at the start of the callback
	/// block.
	/// </summary>
	internal unsafe static void OnEventHandlerCallback(Native.ALBasicGenericFilter._CALLBACK_EventHandler_* callback, int P1)
	{
		GetEventHandlerBase((EventHandlerHandle*)callback).Delegate(P1);
	}

	/// <summary>
	/// Keeps the filter event-handler base alive for native callers.
	/// </summary>
	internal unsafe static EventHandlerHandle* AllocEventHandlerHandle(EventHandlerHandle* slot, Native.ALBasicGenericFilter._EventHandlerBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the event-handler handle.
	/// </summary>
	internal unsafe static EventHandlerHandle* AllocEventHandlerHandle(EventHandlerHandle* target, EventHandlerHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the event-handler slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeEventHandlerHandle(EventHandlerHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the ALBasicGenericFilter event-handler base.
	/// </summary>
	internal unsafe static Native.ALBasicGenericFilter._EventHandlerBase_ GetEventHandlerBase(EventHandlerHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.ALBasicGenericFilter._EventHandlerBase_)handle.Target;
	}

	internal unsafe static Call.TALCommonFilter.TLPCompRegisterClass__* RegisterCommonFilter(Call.TALCommonFilter.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALCommonFilter", "Ixvotix.AudioLab.CommonFilter");
		return registration;
	}

	/// <summary>
	/// Shared fallback for both filter chains and a single lookup itself.
	/// </summary>
	internal unsafe static int FindCommonFilterFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALMasterPumping.TLPCompRegisterClass__* RegisterMasterPumping(Call.TALMasterPumping.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALMasterPumping", "Ixvotix.AudioLab.MasterPumping");
		return registration;
	}

	internal unsafe static int FindMasterPumpingFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALDefaultEnabledMasterPumping.TLPCompRegisterClass__* RegisterDefaultEnabledMasterPumping(Call.TALDefaultEnabledMasterPumping.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALDefaultEnabledMasterPumping", "Ixvotix.AudioLab.DefaultEnabledMasterPumping");
		return registration;
	}

	/// <summary>
	/// Falls back to FindMasterPumpingFunction, one step.
	/// </summary>
	internal unsafe static int FindDefaultEnabledMasterPumpingFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindMasterPumpingFunction(function_name);
	}

	internal unsafe static Call.TALCommonGen.TLPCompRegisterClass__* RegisterCommonGen(Call.TALCommonGen.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALCommonGen", "Ixvotix.AudioLab.CommonGen");
		return registration;
	}

	/// <summary>
	/// Fallback target for FindGenericGenFunction, with no fallback of its own.
	/// </summary>
	internal unsafe static int FindCommonGenFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALCommonSplitter.TLPCompRegisterClass__* RegisterCommonSplitter(Call.TALCommonSplitter.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALCommonSplitter", "Ixvotix.AudioLab.CommonSplitter");
		return registration;
	}

	/// <summary>
	/// Fallback for FindAudioToRealFunction, with no fallback of its own.
	/// </summary>
	internal unsafe static int FindCommonSplitterFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALCompressionFormat.TLPCompRegisterClass__* RegisterCompressionFormat(Call.TALCompressionFormat.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALCompressionFormat", "Ixvotix.AudioLab.CompressionFormat");
		return registration;
	}

	internal unsafe static int FindCompressionFormatFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALAudioCompressionItem.TLPCompRegisterClass__* RegisterAudioCompressionItem(Call.TALAudioCompressionItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioCompressionItem", "Ixvotix.AudioLab.AudioCompressionItem");
		return registration;
	}

	internal unsafe static int FindAudioCompressionItemFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALAudioCompressionItems.TLPCompRegisterClass__* RegisterAudioCompressionItems(Call.TALAudioCompressionItems.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioCompressionItems", "Ixvotix.AudioLab.AudioCompressionItems");
		return registration;
	}

	internal unsafe static int FindAudioCompressionItemsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALAudioCompression.TLPCompRegisterClass__* RegisterAudioCompression(Call.TALAudioCompression.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALAudioCompression", "Ixvotix.AudioLab.AudioCompression");
		return registration;
	}

	internal unsafe static int FindAudioCompressionFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSCompressionItemParams.TLPCompRegisterClass__* RegisterDSCompressionItemParams(Call.TDSCompressionItemParams.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSCompressionItemParams", "Ixvotix.AudioLab.DSCompressionItemParams");
		return registration;
	}

	internal unsafe static int FindDSCompressionItemParamsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSCompressionItem.TLPCompRegisterClass__* RegisterDSCompressionItem(Call.TDSCompressionItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSCompressionItem", "Ixvotix.AudioLab.DSCompressionItem");
		return registration;
	}

	internal unsafe static int FindDSCompressionItemFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSCompressionItems.TLPCompRegisterClass__* RegisterDSCompressionItems(Call.TDSCompressionItems.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSCompressionItems", "Ixvotix.AudioLab.DSCompressionItems");
		return registration;
	}

	internal unsafe static int FindDSCompressionItemsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TALDSAudioCompressionItem.TLPCompRegisterClass__* RegisterDSAudioCompressionItem(Call.TALDSAudioCompressionItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALDSAudioCompressionItem", "Ixvotix.AudioLab.DSAudioCompressionItem");
		return registration;
	}

	/// <summary>
	/// Falls back to FindDSCompressionItemFunction on 0.
	/// </summary>
	internal unsafe static int FindDSAudioCompressionItemFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindDSCompressionItemFunction(function_name);
	}

	internal unsafe static Call.TALDSAudioCompressionItems.TLPCompRegisterClass__* RegisterDSAudioCompressionItems(Call.TALDSAudioCompressionItems.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALDSAudioCompressionItems", "Ixvotix.AudioLab.DSAudioCompressionItems");
		return registration;
	}

	internal unsafe static int FindDSAudioCompressionItemsFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		// Falls back to FindDSCompressionItemsFunction on 0.
		return function != 0 ? function : FindDSCompressionItemsFunction(function_name);
	}

	internal unsafe static Call.TALDSAudioCompression.TLPCompRegisterClass__* RegisterDSAudioCompression(Call.TALDSAudioCompression.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALDSAudioCompression", "Ixvotix.AudioLab.DSAudioCompression");
		return registration;
	}

	internal unsafe static int FindDSAudioCompressionFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSAudioOutputDeviceItem.TLPCompRegisterClass__* RegisterDSAudioOutputDeviceItem(Call.TDSAudioOutputDeviceItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSAudioOutputDeviceItem", "Ixvotix.AudioLab.DSAudioOutputDeviceItem");
		return registration;
	}

	internal unsafe static int FindDSAudioOutputDeviceItemFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		// Output-device items fall back to FindDSDeviceItemFunction, the same fallback
		// capture-device items use.
		return function != 0 ? function : FindDSDeviceItemFunction(function_name);
	}

	internal unsafe static Call.TDSAudioOutputDeviceItems.TLPCompRegisterClass__* RegisterDSAudioOutputDeviceItems(Call.TDSAudioOutputDeviceItems.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSAudioOutputDeviceItems", "Ixvotix.AudioLab.DSAudioOutputDeviceItems");
		return registration;
	}

	internal unsafe static int FindDSAudioOutputDeviceItemsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSAudioOutputDevice.TLPCompRegisterClass__* RegisterDSAudioOutputDevice(Call.TDSAudioOutputDevice.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSAudioOutputDevice", "Ixvotix.AudioLab.DSAudioOutputDevice");
		return registration;
	}

	internal unsafe static int FindDSAudioOutputDeviceFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		// Output devices fall back to FindDSDeviceFunction, the same fallback capture devices use.
		return function != 0 ? function : FindDSDeviceFunction(function_name);
	}

	internal unsafe static Call.TDSDevice.TLPCompRegisterClass__* RegisterDSDevice(Call.TDSDevice.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSDevice", "Ixvotix.AudioLab.DSDevice");
		return registration;
	}

	internal unsafe static int FindDSDeviceFunction(sbyte* function_name)
	{
		// End of both device chains, with no fallback.
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSDeviceItem.TLPCompRegisterClass__* RegisterDSDeviceItem(Call.TDSDeviceItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSDeviceItem", "Ixvotix.AudioLab.DSDeviceItem");
		return registration;
	}

	internal unsafe static int FindDSDeviceItemFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSAudioCaptureDeviceItem.TLPCompRegisterClass__* RegisterDSAudioCaptureDeviceItem(Call.TDSAudioCaptureDeviceItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSAudioCaptureDeviceItem", "Ixvotix.AudioLab.DSAudioCaptureDeviceItem");
		return registration;
	}

	internal unsafe static int FindDSAudioCaptureDeviceItemFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		// Capture-device items share the FindDSDeviceItemFunction fallback with output-device
		// items.
		return function != 0 ? function : FindDSDeviceItemFunction(function_name);
	}

	internal unsafe static Call.TDSAudioCaptureDeviceItems.TLPCompRegisterClass__* RegisterDSAudioCaptureDeviceItems(Call.TDSAudioCaptureDeviceItems.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSAudioCaptureDeviceItems", "Ixvotix.AudioLab.DSAudioCaptureDeviceItems");
		return registration;
	}

	internal unsafe static int FindDSAudioCaptureDeviceItemsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSAudioCaptureDevice.TLPCompRegisterClass__* RegisterDSAudioCaptureDevice(Call.TDSAudioCaptureDevice.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSAudioCaptureDevice", "Ixvotix.AudioLab.DSAudioCaptureDevice");
		return registration;
	}

	internal unsafe static int FindDSAudioCaptureDeviceFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		// Capture devices share the FindDSDeviceFunction fallback with output devices.
		return function != 0 ? function : FindDSDeviceFunction(function_name);
	}

	internal unsafe static Call.TDSCrossbarDialog.TLPCompRegisterClass__* RegisterDSCrossbarDialog(Call.TDSCrossbarDialog.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSCrossbarDialog", "Ixvotix.AudioLab.DSCrossbarDialog");
		return registration;
	}

	internal unsafe static int FindDSCrossbarDialogFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSCrossbarDialogs.TLPCompRegisterClass__* RegisterDSCrossbarDialogs(Call.TDSCrossbarDialogs.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSCrossbarDialogs", "Ixvotix.AudioLab.DSCrossbarDialogs");
		return registration;
	}

	internal unsafe static int FindDSCrossbarDialogsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	/// <summary>
	/// Marshal.StringToHGlobalAnsi allocates unmanaged memory that the caller has to release with
	/// Marshal.FreeHGlobal. A null string gives a null pointer.
	/// </summary>
	internal unsafe static sbyte* ToNativeAnsiString(string text)
	{
		IntPtr buffer = Marshal.StringToHGlobalAnsi(text);
		return (sbyte*)buffer.ToPointer();
	}

	internal unsafe static Call.TDSFilterItem.TLPCompRegisterClass__* RegisterDSFilterItem(Call.TDSFilterItem.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSFilterItem", "Ixvotix.AudioLab.DSFilterItem");
		return registration;
	}

	internal unsafe static int FindDSFilterItemFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSFilterItems.TLPCompRegisterClass__* RegisterDSFilterItems(Call.TDSFilterItems.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSFilterItems", "Ixvotix.AudioLab.DSFilterItems");
		return registration;
	}

	internal unsafe static int FindDSFilterItemsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSGraphFilter.TLPCompRegisterClass__* RegisterDSGraphFilter(Call.TDSGraphFilter.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSGraphFilter", "Ixvotix.AudioLab.DSGraphFilter");
		return registration;
	}

	internal unsafe static int FindDSGraphFilterFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSPin.TLPCompRegisterClass__* RegisterDSPin(Call.TDSPin.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSPin", "Ixvotix.AudioLab.DSPin");
		return registration;
	}

	internal unsafe static int FindDSPinFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSFilter.TLPCompRegisterClass__* RegisterDSFilter(Call.TDSFilter.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSFilter", "Ixvotix.AudioLab.DSFilter");
		return registration;
	}

	internal unsafe static int FindDSFilterFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSFilters.TLPCompRegisterClass__* RegisterDSFilters(Call.TDSFilters.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSFilters", "Ixvotix.AudioLab.DSFilters");
		return registration;
	}

	internal unsafe static int FindDSFiltersFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSGraph.TLPCompRegisterClass__* RegisterDSGraph(Call.TDSGraph.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSGraph", "Ixvotix.AudioLab.DSGraph");
		return registration;
	}

	internal unsafe static int FindDSGraphFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	/// <summary>
	/// Destroys the graph error-event block, freeing it when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteDsGraphErrorCallback(Native.DSGraphProperty._CALLBACK_ErrorEvent_* callback, uint flags)
	{
		DestroyDsGraphErrorCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Destroys the graph warning-event block under the same flag rule.
	/// </summary>
	internal unsafe static void* DeleteDsGraphWarningCallback(Native.DSGraphProperty._CALLBACK_WarningEvent_* callback, uint flags)
	{
		DestroyDsGraphWarningCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Copies the native message into a managed string before calling the graph warning delegate,
	/// the same as OnWarningCallback.
	/// </summary>
	internal unsafe static void OnDsGraphWarningCallback(Native.DSGraphProperty._CALLBACK_WarningEvent_* callback, int P1, sbyte* P2, int P3)
	{
		GetDsGraphWarningBase((DsGraphWarningHandle*)callback).Delegate(P1, new string(P2), P3);
	}

	/// <summary>
	/// Destroys the graph event-handler block under the same flag rule.
	/// </summary>
	internal unsafe static void* DeleteDsGraphEventHandlerCallback(Native.DSGraphProperty._CALLBACK_EventHandler_* callback, uint flags)
	{
		DestroyDsGraphEventHandlerCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Forwards the int argument to the graph event-handler delegate found at offset 0 of the
	/// block.
	/// </summary>
	internal unsafe static void OnDsGraphEventHandlerCallback(Native.DSGraphProperty._CALLBACK_EventHandler_* callback, int P1)
	{
		GetDsGraphEventHandlerBase((DsGraphEventHandlerHandle*)callback).Delegate(P1);
	}

	/// <summary>
	/// The DsGraph handle helpers repeat the ALAudioOut pattern for the graph's error, warning and
	/// event-handler types: allocate, copy, free and zero, and cast back.
	/// </summary>
	internal unsafe static DsGraphErrorHandle* AllocDsGraphErrorHandle(DsGraphErrorHandle* slot, Native.DSGraphProperty._ErrorEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the graph error handle.
	/// </summary>
	internal unsafe static DsGraphErrorHandle* AllocDsGraphErrorHandle(DsGraphErrorHandle* target, DsGraphErrorHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the graph error slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeDsGraphErrorHandle(DsGraphErrorHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the DSGraphProperty error-event base.
	/// </summary>
	internal unsafe static Native.DSGraphProperty._ErrorEventBase_ GetDsGraphErrorBase(DsGraphErrorHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.DSGraphProperty._ErrorEventBase_)handle.Target;
	}

	/// <summary>
	/// Keeps the graph warning base alive for OnDsGraphWarningCallback.
	/// </summary>
	internal unsafe static DsGraphWarningHandle* AllocDsGraphWarningHandle(DsGraphWarningHandle* slot, Native.DSGraphProperty._WarningEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the graph warning handle.
	/// </summary>
	internal unsafe static DsGraphWarningHandle* AllocDsGraphWarningHandle(DsGraphWarningHandle* target, DsGraphWarningHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the graph warning slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeDsGraphWarningHandle(DsGraphWarningHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the DSGraphProperty warning-event base.
	/// </summary>
	internal unsafe static Native.DSGraphProperty._WarningEventBase_ GetDsGraphWarningBase(DsGraphWarningHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.DSGraphProperty._WarningEventBase_)handle.Target;
	}

	/// <summary>
	/// Keeps the graph event-handler base alive for OnDsGraphEventHandlerCallback.
	/// </summary>
	internal unsafe static DsGraphEventHandlerHandle* AllocDsGraphEventHandlerHandle(DsGraphEventHandlerHandle* slot, Native.DSGraphProperty._EventHandlerBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the graph event-handler handle.
	/// </summary>
	internal unsafe static DsGraphEventHandlerHandle* AllocDsGraphEventHandlerHandle(DsGraphEventHandlerHandle* target, DsGraphEventHandlerHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the graph event-handler slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeDsGraphEventHandlerHandle(DsGraphEventHandlerHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the DSGraphProperty event-handler base.
	/// </summary>
	internal unsafe static Native.DSGraphProperty._EventHandlerBase_ GetDsGraphEventHandlerBase(DsGraphEventHandlerHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.DSGraphProperty._EventHandlerBase_)handle.Target;
	}

	/// <summary>
	/// The native class name here starts with a different prefix from the managed name it is paired
	/// with. Both strings are passed exactly as written.
	/// </summary>
	internal unsafe static Call.TVLDSCaptureSource.TLPCompRegisterClass__* RegisterDSCaptureSource(Call.TVLDSCaptureSource.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TVLDSCaptureSource", "Ixvotix.AudioLab.DSCaptureSource");
		return registration;
	}

	internal unsafe static int FindDSCaptureSourceFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TDSSwitches.TLPCompRegisterClass__* RegisterDSSwitches(Call.TDSSwitches.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TDSSwitches", "Ixvotix.AudioLab.DSSwitches");
		return registration;
	}

	internal unsafe static int FindDSSwitchesFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLASFAttribute.TLPCompRegisterClass__* RegisterASFAttribute(Call.TMLASFAttribute.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFAttribute", "Ixvotix.AudioLab.ASFAttribute");
		return registration;
	}

	internal unsafe static int FindASFAttributeFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLASFInt64Attribute.TLPCompRegisterClass__* RegisterASFInt64Attribute(Call.TMLASFInt64Attribute.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFInt64Attribute", "Ixvotix.AudioLab.ASFInt64Attribute");
		return registration;
	}

	/// <summary>
	/// The three typed ASF attribute lookups all fall back to FindASFAttributeFunction.
	/// </summary>
	internal unsafe static int FindASFInt64AttributeFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindASFAttributeFunction(function_name);
	}

	internal unsafe static Call.TMLASFStringAttribute.TLPCompRegisterClass__* RegisterASFStringAttribute(Call.TMLASFStringAttribute.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFStringAttribute", "Ixvotix.AudioLab.ASFStringAttribute");
		return registration;
	}

	internal unsafe static int FindASFStringAttributeFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindASFAttributeFunction(function_name);
	}

	internal unsafe static Call.TMLASFBooleanAttribute.TLPCompRegisterClass__* RegisterASFBooleanAttribute(Call.TMLASFBooleanAttribute.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFBooleanAttribute", "Ixvotix.AudioLab.ASFBooleanAttribute");
		return registration;
	}

	internal unsafe static int FindASFBooleanAttributeFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindASFAttributeFunction(function_name);
	}

	internal unsafe static Call.TMLASFBasicPlayer.TLPCompRegisterClass__* RegisterASFBasicPlayer(Call.TMLASFBasicPlayer.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFBasicPlayer", "Ixvotix.AudioLab.ASFBasicPlayer");
		return registration;
	}

	/// <summary>
	/// Falls back to FindWMFBaseComponentFunction, the end point of the WMF chains.
	/// </summary>
	internal unsafe static int FindASFBasicPlayerFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindWMFBaseComponentFunction(function_name);
	}

	/// <summary>
	/// Destroys the player's status-event block, freeing it when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteWmfStatusCallback(Native.MLASFPlayer._CALLBACK_WMFStatusEvent_* callback, uint flags)
	{
		DestroyWmfStatusCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Casts the native int to WMFStatus with no range check, so a value with no named member still
	/// reaches the delegate as that number.
	/// </summary>
	internal unsafe static void OnWmfStatusCallback(Native.MLASFPlayer._CALLBACK_WMFStatusEvent_* callback, int P1, int P2)
	{
		GetWmfStatusBase((WmfStatusHandle*)callback).Delegate(P1, (WMFStatus)P2);
	}

	/// <summary>
	/// Keeps the player status-event base alive for OnWmfStatusCallback.
	/// </summary>
	internal unsafe static WmfStatusHandle* AllocWmfStatusHandle(WmfStatusHandle* slot, Native.MLASFPlayer._WMFStatusEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the status handle.
	/// </summary>
	internal unsafe static WmfStatusHandle* AllocWmfStatusHandle(WmfStatusHandle* target, WmfStatusHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the status slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeWmfStatusHandle(WmfStatusHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the MLASFPlayer status-event base.
	/// </summary>
	internal unsafe static Native.MLASFPlayer._WMFStatusEventBase_ GetWmfStatusBase(WmfStatusHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.MLASFPlayer._WMFStatusEventBase_)handle.Target;
	}

	internal unsafe static Call.TMLASFProfile.TLPCompRegisterClass__* RegisterASFProfile(Call.TMLASFProfile.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFProfile", "Ixvotix.AudioLab.ASFProfile");
		return registration;
	}

	internal unsafe static int FindASFProfileFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	/// <summary>
	/// Destroys the profile-load block, freeing it when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteProfileLoadCallback(Native.MLASFProfile._CALLBACK_ASFProfileLoadEvent_* callback, uint flags)
	{
		DestroyProfileLoadCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Keeps the profile-load event base alive through the slot's handle.
	/// </summary>
	internal unsafe static ProfileLoadHandle* AllocProfileLoadHandle(ProfileLoadHandle* slot, Native.MLASFProfile._ASFProfileLoadEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the profile-load handle.
	/// </summary>
	internal unsafe static ProfileLoadHandle* AllocProfileLoadHandle(ProfileLoadHandle* target, ProfileLoadHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the profile-load slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeProfileLoadHandle(ProfileLoadHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the MLASFProfile load-event base.
	/// </summary>
	internal unsafe static Native.MLASFProfile._ASFProfileLoadEventBase_ GetProfileLoadBase(ProfileLoadHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.MLASFProfile._ASFProfileLoadEventBase_)handle.Target;
	}

	internal unsafe static Call.TMLDSBasicFilter.TLPCompRegisterClass__* RegisterDSBasicFilter(Call.TMLDSBasicFilter.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLDSBasicFilter", "Ixvotix.AudioLab.DSBasicFilter");
		return registration;
	}

	internal unsafe static int FindDSBasicFilterFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLDSCommonFilter.TLPCompRegisterClass__* RegisterDSCommonFilter(Call.TMLDSCommonFilter.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLDSCommonFilter", "Ixvotix.AudioLab.DSCommonFilter");
		return registration;
	}

	/// <summary>
	/// Falls back to FindDSBasicFilterFunction on 0.
	/// </summary>
	internal unsafe static int FindDSCommonFilterFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindDSBasicFilterFunction(function_name);
	}

	internal unsafe static Call.TMLWMFBaseComponent.TLPCompRegisterClass__* RegisterWMFBaseComponent(Call.TMLWMFBaseComponent.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLWMFBaseComponent", "Ixvotix.AudioLab.WMFBaseComponent");
		return registration;
	}

	internal unsafe static int FindWMFBaseComponentFunction(sbyte* function_name)
	{
		// End point shared by the player, sink, logger and broadcast chains.
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLASFCredentials.TLPCompRegisterClass__* RegisterASFCredentials(Call.TMLASFCredentials.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFCredentials", "Ixvotix.AudioLab.ASFCredentials");
		return registration;
	}

	internal unsafe static int FindASFCredentialsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLASFPublishingPoint.TLPCompRegisterClass__* RegisterASFPublishingPoint(Call.TMLASFPublishingPoint.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFPublishingPoint", "Ixvotix.AudioLab.ASFPublishingPoint");
		return registration;
	}

	internal unsafe static int FindASFPublishingPointFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLASFPublishingPoints.TLPCompRegisterClass__* RegisterASFPublishingPoints(Call.TMLASFPublishingPoints.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFPublishingPoints", "Ixvotix.AudioLab.ASFPublishingPoints");
		return registration;
	}

	internal unsafe static int FindASFPublishingPointsFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLASFLocalBroadcast.TLPCompRegisterClass__* RegisterASFLocalBroadcast(Call.TMLASFLocalBroadcast.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFLocalBroadcast", "Ixvotix.AudioLab.ASFLocalBroadcast");
		return registration;
	}

	internal unsafe static int FindASFLocalBroadcastFunction(sbyte* function_name)
	{
		return VCL_GetFunction(GetAudioLabModule(), function_name);
	}

	internal unsafe static Call.TMLWMFBaseSink.TLPCompRegisterClass__* RegisterWMFBaseSink(Call.TMLWMFBaseSink.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLWMFBaseSink", "Ixvotix.AudioLab.WMFBaseSink");
		return registration;
	}

	internal unsafe static int FindWMFBaseSinkFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindWMFBaseComponentFunction(function_name);
	}

	internal unsafe static Call.TALWMFBaseLogger.TLPCompRegisterClass__* RegisterWMFBaseLogger(Call.TALWMFBaseLogger.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TALWMFBaseLogger", "Ixvotix.AudioLab.WMFBaseLogger");
		return registration;
	}

	/// <summary>
	/// Two-step fallback: it tries the AudioLab module, then FindWMFBaseSinkFunction, which falls
	/// back to FindWMFBaseComponentFunction. A missing name is looked up three times before 0 comes
	/// back.
	/// </summary>
	internal unsafe static int FindWMFBaseLoggerFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindWMFBaseSinkFunction(function_name);
	}

	internal unsafe static Call.TMLASFBaseBroadcast.TLPCompRegisterClass__* RegisterASFBaseBroadcast(Call.TMLASFBaseBroadcast.TLPCompRegisterClass__* registration)
	{
		Vcl.Native.Access.RegisterVclName("TMLASFBaseBroadcast", "Ixvotix.AudioLab.ASFBaseBroadcast");
		return registration;
	}

	/// <summary>
	/// Shares the sink-then-component fallback with FindWMFBaseLoggerFunction.
	/// </summary>
	internal unsafe static int FindASFBaseBroadcastFunction(sbyte* function_name)
	{
		int function = VCL_GetFunction(GetAudioLabModule(), function_name);
		return function != 0 ? function : FindWMFBaseSinkFunction(function_name);
	}

	/// <summary>
	/// Destroys the component error-event block, freeing it when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteMlWmfErrorCallback(Native.MLWMFBaseComponent._CALLBACK_ErrorEvent_* callback, uint flags)
	{
		DestroyMlWmfErrorCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Destroys the component warning-event block under the same flag rule.
	/// </summary>
	internal unsafe static void* DeleteMlWmfWarningCallback(Native.MLWMFBaseComponent._CALLBACK_WarningEvent_* callback, uint flags)
	{
		DestroyMlWmfWarningCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	/// <summary>
	/// Copies the native message before calling the component's warning delegate.
	/// </summary>
	internal unsafe static void OnMlWmfWarningCallback(Native.MLWMFBaseComponent._CALLBACK_WarningEvent_* callback, int P1, sbyte* P2, int P3)
	{
		GetMlWmfWarningBase((MlWmfWarningHandle*)callback).Delegate(P1, new string(P2), P3);
	}

	/// <summary>
	/// Destroys the component status-event block under the same flag rule.
	/// </summary>
	internal unsafe static void* DeleteMlWmfStatusCallback(Native.MLWMFBaseComponent._CALLBACK_WMFStatusEvent_* callback, uint flags)
	{
		DestroyMlWmfStatusCallback(callback);
		if ((flags & 1u) != 0u)
		{
			delete(callback);
		}
		return callback;
	}

	internal unsafe static void OnMlWmfStatusCallback(Native.MLWMFBaseComponent._CALLBACK_WMFStatusEvent_* callback, int P1, int P2)
	{
		// The same unchecked int-to-WMFStatus cast as OnWmfStatusCallback, here for the base
		// component's delegate.
		GetMlWmfStatusBase((MlWmfStatusHandle*)callback).Delegate(P1, (WMFStatus)P2);
	}

	/// <summary>
	/// The MlWmf handle helpers repeat the slot pattern for the base component's error, warning and
	/// status event types.
	/// </summary>
	internal unsafe static MlWmfErrorHandle* AllocMlWmfErrorHandle(MlWmfErrorHandle* slot, Native.MLWMFBaseComponent._ErrorEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the component error handle.
	/// </summary>
	internal unsafe static MlWmfErrorHandle* AllocMlWmfErrorHandle(MlWmfErrorHandle* target, MlWmfErrorHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the component error slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeMlWmfErrorHandle(MlWmfErrorHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the MLWMFBaseComponent error-event base.
	/// </summary>
	internal unsafe static Native.MLWMFBaseComponent._ErrorEventBase_ GetMlWmfErrorBase(MlWmfErrorHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.MLWMFBaseComponent._ErrorEventBase_)handle.Target;
	}

	/// <summary>
	/// Keeps the component warning base alive for OnMlWmfWarningCallback.
	/// </summary>
	internal unsafe static MlWmfWarningHandle* AllocMlWmfWarningHandle(MlWmfWarningHandle* slot, Native.MLWMFBaseComponent._WarningEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the component warning handle.
	/// </summary>
	internal unsafe static MlWmfWarningHandle* AllocMlWmfWarningHandle(MlWmfWarningHandle* target, MlWmfWarningHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the component warning slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeMlWmfWarningHandle(MlWmfWarningHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the MLWMFBaseComponent warning-event base.
	/// </summary>
	internal unsafe static Native.MLWMFBaseComponent._WarningEventBase_ GetMlWmfWarningBase(MlWmfWarningHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.MLWMFBaseComponent._WarningEventBase_)handle.Target;
	}

	/// <summary>
	/// Keeps the component status base alive for OnMlWmfStatusCallback.
	/// </summary>
	internal unsafe static MlWmfStatusHandle* AllocMlWmfStatusHandle(MlWmfStatusHandle* slot, Native.MLWMFBaseComponent._WMFStatusEventBase_ value)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(value);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Independent copy of the component status handle.
	/// </summary>
	internal unsafe static MlWmfStatusHandle* AllocMlWmfStatusHandle(MlWmfStatusHandle* target, MlWmfStatusHandle* source)
	{
		GCHandle original = (GCHandle)new IntPtr(*(int*)source);
		IntPtr copy = (IntPtr)GCHandle.Alloc(original.Target);
		*(int*)target = (int)copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Frees and zeroes the component status slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeMlWmfStatusHandle(MlWmfStatusHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Casts the target back to the MLWMFBaseComponent status-event base, throwing
	/// InvalidCastException for any other target type.
	/// </summary>
	internal unsafe static Native.MLWMFBaseComponent._WMFStatusEventBase_ GetMlWmfStatusBase(MlWmfStatusHandle* slot)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)slot);
		return (Native.MLWMFBaseComponent._WMFStatusEventBase_)handle.Target;
	}
}
