/*
 * Static wrappers over a TDSSwitches instance given by an Int32 handle. They show its dialog, get
 * and set LinkRelated, and read items by index along with a count.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TDSSwitches
			{
				static public unsafe System.Boolean ShowDialog( System.Int32 Instance)
				{
					return Module1._TDSSwitches_ShowDialog( Instance);
				}
				static public unsafe System.Boolean GetLinkRelated( System.Int32 Instance)
				{
					return Module1._TDSSwitches_GetLinkRelated( Instance);
				}
				static public unsafe void SetLinkRelated( System.Int32 Instance, System.Boolean AValue )
				{
					Module1._TDSSwitches_SetLinkRelated( Instance, AValue);
				}
				/// <summary>
				/// Returns the item as an Int32 handle for further wrapper calls, and Index is
				/// passed through as given.
				/// </summary>
				static public unsafe System.Int32 GetItem( System.Int32 Instance, System.Int32 Index)
				{
					return Module1._TDSSwitches_GetItem( Instance,  Index);
				}
				static public unsafe System.Int32 GetCount( System.Int32 Instance)
				{
					return Module1._TDSSwitches_GetCount( Instance);
				}
			}

		}
	}
}
