/*
 * Forwards a TDSFilterItem handle to Module1 to show its dialog, returning the Boolean result.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TDSFilterItem
			{
				static public unsafe System.Boolean ShowDialog( System.Int32 Instance)
				{
					return Module1._TDSFilterItem_ShowDialog( Instance);
				}
			}

		}
	}
}
