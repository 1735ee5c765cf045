//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TDSAudioOutputDeviceItem
	{
	}

	/// <summary>
	/// Empty placeholder type.
	/// </summary>
	public class TDSAudioOutputDeviceItems
	{
	}

	public class TDSAudioOutputDevice
	{
	}

//---------- BEGIN CS FOOTER ------------//

}

//---------- END CS FOOTER ------------//
