/*
 * Reads the host URL of a TMLASFLocalBroadcast instance: the string handle from Module1 is copied
 * into a managed String and then destroyed, and a zero handle returns an empty string.
 */
using System;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TMLASFLocalBroadcast
			{
				static public unsafe System.String GetHostURL( System.Int32 Instance)
				{
					System.Int32 stringHandle = Module1._TMLASFLocalBroadcast_GetHostURL( Instance);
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
