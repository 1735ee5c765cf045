//---------- BEGIN CS HEADER ------------//
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TALBasicGenericFilter
	{
		#region Constructor

		#endregion
		#region Static

		/// <summary>
		/// Passes the stream format in one call: bits per sample, channel count and rate as a
		/// double, for example 16, 2, 44100.0.
		/// </summary>
		public static void SendStartCommand( int Instance, int ABitsPerSample, int AChannelsCount, double ARate )
		{
			Module1.TALBasicGenericFilter_SendStartCommand( Instance, ABitsPerSample, AChannelsCount, ARate );
		}

		/// <summary>
		/// Forwards a resume command to the filter's native queue.
		/// </summary>
		public static void SendResumeCommand( int Instance )
		{
			Module1.TALBasicGenericFilter_SendResumeCommand( Instance );
		}

		/// <summary>
		/// Forwards a stop command.
		/// </summary>
		public static void SendStopCommand( int Instance )
		{
			Module1.TALBasicGenericFilter_SendStopCommand( Instance );
		}

		/// <summary>
		/// Sends a separate end-stop command, distinct from SendStopCommand.
		/// </summary>
		public static void SendEndStopCommand( int Instance )
		{
			Module1.TALBasicGenericFilter_SendEndStopCommand( Instance );
		}

		/// <summary>
		/// Empties the filter's pending command queue on the native side.
		/// </summary>
		public static void ClearQueue( int Instance )
		{
			Module1.TALBasicGenericFilter_ClearQueue( Instance );
		}
		#endregion

//---------- BEGIN CS FOOTER ------------//

	}

//---------- END CS FOOTER ------------//
}
