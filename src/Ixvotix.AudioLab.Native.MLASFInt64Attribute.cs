/*
 * Reads the Int64 value of a TMLASFInt64Attribute instance, given its Int32 handle, via Module1.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TMLASFInt64Attribute
			{
				static public unsafe System.Int64 GetVC_Value( System.Int32 Instance)
				{
					return Module1._TMLASFInt64Attribute_GetVC_Value( Instance);
				}
			}

		}
	}
}
