/*
 * Three abstract handler bases in the DSGraphProperty namespace handle error, warning and generic
 * events. Each pairs an owner with a dispatcher pointer that ClearReff or Dispose(true) releases
 * through its own Module1 delete call: DeleteDsGraphErrorCallback, DeleteDsGraphWarningCallback or
 * DeleteDsGraphEventHandlerCallback. A derived class supplies Delegate. The signatures differ only
 * in their arguments: the error one returns a Boolean by reference, and the generic one takes just
 * an Int32.
 */
using System;
using Vcl.Native;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			namespace DSGraphProperty
			{
				public abstract class _ErrorEventBase_ : System.IDisposable
				{
					public _ErrorEventBase_( Object aOwner )
					{
						mOwner = aOwner;
					}
				
					public abstract void Delegate( System.Int32 P1, System.String P2, System.Int32 P3, ref System.Boolean P4 );
				
					/// <summary>
					/// Nulls the pointer after deleting, so a ClearReff followed by Dispose deletes
					/// the callback only once.
					/// </summary>
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteDsGraphErrorCallback( _m_Dispatcher, 1u );
							_m_Dispatcher = null;
						}
					}
					
					/// <summary>
					/// Zeros the property named aEventName only when the handle is nonzero, and the
					/// dispatcher is freed either way.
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
					/// Returns early when disposing is false, so a derived finalizer calling
					/// Dispose(false) leaves the dispatcher alone.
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
				
					/// <summary>
					/// Kept for derived classes only, as nothing in the base reads it.
					/// </summary>
					protected Object mOwner;
					protected unsafe _CALLBACK_ErrorEvent_* _m_Dispatcher;
				}

				public abstract class _WarningEventBase_ : System.IDisposable
				{
					public _WarningEventBase_( Object aOwner )
					{
						mOwner = aOwner;
					}
				
					public abstract void Delegate( System.Int32 P1, System.String P2, System.Int32 P3 );
				
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteDsGraphWarningCallback( _m_Dispatcher, 1u );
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
						// Suppressing finalization after Dispose(true) keeps a derived finalizer
						// from running on an object whose dispatcher is already released.
						System.GC.SuppressFinalize( this );
					}
				
				#endregion
				
					protected Object mOwner;
					protected unsafe _CALLBACK_WarningEvent_* _m_Dispatcher;
				}

				public abstract class _EventHandlerBase_ : System.IDisposable
				{
					public _EventHandlerBase_( Object aOwner )
					{
						mOwner = aOwner;
					}
				
					/// <summary>
					/// Takes a single Int32, unlike the error and warning delegates, which also
					/// carry a String and a second Int32.
					/// </summary>
					public abstract void Delegate( System.Int32 P1 );
				
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteDsGraphEventHandlerCallback( _m_Dispatcher, 1u );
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
					/// <summary>
					/// Null means no dispatcher, and FreeDispatcher deletes a non-null one through
					/// DeleteDsGraphEventHandlerCallback.
					/// </summary>
					protected unsafe _CALLBACK_EventHandler_* _m_Dispatcher;
				}
			}
		}
	}
}
