//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TDSAudioCaptureDeviceItem
	{
	}

	/// <summary>
	/// Empty placeholder type.
	/// </summary>
	public class TDSAudioCaptureDeviceItems
	{
	}

	public class TDSAudioCaptureDevice
	{
	}

//---------- BEGIN CS FOOTER ------------//

}

//---------- END CS FOOTER ------------//
