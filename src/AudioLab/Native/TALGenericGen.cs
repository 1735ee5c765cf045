//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//

	public class TALGenericGen
	{
		#region Constructor

		/// <summary>
		/// Forwards to the native library loader and exposes no other members.
		/// </summary>
		public static void _LoagVCLLibrary_()
		{
			Module1.TALGenericGen___LoadVCLLibrary();
		}

		#endregion
		#region Static

		#endregion
//---------- BEGIN CS FOOTER ------------//

	}

//---------- END CS FOOTER ------------//
}
