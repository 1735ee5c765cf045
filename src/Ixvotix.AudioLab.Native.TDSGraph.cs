/*
 * Static wrappers over a TDSGraph instance identified by an Int32 handle. They pass a Vcl.Strings
 * handle to get the filter list, save the graph to a file, and return the filters handle along
 * with raw graph, builder, media control and media event pointers.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			public class TDSGraph
			{
				/// <summary>
				/// Only the list's VCL handle is passed, so AFiltersList must be non-null.
				/// </summary>
				static public unsafe System.Boolean GetFilterList( System.Int32 Instance, Vcl.Strings AFiltersList )
				{
					return Module1._TDSGraph_GetFilterList( Instance,  AFiltersList.Get_VCL_Handle());
				}
				static public unsafe System.Boolean SaveToFile( System.Int32 Instance, System.String AFileName)
				{
					System.Boolean _result;
					// The file name becomes a native ANSI buffer that is freed right after the
					// call returns, so the callee must not keep the pointer.
					sbyte *_FileName_ansistr = Module1.ToNativeAnsiString( AFileName );
					_result = Module1._TDSGraph_SaveToFile( Instance,  _FileName_ansistr );
					System.Runtime.InteropServices.Marshal.FreeHGlobal( new System.IntPtr( _FileName_ansistr ) );

					return _result;
				}
				static public unsafe System.Int32 GetVC_Filters( System.Int32 Instance)
				{
					return Module1._TDSGraph_GetVC_Filters( Instance);
				}
				static public unsafe void* GetVC_MediaControl( System.Int32 Instance)
				{
					return Module1._TDSGraph_GetVC_MediaControl( Instance);
				}
				static public unsafe void* GetVC_MediaEvent( System.Int32 Instance)
				{
					return Module1._TDSGraph_GetVC_MediaEvent( Instance);
				}
				static public unsafe void* GetVC_GraphBuilder( System.Int32 Instance)
				{
					return Module1._TDSGraph_GetVC_GraphBuilder( Instance);
				}
				static public unsafe void* GetVC_Graph( System.Int32 Instance)
				{
					return Module1._TDSGraph_GetVC_Graph( Instance);
				}
			}
		}
	}
}
