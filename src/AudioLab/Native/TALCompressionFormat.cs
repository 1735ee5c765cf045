//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALCompressionFormat
	{
		#region Constructor

		#endregion
		#region Static

		public static int GetFromatSize( int Instance )
		{
			return Module1.TALCompressionFormat_GetFromatSize( Instance );
		}

		/// <summary>
		/// The native side reads ASize bytes from AData, so the pointer must cover at least that
		/// many.
		/// </summary>
		public unsafe static void SetCompressionData( int Instance, void *AData, int ASize )
		{
			Module1.TALCompressionFormat_SetCompressionData( Instance, AData, ASize );
		}
		#endregion
//---------- BEGIN CS FOOTER ------------//

	}

//---------- END CS FOOTER ------------//
}
