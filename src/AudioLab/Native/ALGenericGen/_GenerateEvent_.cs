//---------- BEGIN CS HEADER ------------//
using System;
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.AudioLab.Native.ALGenericGen
{
	using Ixvotix.Design;
//---------- END CS HEADER ------------//
	public partial class _GenerateEvent_ : IDisposable
	{
		/// <summary>
		/// Native dispatcher for the generate callback. It stays null until a handler is attached
		/// and goes back to null after ClearReff.
		/// </summary>
		private unsafe _CALLBACK_GenerateEvent_ *_m_Dispatcher;
		public _GenerateEvent_()
		{
		}

		/// <summary>
		/// Releases the native dispatcher and clears the pointer, so a later ClearReff or Dispose
		/// does not free it again.
		/// </summary>
		private unsafe void InternalDelete()
		{
			if( _m_Dispatcher != null )
			{
				Module1.DeleteGenerateCallback( _m_Dispatcher, 1u );
			}
			_m_Dispatcher = null;
		}

		/// <summary>
		/// Clears only when the delegate passed in is null and a dispatcher exists. A non-null
		/// delegate leaves the hook attached.
		/// </summary>
		public unsafe void RemoveReff( int aHandle, string aEventName, AudioGenerateEvent aDelegate )
		{
			if( ( _m_Dispatcher != null ) && ( aDelegate == null ) )
				ClearReff( aHandle, aEventName );
		}

		/// <summary>
		/// Detaches the native event property first, then frees the dispatcher, so the native side
		/// never calls a freed callback.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName )
		{
			if( aHandle != 0 )
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

			if( _m_Dispatcher != null )
			{
				Module1.DeleteGenerateCallback( _m_Dispatcher, 1u );
			}
			// Nulling the pointer makes a second ClearReff or Dispose skip the delete.
			_m_Dispatcher = null;
		}

		/// <summary>
		/// Rebinds by clearing and then adding, so the same event never ends up with two
		/// dispatchers. A null or empty delegate leaves the current binding alone.
		/// </summary>
		public void CheckReff( int aHandle, string aEventName, AudioGenerateEvent aDelegate )
		{
			if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength( 0 ) > 0 ) )
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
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
