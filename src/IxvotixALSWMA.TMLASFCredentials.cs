/*
 * Declares the TMLASFCredentials class, which has no members here.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TMLASFCredentials
			{
			}
		}
	}
}
