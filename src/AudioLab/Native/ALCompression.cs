//---------- BEGIN CS HEADER ------------//
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALAudioCompressionItem
	{
		#region Constructor

		#endregion
		#region Static

		/// <summary>
		/// Returns the native one-byte result of the compression dialog.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ShowDialog( int Instance )
		{
			return Module1.TALAudioCompressionItem_ShowDialog( Instance );
		}
		
		/// <summary>
		/// Native code returns a string handle, and 0 means there is no string. Here 0 maps to "".
		/// Otherwise the text is copied into a managed string first, so the result stays valid
		/// after the handle is freed.
		/// </summary>
		public unsafe static string GetName( int Instance )
		{
			int stringHandle = Module1.TALAudioCompressionItem_GetNameStr( Instance );
			string name;
			if( stringHandle != 0 )
			{
				name = new string( Module1.VCL_GetCString( stringHandle ) );
				// Destroying the string must come after the copy; in the reverse order the copy
				// would read freed native memory.
				Module1.VCL_DestroyAnsiString( stringHandle );
			}
			else
				name = "";
			return name;
		}

		#endregion
	}

	public class TALAudioCompressionItems
	{
	}

	public class TALAudioCompression
	{
	}

	public class TDSCompressionItemParams
	{
		#region Constructor

		#endregion
		#region Static

		/// <summary>
		/// Hands native code a raw pointer and a length; the caller must keep ASize bytes readable
		/// at AValue for the duration of the call.
		/// </summary>
		public unsafe static void IntSetData( int Instance, byte *AValue, uint ASize )
		{
			Module1.TDSCompressionItemParams_IntSetData( Instance, AValue, ASize );
		}

		/// <summary>
		/// Gives the byte count to use when sizing the buffer for IntGetData.
		/// </summary>
		public static int IntGetSize( int Instance )
		{
			return Module1.TDSCompressionItemParams_IntGetSize( Instance );
		}

		/// <summary>
		/// No length is passed, so the buffer at AValue must already hold at least as many bytes as
		/// IntGetSize reports.
		/// </summary>
		public unsafe static void IntGetData( int Instance, byte *AValue )
		{
			Module1.TDSCompressionItemParams_IntGetData( Instance, AValue );
		}

		/// <summary>
		/// Asks native code to allocate a parameter block of Size bytes for the instance.
		/// </summary>
		public static void Allocate( int Instance, int Size )
		{
			Module1.TDSCompressionItemParams_Allocate( Instance, Size );
		}

		/// <summary>
		/// Clears the instance's parameter data on the native side.
		/// </summary>
		public static void Clear( int Instance )
		{
			Module1.TDSCompressionItemParams_Clear( Instance );
		}
		#endregion
	}

	public class TDSCompressionItem
	{
		#region Constructor

		#endregion
		#region Static
		
		/// <summary>
		/// Fills ADevicesList through its VCL handle and returns the native success flag; the list
		/// must not be null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetCompressorList( int Instance, Strings ADevicesList)
		{
			return Module1.TDSCompressionItem_GetCompressorList( Instance, ADevicesList.Get_VCL_Handle() );
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ShowDialog( int Instance )
		{
			return Module1.TDSCompressionItem_ShowDialog( Instance );
		}

		/// <summary>
		/// Returns the compressor's FourCC code as a raw uint.
		/// </summary>
		public static uint GetFourCCProp( int Instance )
		{
			return Module1.TDSCompressionItem_GetFourCCProp( Instance );
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetHasDialog( int Instance )
		{
			return Module1.TDSCompressionItem_GetHasDialog( Instance );
		}

		/// <summary>
		/// Uses the same handle-to-string pattern as GetName: 0 becomes "", otherwise the text is
		/// copied and then the handle is destroyed.
		/// </summary>
		public unsafe static string GetVC_DeviceName( int Instance )
		{
			int stringHandle = Module1.TDSCompressionItem_GetVC_DeviceName( Instance );
			string name;
			if( stringHandle != 0 )
			{
				name = new string( Module1.VCL_GetCString( stringHandle ) );
				Module1.VCL_DestroyAnsiString( stringHandle );
			}
			else
				name = "";
			return name;
		}
		#endregion
	}

	public class TDSCompressionItems
	{
		#region Constructor

		#endregion
		#region Static

		/// <summary>
		/// AShowAllFilters goes to native code as a one-byte bool along with the list handle.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetAvailableCompressions( int Instance, Strings ADevicesList, [MarshalAs(UnmanagedType.U1)] bool AShowAllFilters)
		{
			return Module1.TDSCompressionItems_GetAvailableCompressions( Instance, ADevicesList.Get_VCL_Handle(), AShowAllFilters );
		}
		#endregion
	}

	public class TALDSAudioCompressionItem
	{
	}

	public class TALDSAudioCompressionItems
	{
	}

	public class TALDSAudioCompression
	{
		#region Static

		/// <summary>
		/// Fills the list of compressors for the instance and returns the native success flag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetCompressorList( int Instance, Strings ADevicesList )
		{
			return Module1.TALDSAudioCompression_GetCompressorList( Instance, ADevicesList.Get_VCL_Handle() );
		}
		#endregion
//---------- BEGIN CS FOOTER ------------//
	}

//---------- END CS FOOTER ------------//
}
