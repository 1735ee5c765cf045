 using System;

 namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			/// <summary>
			/// Filter accessors. Pins and counts come back as native handles and integers.
			/// </summary>
			public class TDSFilter
			{
				/// <summary>
				/// A zero handle returns an empty string. Otherwise the native string is copied,
				/// then freed.
				/// </summary>
				static public unsafe System.String GetName( System.Int32 Instance)
				{
					System.Int32 __is_ref_result;
					System.String _result;
					System.String _StrValueResult = null;;
					__is_ref_result = Module1._TDSFilter_GetName( Instance);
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
				/// Index is passed through unchecked. Keep it below GetOutputPinCount.
				/// </summary>
				static public unsafe System.Int32 GetOutputPin( System.Int32 Instance, System.Int32 Index)
				{
					System.Int32 _result;
					_result = Module1._TDSFilter_GetOutputPin( Instance,  Index);
					return _result;
				}
				static public unsafe System.Int32 GetOutputPinCount( System.Int32 Instance)
				{
					System.Int32 _result;
					_result = Module1._TDSFilter_GetOutputPinCount( Instance);
					return _result;
				}
				/// <summary>
				/// Index is passed through unchecked. Keep it below GetInputPinCount.
				/// </summary>
				static public unsafe System.Int32 GetInputPin( System.Int32 Instance, System.Int32 Index)
				{
					System.Int32 _result;
					_result = Module1._TDSFilter_GetInputPin( Instance,  Index);
					return _result;
				}
				static public unsafe System.Int32 GetInputPinCount( System.Int32 Instance)
				{
					System.Int32 _result;
					_result = Module1._TDSFilter_GetInputPinCount( Instance);
					return _result;
				}
				/// <summary>
				/// Index is passed through unchecked. Keep it below GetPinCount.
				/// </summary>
				static public unsafe System.Int32 GetPin( System.Int32 Instance, System.Int32 Index)
				{
					System.Int32 _result;
					_result = Module1._TDSFilter_GetPin( Instance,  Index);
					return _result;
				}
				static public unsafe System.Int32 GetPinCount( System.Int32 Instance)
				{
					System.Int32 _result;
					_result = Module1._TDSFilter_GetPinCount( Instance);
					return _result;
				}
				static public unsafe void* GetVC_BaseFilter( System.Int32 Instance)
				{
					void* _result;
					_result = Module1._TDSFilter_GetVC_BaseFilter( Instance);
					return _result;
				}
			}
		}
	}
}
