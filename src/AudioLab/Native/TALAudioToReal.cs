//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALAudioToReal
	{
		#region Constructor

		/// <summary>
		/// Loads the native library and returns the loader's result code.
		/// </summary>
		public static int _LoagVCLLibrary_()
		{
			return Module1.TALAudioToReal___LoadVCLLibrary();
		}

		#endregion
		#region Static

		#endregion
//---------- BEGIN CS FOOTER ------------//

	}

//---------- END CS FOOTER ------------//
}
