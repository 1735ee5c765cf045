/*
 * Wraps a TDSGraphFilter handle: one call shows its dialog and returns a Boolean, the other
 * returns the base filter as an untyped pointer.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TDSGraphFilter
			{
				static public unsafe System.Boolean ShowDialog( System.Int32 Instance)
				{
					return Module1._TDSGraphFilter_ShowDialog( Instance);
				}
				static public unsafe void* GetVC_BaseFilter( System.Int32 Instance)
				{
					return Module1._TDSGraphFilter_GetVC_BaseFilter( Instance);
				}
			}

		}
	}
}
