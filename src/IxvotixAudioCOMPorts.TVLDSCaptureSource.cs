/*
 * Gets and sets the enabled property of a TVLDSCaptureSource, given its Int32 handle, by
 * forwarding to the matching Module1 calls.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TVLDSCaptureSource
			{
				static public unsafe System.Boolean GetEnabledProp( System.Int32 Instance)
				{
					return Module1._TVLDSCaptureSource_GetEnabledProp( Instance);
				}
				static public unsafe void SetEnabledProp( System.Int32 Instance, System.Boolean Value )
				{
					Module1._TVLDSCaptureSource_SetEnabledProp( Instance, Value);
				}
			}
		}
	}
}
