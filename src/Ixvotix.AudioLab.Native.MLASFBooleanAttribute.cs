/*
 * Reads the Boolean value of a TMLASFBooleanAttribute instance, given its Int32 handle, through
 * Module1.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TMLASFBooleanAttribute
			{
				static public unsafe System.Boolean GetVC_Value( System.Int32 Instance)
				{
					return Module1._TMLASFBooleanAttribute_GetVC_Value( Instance);
				}
			}

		}
	}
}
