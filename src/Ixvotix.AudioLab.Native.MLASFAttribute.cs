/*
 * Reads the name of a TMLASFAttribute instance through Module1: the returned string handle is
 * copied into a managed String and then destroyed, and a zero handle gives an empty string.
 */
using System;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TMLASFAttribute
			{
				static public unsafe System.String GetVC_Name( System.Int32 Instance)
				{
					System.Int32 stringHandle = Module1._TMLASFAttribute_GetVC_Name( Instance);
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
