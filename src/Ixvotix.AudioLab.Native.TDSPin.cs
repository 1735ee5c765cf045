using System;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			/// <summary>
			/// Pin accessors. String getters copy the native string and then destroy it.
			/// </summary>
			public class TDSPin
			{
				static public unsafe System.Int32 GetTypeCount( System.Int32 Instance)
				{
					System.Int32 _result;
					_result = Module1._TDSPin_GetTypeCount( Instance);
					return _result;
				}
				static public unsafe System.Boolean GetIsConnected( System.Int32 Instance)
				{
					System.Boolean _result;
					_result = Module1._TDSPin_GetIsConnected( Instance);
					return _result;
				}
				/// <summary>
				/// A zero native string handle yields an empty string rather than null.
				/// </summary>
				static public unsafe System.String GetID( System.Int32 Instance)
				{
					System.Int32 __is_ref_result;
					System.String _result;
					System.String _StrValueResult = null;;
					__is_ref_result = Module1._TDSPin_GetID( Instance);
					if( __is_ref_result != 0 )
					{
						// Copies the text before destroying the native string, because the pointer
						// is invalid after destruction.
						_StrValueResult = new String( Module1.VCL_GetCString( __is_ref_result ) );
						Module1.VCL_DestroyAnsiString( __is_ref_result );
						_result = _StrValueResult;
					 }
					else
					{
					   _result = "";
					}
					return _result;
				}
				/// <summary>
				/// Same copy-then-destroy pattern. A zero handle gives an empty string.
				/// </summary>
				static public unsafe System.String GetName( System.Int32 Instance)
				{
					System.Int32 __is_ref_result;
					System.String _result;
					System.String _StrValueResult = null;;
					__is_ref_result = Module1._TDSPin_GetName( Instance);
					if( __is_ref_result != 0 )
					{
						_StrValueResult = new String( Module1.VCL_GetCString( __is_ref_result ) );
						Module1.VCL_DestroyAnsiString( __is_ref_result );
						_result = _StrValueResult;
					 }
					else
					{
					   _result = "";
					}
					return _result;
				}
				/// <summary>
				/// Same copy-then-destroy pattern. A zero handle gives an empty string.
				/// </summary>
				static public unsafe System.String GetPathName( System.Int32 Instance)
				{
					System.Int32 __is_ref_result;
					System.String _result;
					System.String _StrValueResult = null;;
					__is_ref_result = Module1._TDSPin_GetPathName( Instance);
					if( __is_ref_result != 0 )
					{
						_StrValueResult = new String( Module1.VCL_GetCString( __is_ref_result ) );
						Module1.VCL_DestroyAnsiString( __is_ref_result );
						_result = _StrValueResult;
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
