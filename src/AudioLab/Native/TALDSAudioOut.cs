//---------- BEGIN CS HEADER ------------//
using System.Runtime.InteropServices;
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALDSAudioOut
	{
		#region Constructor

		/// <summary>
		/// Calls the loader named for TALAudioToReal, not one named for this class, and returns its
		/// int result.
		/// </summary>
		public static int _LoagVCLLibrary_()
		{
			return Module1.TALAudioToReal___LoadVCLLibrary();
		}

		#endregion
		#region Static

		/// <summary>
		/// Forwards a disable request to the native output.
		/// </summary>
		public static void Disable( int Instance )
		{
			Module1.TALDSAudioOut_Disable( Instance );
		}

		public static void Enable( int Instance )
		{
			Module1.TALDSAudioOut_Enable( Instance );
		}

		/// <summary>
		/// Opens the native output; Close, Flush and SetOpened are separate native entries.
		/// </summary>
		public static void Open( int Instance )
		{
			Module1.TALDSAudioOut_Open( Instance );
		}

		public static void Close( int Instance )
		{
			Module1.TALDSAudioOut_Close( Instance );
		}

		public static void Flush( int Instance )
		{
			Module1.TALDSAudioOut_Flush( Instance );
		}

		/// <summary>
		/// Sets the opened state directly, with the bool marshalled as one byte.
		/// </summary>
		public static void SetOpened( int Instance, [MarshalAs(UnmanagedType.U1)] bool AValue )
		{
			Module1.TALDSAudioOut_SetOpened( Instance, AValue );
		}

		/// <summary>
		/// Balance and volume travel as plain ints, with no clamping on the managed side.
		/// </summary>
		public static int GetBalance( int Instance )
		{
			return Module1.TALDSAudioOut_GetBalance( Instance );
		}

		public static void SetBalance( int Instance, int AValue )
		{
			Module1.TALDSAudioOut_SetBalance( Instance, AValue );
		}

		public static int GetVolume( int Instance )
		{
			return Module1.TALDSAudioOut_GetVolume( Instance );
		}

		public static void SetVolume( int Instance, int AValue )
		{
			Module1.TALDSAudioOut_SetVolume( Instance, AValue );
		}

		/// <summary>
		/// Audio targets are set as a raw int and read back through GetVC_AudioTargets.
		/// </summary>
		public static void SetAudioTargets( int Instance, int AValue )
		{
			Module1.TALDSAudioOut_SetAudioTargets( Instance, AValue );
		}

		#endregion
	#region VC Interface

		/// <summary>
		/// Reads the opened state through the VC interface entry rather than a Get accessor.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetVC_Opened( int Instance )
		{
			return Module1.TALDSAudioOut_GetVC_Opened( Instance );
		}
	
		public static int GetVC_AudioTargets( int Instance )
		{
			return Module1.TALDSAudioOut_GetVC_AudioTargets( Instance );
		}
	#endregion

//---------- BEGIN CS FOOTER ------------//
	}

//---------- END CS FOOTER ------------//
}
