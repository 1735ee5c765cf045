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
		public readonly List<string> Seen = new List<string>();
		public bool GoOn;

		public OutputError() : base(null) { }

		public override void Delegate(int P1, string P2, int P3, ref bool P4)
		{
			Seen.Add(P1 + ":" + P2 + ":" + P3 + ":" + P4);
			P4 = GoOn;
		}

		public void Attach(int handle)
		{
			_m_Dispatcher = (Native.ALAudioOut._CALLBACK_ErrorEvent_*)Module1.@new(4);
			Module1.AllocErrorEventHandle((NativeCounter*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnError", Native.ALAudioOut._CALLBACK_ErrorEvent_.Entry, (nint)_m_Dispatcher);
		}
	}

	unsafe class OutputWarning : Native.ALAudioOut._WarningEventBase_
	{
		public readonly List<string> Seen = new List<string>();

		public OutputWarning() : base(null) { }

		public override void Delegate(int P1, string P2, int P3) { Seen.Add(P2); }

		public void Attach(int handle)
		{
			_m_Dispatcher = (Native.ALAudioOut._CALLBACK_WarningEvent_*)Module1.@new(4);
			Module1.AllocWarningEventHandle((NativeFlag*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, "OnWarning", Native.ALAudioOut._CALLBACK_WarningEvent_.Entry, (nint)_m_Dispatcher);
		}
	}

	unsafe class FilterEvent : Native.ALBasicGenericFilter._EventHandlerBase_
	{
		public readonly List<int> Senders = new List<int>();

		public FilterEvent() : base(null) { }

		public override void Delegate(int P1) { Senders.Add(P1); }

		public void Attach(int handle, string eventName)
		{
			_m_Dispatcher = (Native.ALBasicGenericFilter._CALLBACK_EventHandler_*)Module1.@new(4);
			Module1.AllocEventHandlerHandle((NativeToken*)_m_Dispatcher, this);
			Access.VCL_SetMethodProperty(handle, eventName, Native.ALBasicGenericFilter._CALLBACK_EventHandler_.Entry, (nint)_m_Dispatcher);
		}
	}

	/// <summary>Points the stand-in at a description file of the test's own while it lives.</summary>
	sealed class Description : IDisposable
	{
		readonly string path = Path.GetTempFileName();

		public Description(params string[] lines)
		{
			File.WriteAllLines(path, lines);
			Environment.SetEnvironmentVariable("AUDIOLAB_DEVICES", path);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("AUDIOLAB_DEVICES", null);
			File.Delete(path);
		}
	}
}
