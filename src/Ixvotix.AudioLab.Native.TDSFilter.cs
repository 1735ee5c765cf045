 /*
  * Static wrappers that read a TDSFilter instance, given as an Int32 handle, through Module1. They
  * return its name, its pins by index, the counts of all, input and output pins, and a raw pointer
  * to the base filter.
  */
 using System;

 namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TDSFilter
			{
				/// <summary>
				/// Copies the name out of the returned handle before destroying it. A zero handle
				/// gives an empty string, so callers cannot tell it apart from an empty name.
				/// </summary>
				static public unsafe System.String GetName( System.Int32 Instance)
				{
					System.Int32 stringHandle = Module1._TDSFilter_GetName( Instance);
					System.String _result;
					if( stringHandle != 0 )
					{
						_result = new String( Module1.VCL_GetCString( stringHandle ) );
						Module1.VCL_DestroyAnsiString( stringHandle );
					 }
					else
					{
					   _result = "";
					}
					return _result;
				}
				static public unsafe System.Int32 GetOutputPin( System.Int32 Instance, System.Int32 Index)
				{
					return Module1._TDSFilter_GetOutputPin( Instance,  Index);
				}
				static public unsafe System.Int32 GetOutputPinCount( System.Int32 Instance)
				{
					return Module1._TDSFilter_GetOutputPinCount( Instance);
				}
				static public unsafe System.Int32 GetInputPin( System.Int32 Instance, System.Int32 Index)
				{
					return Module1._TDSFilter_GetInputPin( Instance,  Index);
				}
				static public unsafe System.Int32 GetInputPinCount( System.Int32 Instance)
				{
					return Module1._TDSFilter_GetInputPinCount( Instance);
				}
				static public unsafe System.Int32 GetPin( System.Int32 Instance, System.Int32 Index)
				{
					return Module1._TDSFilter_GetPin( Instance,  Index);
				}
				static public unsafe System.Int32 GetPinCount( System.Int32 Instance)
				{
					return Module1._TDSFilter_GetPinCount( Instance);
				}
				/// <summary>
				/// Returns the untyped pointer as it comes, and this class does not track its
				/// lifetime.
				/// </summary>
				static public unsafe void* GetVC_BaseFilter( System.Int32 Instance)
				{
					return Module1._TDSFilter_GetVC_BaseFilter( Instance);
				}
			}
		}
	}
}
