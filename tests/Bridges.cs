/*
 * Bridges native component events into managed handlers for the tests. Each bridge allocates a
 * dispatcher block with Module1.@new and stores a handle to itself there through the matching
 * Module1.Alloc call. It then installs the block, with the callback's Entry, as the object's
 * method property for one event name. The output and filter bridges hook in Attach, so a test can
 * build them first and attach them later; the rest hook in their constructors. Delegate overrides
 * record what arrives, and those with ref parameters then write back values the test chose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Vcl.Native;

namespace Ixvotix.AudioLab.Tests
{
	// The event bridges attached the way a component of the full product does: a dispatcher from
	// the C runtime's heap holding the bridge's GC handle, hooked as the object's method property.

	unsafe class OutputError : Native.ALAudioOut._ErrorEventBase_
	{
		/// <summary>
		/// One entry per error, as sender:message:code:flag, for example "7:No audio output
		/// device:1:False" for output handle 7; the flag is the value the native side passed in,
		/// not GoOn.
		/// </summary>
		public readonly List<string> Seen = new List<string>();
		/// <summary>
		/// Returned to the native side through P4; it stays false unless a test sets it, so by
		/// default an error is not overruled.
		/// </summary>
		public bool GoOn;

		public OutputError() : base(null) { }

		public override void Delegate(int P1, string P2, int P3, ref bool P4)
		{
			// Logged before P4 is overwritten; swapping these two lines would make the log show
			// GoOn instead of the value the caller proposed.
			Seen.Add(P1 + ":" + P2 + ":" + P3 + ":" + P4);
			P4 = GoOn;
		}

		public void Attach(int handle)
		{
			// The 4-byte block is the dispatcher that the handle is written into, and its address
			// is what the property receives alongside Entry.
			_m_Dispatcher = (Native.ALAudioOut._CALLBACK_ErrorEvent_*)Module1.@new(4);
			Module1.AllocErrorEventHandle((ErrorEventHandle*)_m_Dispatcher, this);
			// Runs only after the handle is stored, so the block is complete before the object can
			// call through it.
			Access.VCL_SetMethodProperty(handle, "OnError", Native.ALAudioOut._CALLBACK_ErrorEvent_.Entry, (nint)_m_Dispatcher);
		}
	}

	unsafe class OutputWarning : Native.ALAudioOut._WarningEventBase_
	{
		public readonly List<string> Seen = new List<string>();

		public OutputWarning() : base(null) { }

		/// <summary>
		/// Keeps only the message text, which the output test compares word for word.
		/// </summary>
		public override void Delegate(int P1, string P2, int P3) { Seen.Add(P2); }

		public void Attach(int handle)
		{
			_m_Dispatcher = (Native.ALAudioOut._CALLBACK_WarningEvent_*)Module1.@new(4);
			Module1.AllocWarningEventHandle((WarningEventHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnWarning", Native.ALAudioOut._CALLBACK_WarningEvent_.Entry, (nint)_m_Dispatcher);
		}
	}

	unsafe class FilterEvent : Native.ALBasicGenericFilter._EventHandlerBase_
	{
		public readonly List<int> Senders = new List<int>();

		public FilterEvent() : base(null) { }

		/// <summary>
		/// Records the sender handle, so a test can tell which filter in a chain raised the event.
		/// </summary>
		public override void Delegate(int P1) { Senders.Add(P1); }

		/// <summary>
		/// The event name is a parameter because this one parameterless handler type serves events
		/// such as OnStart and OnStop.
		/// </summary>
		public void Attach(int handle, string eventName)
		{
			_m_Dispatcher = (Native.ALBasicGenericFilter._CALLBACK_EventHandler_*)Module1.@new(4);
			Module1.AllocEventHandlerHandle((EventHandlerHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, eventName, Native.ALBasicGenericFilter._CALLBACK_EventHandler_.Entry, (nint)_m_Dispatcher);
		}
	}

	unsafe class GraphError : Native.DSGraphProperty._ErrorEventBase_
	{
		/// <summary>
		/// Shared with the other bridges on the same graph, so one list shows the order of errors,
		/// warnings and events together.
		/// </summary>
		readonly List<string> log;
		public GraphError(int handle, List<string> log) : base(null)
		{
			this.log = log;
			_m_Dispatcher = (Native.DSGraphProperty._CALLBACK_ErrorEvent_*)Module1.@new(4);
			Module1.AllocDsGraphErrorHandle((DsGraphErrorHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnError", Native.DSGraphProperty._CALLBACK_ErrorEvent_.Entry, (nint)_m_Dispatcher);
		}
		/// <summary>
		/// P4 is left as passed, so this bridge never overrules a graph error.
		/// </summary>
		public override void Delegate(int P1, string P2, int P3, ref bool P4) { log.Add("error " + P2); }
	}

	unsafe class GraphWarning : Native.DSGraphProperty._WarningEventBase_
	{
		readonly List<string> log;
		public GraphWarning(int handle, List<string> log) : base(null)
		{
			this.log = log;
			_m_Dispatcher = (Native.DSGraphProperty._CALLBACK_WarningEvent_*)Module1.@new(4);
			Module1.AllocDsGraphWarningHandle((DsGraphWarningHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnWarning", Native.DSGraphProperty._CALLBACK_WarningEvent_.Entry, (nint)_m_Dispatcher);
		}
		public override void Delegate(int P1, string P2, int P3) { log.Add("warning " + P2); }
	}

	unsafe class GraphEvent : Native.DSGraphProperty._EventHandlerBase_
	{
		readonly List<string> log;
		public GraphEvent(int handle, string eventName, List<string> log) : base(null)
		{
			this.log = log;
			_m_Dispatcher = (Native.DSGraphProperty._CALLBACK_EventHandler_*)Module1.@new(4);
			Module1.AllocDsGraphEventHandlerHandle((DsGraphEventHandlerHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, eventName, Native.DSGraphProperty._CALLBACK_EventHandler_.Entry, (nint)_m_Dispatcher);
		}
		public override void Delegate(int P1) { log.Add("event " + P1); }
	}

	unsafe class PlayerStatus : Native.MLASFPlayer._WMFStatusEventBase_
	{
		public readonly List<WMFStatus> Seen = new List<WMFStatus>();
		public PlayerStatus(int handle) : base(null)
		{
			_m_Dispatcher = (Native.MLASFPlayer._CALLBACK_WMFStatusEvent_*)Module1.@new(4);
			Module1.AllocWmfStatusHandle((WmfStatusHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnStatus", Native.MLASFPlayer._CALLBACK_WMFStatusEvent_.Entry, (nint)_m_Dispatcher);
		}
		public override void Delegate(int P1, WMFStatus P2) { Seen.Add(P2); }
	}

	unsafe class ProfileLoad : Native.MLASFProfile._ASFProfileLoadEventBase_
	{
		/// <summary>
		/// Written back into P1 on each load event.
		/// </summary>
		public int Profile;
		/// <summary>
		/// Written back into P2; true unless a test changes it.
		/// </summary>
		public bool Load = true;
		public readonly List<string> Seen = new List<string>();
		public ProfileLoad(int handle) : base(null)
		{
			_m_Dispatcher = (Native.MLASFProfile._CALLBACK_ASFProfileLoadEvent_*)Module1.@new(4);
			Module1.AllocProfileLoadHandle((ProfileLoadHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnProfileLoad", Native.MLASFProfile._CALLBACK_ASFProfileLoadEvent_.Entry, (nint)_m_Dispatcher);
		}
		public override void Delegate(ref int P1, ref bool P2)
		{
			// Logs the incoming pair before replacing it, which is why the player test sees "0
			// True" even while Load is false.
			Seen.Add(P1 + " " + P2);
			P1 = Profile;
			P2 = Load;
		}
	}

	unsafe class WmfStatus : Native.MLWMFBaseComponent._WMFStatusEventBase_
	{
		readonly List<string> log;
		public WmfStatus(int handle, List<string> log) : base(null)
		{
			this.log = log;
			_m_Dispatcher = (Native.MLWMFBaseComponent._CALLBACK_WMFStatusEvent_*)Module1.@new(4);
			Module1.AllocMlWmfStatusHandle((MlWmfStatusHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnStatus", Native.MLWMFBaseComponent._CALLBACK_WMFStatusEvent_.Entry, (nint)_m_Dispatcher);
		}
		public override void Delegate(int P1, WMFStatus P2) { log.Add(P1 + " " + P2); }
	}

	unsafe class WmfError : Native.MLWMFBaseComponent._ErrorEventBase_
	{
		readonly List<string> log;
		/// <summary>
		/// Returned through P4, just as OutputError does.
		/// </summary>
		public bool GoOn;
		public WmfError(int handle, List<string> log) : base(null)
		{
			this.log = log;
			_m_Dispatcher = (Native.MLWMFBaseComponent._CALLBACK_ErrorEvent_*)Module1.@new(4);
			Module1.AllocMlWmfErrorHandle((MlWmfErrorHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnError", Native.MLWMFBaseComponent._CALLBACK_ErrorEvent_.Entry, (nint)_m_Dispatcher);
		}
		/// <summary>
		/// The sender prefix keeps entries from several components apart in one shared log.
		/// </summary>
		public override void Delegate(int P1, string P2, int P3, ref bool P4) { log.Add(P1 + " error " + P2); P4 = GoOn; }
	}

	unsafe class WmfWarning : Native.MLWMFBaseComponent._WarningEventBase_
	{
		readonly List<string> log;
		public WmfWarning(int handle, List<string> log) : base(null)
		{
			this.log = log;
			_m_Dispatcher = (Native.MLWMFBaseComponent._CALLBACK_WarningEvent_*)Module1.@new(4);
			Module1.AllocMlWmfWarningHandle((MlWmfWarningHandle*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnWarning", Native.MLWMFBaseComponent._CALLBACK_WarningEvent_.Entry, (nint)_m_Dispatcher);
		}
		public override void Delegate(int P1, string P2, int P3) { log.Add(P1 + " warning " + P2); }
	}

	/// <summary>Points the stand-in at a description file of the test's own while it lives.</summary>
	sealed class Description : IDisposable
	{
		/// <summary>
		/// GetTempFileName creates an empty file under a unique name, so the path already exists
		/// before the constructor writes to it.
		/// </summary>
		readonly string path = Path.GetTempFileName();

		public Description(params string[] lines)
		{
			// The lines are written before the variable points at the file, so the variable never
			// names an unwritten file.
			File.WriteAllLines(path, lines);
			Environment.SetEnvironmentVariable("AUDIOLAB_DEVICES", path);
		}

		public void Dispose()
		{
			// The variable is removed rather than restored to an earlier value, and it is
			// process-wide, so descriptions must not overlap; it is cleared before the file is
			// deleted so it never names a missing file.
			Environment.SetEnvironmentVariable("AUDIOLAB_DEVICES", null);
			File.Delete(path);
		}
	}
}
