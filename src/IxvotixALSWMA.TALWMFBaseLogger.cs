/*
 * Opens a TALWMFBaseLogger instance, given its Int32 handle, returning Module1's Boolean result,
 * and closes it without one.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TALWMFBaseLogger
			{
				static public unsafe System.Boolean Open( System.Int32 Instance)
				{
					return Module1._TALWMFBaseLogger_Open( Instance);
				}
				static public unsafe void Close( System.Int32 Instance)
				{
					Module1._TALWMFBaseLogger_Close( Instance);
				}
			}

		}
	}
}
