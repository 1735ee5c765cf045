using System;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			/// <summary>
			/// The host URL comes back as a native string. It is copied, then destroyed.
			/// </summary>
			public class TMLASFLocalBroadcast
			{
				static public unsafe System.String GetHostURL( System.Int32 Instance)
				{
					System.Int32 __is_ref_result;
					System.String _result;
					System.String _StrValueResult = null;;
					__is_ref_result = Module1._TMLASFLocalBroadcast_GetHostURL( Instance);
					if( __is_ref_result != 0 )
					{
						// Copies first. A zero handle returns an empty string.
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
