using System;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			/// <summary>
			/// String attribute value. A zero handle gives an empty string.
			/// </summary>
			public class TMLASFStringAttribute
			{
				static public unsafe System.String GetVC_Value( System.Int32 Instance)
				{
					System.Int32 __is_ref_result;
					System.String _result;
					System.String _StrValueResult = null;;
					__is_ref_result = Module1._TMLASFStringAttribute_GetVC_Value( Instance);
					if( __is_ref_result != 0 )
					{
						// Copies the text before the native string is destroyed.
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
