/*
 * Reads a TDSPin instance, given as an Int32 handle, through Module1. It returns the pin's type
 * count, whether the pin is connected, and three strings: its ID, name and path name.
 */
using System;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TDSPin
			{
				static public unsafe System.Int32 GetTypeCount( System.Int32 Instance)
				{
					return Module1._TDSPin_GetTypeCount( Instance);
				}
				static public unsafe System.Boolean GetIsConnected( System.Int32 Instance)
				{
					return Module1._TDSPin_GetIsConnected( Instance);
				}
				/// <summary>
				/// Each string getter copies the text from the returned handle into a managed
				/// String before destroying the handle, and turns a zero handle into an empty
				/// string.
				/// </summary>
				static public unsafe System.String GetID( System.Int32 Instance)
				{
					System.Int32 stringHandle = Module1._TDSPin_GetID( Instance);
					System.String _result;
					if( stringHandle != 0 )
					{
						_result = new String( Module1.VCL_GetCString( stringHandle ) );
						Module1.VCL_DestroyAnsiString( stringHandle );
					 }
					else
					{
					   _result = "";
					}
					return _result;
				}
				static public unsafe System.String GetName( System.Int32 Instance)
				{
					System.Int32 stringHandle = Module1._TDSPin_GetName( Instance);
					System.String _result;
					if( stringHandle != 0 )
					{
						_result = new String( Module1.VCL_GetCString( stringHandle ) );
						Module1.VCL_DestroyAnsiString( stringHandle );
					 }
					else
					{
					   _result = "";
					}
					return _result;
				}
				/// <summary>
				/// Uses the same handle-to-string steps as GetID and GetName, and a change to one
				/// copy does not reach the others.
				/// </summary>
				static public unsafe System.String GetPathName( System.Int32 Instance)
				{
					System.Int32 stringHandle = Module1._TDSPin_GetPathName( Instance);
					System.String _result;
					if( stringHandle != 0 )
					{
						_result = new String( Module1.VCL_GetCString( stringHandle ) );
						Module1.VCL_DestroyAnsiString( stringHandle );
					 }
					else
					{
					   _result = "";
					}
					return _result;
				}
			}

		}
	}
}
