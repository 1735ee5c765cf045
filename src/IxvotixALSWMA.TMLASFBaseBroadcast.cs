/*
 * Forwards Open, Close and Disconnect for a TMLASFBaseBroadcast handle to Module1. Only Open
 * returns a result, a Boolean passed back unchanged.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TMLASFBaseBroadcast
			{
				static public unsafe System.Boolean Open( System.Int32 Instance)
				{
					return Module1._TMLASFBaseBroadcast_Open( Instance);
				}
				static public unsafe void Close( System.Int32 Instance)
				{
					Module1._TMLASFBaseBroadcast_Close( Instance);
				}
				static public unsafe void Disconnect( System.Int32 Instance)
				{
					Module1._TMLASFBaseBroadcast_Disconnect( Instance);
				}
			}

		}
	}
}
