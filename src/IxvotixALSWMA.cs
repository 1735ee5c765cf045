/*
 * Three abstract event-handler bases in the MLWMFBaseComponent namespace handle error, warning and
 * WMF status events, and they share one shape. A derived class implements Delegate, while the base
 * keeps the owner and a dispatcher pointer. ClearReff or Dispose(true) releases that dispatcher
 * through the Module1 delete call for its kind. ClearReff zeros the named event property on a
 * nonzero handle before freeing. The status base matches the one in the MLASFPlayer namespace,
 * except that it calls DeleteMlWmfStatusCallback.
 */
using System;
using Vcl.Native;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			namespace MLWMFBaseComponent
			{
				public abstract class _ErrorEventBase_ : IDisposable
				{
					public _ErrorEventBase_( Object aOwner )
					{
						mOwner = aOwner;
					}
				
					/// <summary>
					/// P4 is passed by reference, so whatever the handler assigns to it is visible
					/// to the code that invokes Delegate.
					/// </summary>
					public abstract void Delegate( System.Int32 P1, System.String P2, System.Int32 P3, ref System.Boolean P4 );
				
					/// <summary>
					/// Deletes the error callback and nulls the pointer, which turns later calls
					/// into no-ops.
					/// </summary>
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteMlWmfErrorCallback( _m_Dispatcher, 1u );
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
				
					/// <summary>
					/// With disposing false it returns at once, so only an explicit Dispose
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
						// Stops the runtime from running a finalizer for this object after an
						// explicit dispose.
						System.GC.SuppressFinalize( this );
					}
				
				#endregion
				
					protected Object mOwner;
					/// <summary>
					/// Stays null unless a derived class assigns it, since this class only reads
					/// and clears it.
					/// </summary>
					protected unsafe _CALLBACK_ErrorEvent_* _m_Dispatcher;
				}
			}
			namespace MLWMFBaseComponent
			{
					public abstract class _WarningEventBase_ : IDisposable
					{
						public _WarningEventBase_( Object aOwner )
						{
							mOwner = aOwner;
						}
				
						/// <summary>
						/// Same as the error Delegate but without the ref Boolean, so a warning
						/// handler passes nothing back to its caller.
						/// </summary>
						public abstract void Delegate( System.Int32 P1, System.String P2, System.Int32 P3 );
				
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteMlWmfWarningCallback( _m_Dispatcher, 1u );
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
						protected unsafe _CALLBACK_WarningEvent_* _m_Dispatcher;
				}
			}
			namespace MLWMFBaseComponent
			{
						public abstract class _WMFStatusEventBase_ : IDisposable
						{
							public _WMFStatusEventBase_( Object aOwner )
							{
								mOwner = aOwner;
							}
				
							/// <summary>
							/// P2 carries one of the WMFStatus values declared in the AudioLab
							/// namespace.
							/// </summary>
							public abstract void Delegate( System.Int32 P1, WMFStatus P2 );
				
					unsafe void FreeDispatcher()
					{
						if( _m_Dispatcher != null )
						{
							Module1.DeleteMlWmfStatusCallback( _m_Dispatcher, 1u );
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
							protected unsafe _CALLBACK_WMFStatusEvent_* _m_Dispatcher;
				}
			}
		}
	}
}
