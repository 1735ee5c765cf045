/*
 * Abstract base for an ASF profile load handler. A derived class implements Delegate, and the base
 * holds the owner and a dispatcher pointer. ClearReff or Dispose(true) releases that pointer
 * through Module1.DeleteProfileLoadCallback.
 */
using System;
using Vcl.Native;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			namespace MLASFProfile
			{
				public abstract class _ASFProfileLoadEventBase_ : IDisposable
				{
					public _ASFProfileLoadEventBase_( Object aOwner )
					{
						mOwner = aOwner;
					}
				
					/// <summary>
					/// Both arguments are by reference, so the handler can change the Int32 and the
					/// Boolean, and the invoker sees the new values.
					/// </summary>
					public abstract void Delegate( ref System.Int32 P1, ref System.Boolean P2 );
				
					/// <summary>
					/// Nulling after the delete makes a second release do nothing.
					/// </summary>
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteProfileLoadCallback( _m_Dispatcher, 1u );
							_m_Dispatcher = null;
						}
					}
					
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
					protected unsafe _CALLBACK_ASFProfileLoadEvent_* _m_Dispatcher;
				}
			}
		}
	}
}
