//---------- BEGIN CS HEADER ------------//
using System;
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.AudioLab.Native.ALBasicGenericFilter
{
//---------- END CS HEADER ------------//
	public abstract class _EventHandlerBase_ : IDisposable
	{
		protected Object mOwner;
		/// <summary>
		/// Stays null until a handler is attached. ClearReff resets it.
		/// </summary>
		protected unsafe _CALLBACK_EventHandler_ *_m_Dispatcher;

		public abstract void Delegate(int P1);
		public _EventHandlerBase_( Object aOwner )
		{
			mOwner = aOwner;
		}

		/// <summary>
		/// Clears the pointer after deleting it, so a ClearReff after Dispose frees nothing twice.
		/// </summary>
		private unsafe void InternalDelete()
		{
			if( _m_Dispatcher != null )
			{
				Module1.DeleteEventHandlerCallback( _m_Dispatcher, 1u );
			}
			_m_Dispatcher = null;
		}

		/// <summary>
		/// Detaches the native property before freeing the callback, so no call can arrive at freed
		/// memory.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName)
		{
			if( aHandle != 0 ) 
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

			if( _m_Dispatcher != null )
			{
				Module1.DeleteEventHandlerCallback( _m_Dispatcher, 1u );
			}
			_m_Dispatcher = null;
		}

		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				InternalDelete();
			}
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
//---------- BEGIN CS FOOTER ------------//
}
//---------- END CS FOOTER ------------//
