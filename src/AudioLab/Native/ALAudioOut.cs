//---------- BEGIN CS HEADER ------------//
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALAudioOutDeviceItem
	{
	}

	/// <summary>
	/// Holds no members of its own.
	/// </summary>
	public class TALAudioOutDeviceItems
	{
	}

	public class TALAudioOutDevice
	{
		#region Static

		/// <summary>
		/// Values is filled through its VCL handle, so it must be a live Strings object; the method
		/// calls Get_VCL_Handle on it.
		/// </summary>
		public static void GetDeviceList( int Instance, Strings Values )
		{
			Module1.TALAudioOutDevice_GetDeviceList( Instance, Values.Get_VCL_Handle() );
		}

		/// <summary>
		/// Forwards the device id from native code unchanged.
		/// </summary>
		public static uint GetDeviceID( int Instance )
		{
			return Module1.TALAudioOutDevice_GetDeviceID( Instance );
		}

		/// <summary>
		/// Returns the native one-byte bool from the device selection dialog.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ShowDeviceSelctDialog( int Instance )
		{
			return Module1.TALAudioOutDevice_ShowDeviceSelctDialog( Instance );
		}
		#endregion
	}

//---------- BEGIN CS FOOTER ------------//
}
//---------- END CS FOOTER ------------//
