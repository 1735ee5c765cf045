//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALAudioOut
	{
		#region Constructor

		/// <summary>
		/// Loads the library through the AudioToReal entry point and returns that loader's result.
		/// </summary>
		public static int _LoagVCLLibrary_()
		{
			return Module1.TALAudioToReal___LoadVCLLibrary();
		}

		#endregion
		#region Static

		public static void Flush( int Instance )
		{
			Module1.TALAudioOut_Flush( Instance );
		}
		#endregion

//---------- BEGIN CS FOOTER ------------//

	}

//---------- END CS FOOTER ------------//
}
