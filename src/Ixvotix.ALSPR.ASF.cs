/*
 * Abstract base for a handler of WMF status events in the MLASFPlayer namespace. A derived class
 * implements Delegate, and the base holds the owner and a pointer to a callback dispatcher. That
 * dispatcher is released through Module1.DeleteWmfStatusCallback, from either ClearReff or
 * Dispose(true).
 */
using System;
using System.Drawing.Design;
using Vcl;
using Vcl.Native;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			namespace MLASFPlayer
			{
				public abstract class _WMFStatusEventBase_ : IDisposable
				{
					public _WMFStatusEventBase_( Object aOwner )
					{
						mOwner = aOwner;
					}
				
					public abstract void Delegate( System.Int32 P1, WMFStatus P2 );
				
					/// <summary>
					/// Deletes the dispatcher and nulls the field, so a second release from
					/// ClearReff or Dispose does nothing.
					/// </summary>
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteWmfStatusCallback( _m_Dispatcher, 1u );
							_m_Dispatcher = null;
						}
					}
					
					/// <summary>
					/// Zeros the event property named aEventName only when the handle is nonzero,
					/// then releases the dispatcher either way.
					/// </summary>
					public unsafe void ClearReff( int aHandle, string aEventName )
					{
						if( aHandle != 0 )
						{
							Access.VCL_SetMethodProperty( aHandle, aEventName, 0, 0);
						}
				
						// Check for a valid change handler.
						if (_m_Dispatcher != null)
						{
							FreeDispatcher();
						}
				
						_m_Dispatcher = null;
					}
				
					/// <summary>
					/// When disposing is false it returns at once, so only an explicit Dispose
					/// releases the dispatcher.
					/// </summary>
					protected virtual void Dispose( bool disposing )
					{
				        if( ! disposing )
				        {
				            return;
						}
						
				        FreeDispatcher();
				    }
				#region IDisposable Members
					public void Dispose()
					{
				        Dispose( true );
						System.GC.SuppressFinalize( this );
					}
				
				#endregion
				
					protected Object mOwner;
					protected unsafe _CALLBACK_WMFStatusEvent_* _m_Dispatcher;
				}
			}
		}
	}
}
