/*
 * Wraps a TMLWMFBaseSink handle: Open returns a Boolean, Close returns nothing, and the Opened
 * property can be read and set.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TMLWMFBaseSink
			{
				static public unsafe System.Boolean Open( System.Int32 Instance)
				{
					return Module1._TMLWMFBaseSink_Open( Instance);
				}
				static public unsafe void Close( System.Int32 Instance)
				{
					Module1._TMLWMFBaseSink_Close( Instance);
				}
				static public unsafe System.Boolean GetOpened( System.Int32 Instance)
				{
					return Module1._TMLWMFBaseSink_GetOpened( Instance);
				}
				/// <summary>
				/// Setting Opened goes through its own Module1 entry point, separate from Open and
				/// Close.
				/// </summary>
				static public unsafe void SetOpened( System.Int32 Instance, System.Boolean AValue )
				{
					Module1._TMLWMFBaseSink_SetOpened( Instance, AValue);
				}
			}

		}
	}
}
