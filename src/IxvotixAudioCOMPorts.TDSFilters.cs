/*
 * Reads a TDSFilters collection by handle through Module1: a filter handle at an unsigned Index,
 * and the unsigned count.
 */
using System;

namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TDSFilters
			{
				static public unsafe System.Int32 GetFilter( System.Int32 Instance, System.UInt32 Index)
				{
					return Module1._TDSFilters_GetFilter( Instance,  Index);
				}
				static public unsafe System.UInt32 GetCount( System.Int32 Instance)
				{
					return Module1._TDSFilters_GetCount( Instance);
				}
			}
		}
	}
}
