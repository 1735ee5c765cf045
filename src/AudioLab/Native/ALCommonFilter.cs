//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALCommonFilter
	{
	}

	/// <summary>
	/// Holds no members of its own.
	/// </summary>
	public class TALMasterPumping
	{
	}

	public class TALDefaultEnabledMasterPumping
	{
	}

	/// <summary>
	/// Generator control: each call passes the instance handle to the native pump, start or stop
	/// entry.
	/// </summary>
	public class TALCommonGen
	{
		#region Constructor
		#endregion
		#region Static

		/// <summary>
		/// Forwards one pump request for the instance to native code.
		/// </summary>
		public static void Pump( int Instance )
		{
			Module1.TALCommonGen_Pump( Instance );
		}

		public static void Start( int Instance )
		{
			Module1.TALCommonGen_Start( Instance );
		}

		public static void Stop( int Instance )
		{
			Module1.TALCommonGen_Stop( Instance );
		}

		#endregion
	}

	public class TALCommonSplitter
	{
		#region Static

		/// <summary>
		/// Channel count is a signed int here, whereas TALAudioFormatBasic uses uint.
		/// </summary>
		public static int GetCountChannels( int Instance )
		{
			return Module1.TALCommonSplitter_GetCountChannels( Instance );
		}

		/// <summary>
		/// Writes the channel count through a separate native entry named with the Prop suffix.
		/// </summary>
		public static void SetCountChannelsProp( int Instance, int AValue )
		{
			Module1.TALCommonSplitter_SetCountChannelsProp( Instance, AValue );
		}
		#endregion

	}
//---------- BEGIN CS FOOTER ------------//

}

//---------- END CS FOOTER ------------//
