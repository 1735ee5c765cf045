//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALBasicAudioOut
	{
	}

//---------- BEGIN CS FOOTER ------------//
}
//---------- END CS FOOTER ------------//
