//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALAudioFormatBasic
	{
		#region Static

		/// <summary>
		/// Returns a Speakers bound to this instance, not a copied mask: it carries the handle and
		/// the native get and set functions cast to nint, with initial value 0.
		/// </summary>
		public unsafe static Speakers GetChannelMask( int Instance )
		{
			return new Speakers( Instance, (nint)(delegate*<int, int>)&Module1.TALAudioFormatBasic_GetChannelMask, (nint)(delegate*<int, int, void>)&Module1.TALAudioFormatBasic_SetChannelMask, 0 );
		}

		/// <summary>
		/// The mask reaches native code as the int that AValue.AsInt() returns.
		/// </summary>
		public static void SetChannelMask( int Instance, Speakers AValue )
		{
			Module1.TALAudioFormatBasic_SetChannelMask( Instance, AValue.AsInt() );
		}

		/// <summary>
		/// Sample rate, bit depth and channel count pass as uint straight to native accessors, with
		/// no range check on this side.
		/// </summary>
		public static uint GetSampleRate( int Instance )
		{
			return Module1.TALAudioFormatBasic_GetSampleRate( Instance );
		}

		public static void SetSampleRate( int Instance, uint AValue )
		{
			Module1.TALAudioFormatBasic_SetSampleRate( Instance, AValue );
		}

		public static uint GetBits( int Instance )
		{
			return Module1.TALAudioFormatBasic_GetBits( Instance );
		}

		public static void SetBits( int Instance, uint AValue )
		{
			Module1.TALAudioFormatBasic_SetBits( Instance, AValue );
		}

		public static uint GetCountChannels( int Instance )
		{
			return Module1.TALAudioFormatBasic_GetCountChannels( Instance );
		}

		public static void SetCountChannels( int Instance, uint AValue )
		{
			Module1.TALAudioFormatBasic_SetCountChannels( Instance, AValue );
		}

		#endregion
//---------- BEGIN CS FOOTER ------------//
	}

	public class TALOptionalBasicAudioFormat
	{
	}

	public class TALAudioFormat
	{
	}

	public class TALOptionalAudioFormat
	{
	}
//---------- END CS FOOTER ------------//
}
