//---------- BEGIN CS HEADER ------------//
using System;
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.AudioLab.Native.ALAudioOut
{
	using Ixvotix.Design;
//---------- END CS HEADER ------------//
	public abstract class _ErrorEventBase_ : IDisposable
	{
		/// <summary>
		/// The object this dispatcher base was created for.
		/// </summary>
		protected Object mOwner;
		/// <summary>
		/// Null means no native callback is held; each release path deletes it and then resets it
		/// to null.
		/// </summary>
		protected unsafe _CALLBACK_ErrorEvent_ *_m_Dispatcher;

		/// <summary>
		/// Subclasses receive the error event here; P4 is passed by ref so the handler can hand a
		/// value back to the caller.
		/// </summary>
		public abstract void Delegate(int P1, string P2, int P3, ref bool P4);
		public _ErrorEventBase_( Object aOwner )
		{
			mOwner = aOwner;
		}

		/// <summary>
		/// Frees the dispatcher and nulls it, so a ClearReff after Dispose deletes nothing twice.
		/// </summary>
		private unsafe void InternalDelete()
		{
			if( _m_Dispatcher != null )
			{
				Module1.DeleteErrorCallback( _m_Dispatcher, 1u );
			}
			_m_Dispatcher = null;
		}

		/// <summary>
		/// When aHandle is nonzero, detaches the named event on the native object by setting its
		/// method property to a zero pair. It then frees the dispatcher. A handle of 0 skips the
		/// detach but still frees.
		/// </summary>
		public unsafe void ClearReff( int aHandle, string aEventName)
		{
			if( aHandle != 0 ) 
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

			if( _m_Dispatcher != null )
			{
				Module1.DeleteErrorCallback( _m_Dispatcher, 1u );
			}
			_m_Dispatcher = null;
		}

		/// <summary>
		/// Only the disposing path frees anything, because this class defines no finalizer. A call
		/// with false does nothing.
		/// </summary>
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
			// Stops a finalizer in a derived class from running after the dispatcher has already
			// been freed.
			GC.SuppressFinalize( this );
		}
	}

	/// <summary>
	/// Same lifecycle as the error base, but for warning callbacks.
	/// </summary>
	public abstract class _WarningEventBase_ : IDisposable
	{
		protected Object mOwner;
		protected unsafe _CALLBACK_WarningEvent_ *_m_Dispatcher;

		/// <summary>
		/// Warning events carry no by-ref argument, so the handler cannot pass a value back.
		/// </summary>
		public abstract void Delegate(int P1, string P2, int P3);
		public _WarningEventBase_( Object aOwner )
		{
			mOwner = aOwner;
		}

		private unsafe void InternalDelete()
		{
			if( _m_Dispatcher != null )
			{
				Module1.DeleteWarningCallback( _m_Dispatcher, 1u );
			}
			_m_Dispatcher = null;
		}

		public unsafe void ClearReff( int aHandle, string aEventName)
		{
			if( aHandle != 0 ) 
				Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0 );

			if( _m_Dispatcher != null )
			{
				Module1.DeleteWarningCallback( _m_Dispatcher, 1u );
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
