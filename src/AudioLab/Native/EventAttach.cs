namespace Ixvotix.AudioLab.Native.ALGenericGen
{
	public partial class _GenerateEvent_
	{
		/// <summary>
		/// Makes the native dispatcher (the event's handle, then this bridge as the sender) and
		/// hooks its invoker as the named method property of the native object.
		/// </summary>
		public unsafe void AddReff( int aHandle, string aEventName, AudioGenerateEvent aDelegate )
		{
			_m_Dispatcher = (_CALLBACK_GenerateEvent_*)Module1.@new( (uint)sizeof( _CALLBACK_GenerateEvent_ ) );
			Module1.AllocGenerateEventHandle( (GenerateEventHandle*)_m_Dispatcher, aDelegate );
			Module1.AllocObjectHandle( (NativeHandle*)((nint)_m_Dispatcher + 4), this );
			Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, _CALLBACK_GenerateEvent_.Entry, (nint)_m_Dispatcher );
		}
	}
}

namespace Ixvotix.AudioLab.Native.SLGenericFilter
{
	public partial class _ProcessDataEvent_
	{
		public unsafe void AddReff( int aHandle, string aEventName, AudioProcessDataEvent aDelegate )
		{
			_m_Dispatcher = (_CALLBACK_ProcessDataEvent_*)Module1.@new( (uint)sizeof( _CALLBACK_ProcessDataEvent_ ) );
			Module1.AllocProcessDataEventHandle( (ProcessDataEventHandle*)_m_Dispatcher, aDelegate );
			Module1.AllocObjectHandle( (NativeHandle*)((nint)_m_Dispatcher + 4), this );
			Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, _CALLBACK_ProcessDataEvent_.Entry, (nint)_m_Dispatcher );
		}
	}
}
