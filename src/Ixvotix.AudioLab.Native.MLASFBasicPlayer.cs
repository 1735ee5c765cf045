/*
 * Static pass-through wrappers for a TMLASFBasicPlayer instance identified by an Int32 handle.
 * Each method forwards the handle to the matching Module1 entry point and returns nothing, so none
 * of them report success to the caller.
 */
namespace Ixvotix
{
	namespace AudioLab
	{
		namespace Native
		{
			/// <summary>
			/// Holds no state; the Int32 passed to each method is its only link to the player
			/// instance.
			/// </summary>
			public class TMLASFBasicPlayer
			{
				static public unsafe void Open( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_Open( Instance);
				}
				static public unsafe void Close( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_Close( Instance);
				}
				static public unsafe void Pause( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_Pause( Instance);
				}
				static public unsafe void Resume( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_Resume( Instance);
				}
				static public unsafe void Start( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_Start( Instance);
				}
				static public unsafe void Stop( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_Stop( Instance);
				}
				static public unsafe void Pump( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_Pump( Instance);
				}
				static public unsafe void StopBuffering( System.Int32 Instance)
				{
					Module1._TMLASFBasicPlayer_StopBuffering( Instance);
				}
			}

		}
	}
}
