//---------- BEGIN CS HEADER ------------//
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TDSDevice
	{
		#region Constructor

		#endregion
		#region Static

		/// <summary>
		/// Returns whether the native device selection is the default one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsSelectedDefault( int Instance )
		{
			return Module1.TDSDevice_IsSelectedDefault( Instance );
		}

		/// <summary>
		/// Returns whether no device is selected.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsSelectedNone( int Instance )
		{
			return Module1.TDSDevice_IsSelectedNone( Instance );
		}

		/// <summary>
		/// ADriverInfo is narrowed to a byte for the native call; the list is filled through its
		/// VCL handle.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetDeviceList( int Instance, Strings ADevicesList, DSDriverInfo ADriverInfo )
		{
			return Module1.TDSDevice_GetDeviceList( Instance, ADevicesList.Get_VCL_Handle(), (byte)ADriverInfo );
		}

		/// <summary>
		/// Overload without driver info, for callers that only need the device names.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetDeviceList( int Instance, Strings ADevicesList )
		{
			return Module1.TDSDevice_GetDeviceList( Instance, ADevicesList.Get_VCL_Handle() );
		}

		/// <summary>
		/// Returns whether the device selection dialog ended with a choice, as a one-byte bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ShowDeviceSelctDialog( int Instance )
		{
			return Module1.TDSDevice_ShowDeviceSelctDialog( Instance );
		}

		/// <summary>
		/// Native string handle 0 gives ""; otherwise the text is copied and the handle destroyed,
		/// in that order.
		/// </summary>
		public unsafe static string GetVC_OpenedDriverName( int Instance )
		{
			int stringHandle = Module1.TDSDevice_GetVC_OpenedDriverName( Instance );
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

		/// <summary>
		/// Same handle-to-string pattern, for the name of the opened device.
		/// </summary>
		public unsafe static string GetVC_OpenedDeviceName( int Instance )
		{
			int stringHandle = Module1.TDSDevice_GetVC_OpenedDeviceName( Instance );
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

		/// <summary>
		/// Same pattern, for the driver name of the current selection.
		/// </summary>
		public unsafe static string GetVC_DriverName( int Instance )
		{
			int stringHandle = Module1.TDSDevice_GetVC_DriverName( Instance );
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

	public class TDSDeviceItem
	{
		#region Constructor

		#endregion
		#region Static

		/// <summary>
		/// Same pattern, for a single device item's driver name.
		/// </summary>
		public unsafe static string GetVC_DriverName( int Instance )
		{
			int stringHandle = Module1.TDSDeviceItem_GetVC_DriverName( Instance );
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

//---------- BEGIN CS FOOTER ------------//

}

//---------- END CS FOOTER ------------//
