namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			/// <summary>
			/// Static bridge to the native graph filter, keyed by the native handle.
			/// </summary>
			public class TDSGraphFilter
			{
				static public unsafe System.Boolean ShowDialog( System.Int32 Instance)
				{
					System.Boolean _result;
					_result = Module1._TDSGraphFilter_ShowDialog( Instance);
					return _result;
				}
				/// <summary>
				/// Returns a raw native pointer. The caller neither owns it nor may release it
				/// through this wrapper.
				/// </summary>
				static public unsafe void* GetVC_BaseFilter( System.Int32 Instance)
				{
					void* _result;
					_result = Module1._TDSGraphFilter_GetVC_BaseFilter( Instance);
					return _result;
				}
			}

		}
	}
}
