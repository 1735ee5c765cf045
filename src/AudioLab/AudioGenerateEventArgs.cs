//---------- BEGIN CS HEADER ------------//
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Vcl;
namespace Ixvotix.AudioLab
{
//---------- END CS HEADER ------------//
	public class AudioGenerateEventArgs : EventArgs
	{
		/// <summary>
		/// The buffer a generate handler works on; the constructor stores it as given, null
		/// included, and the setter can replace it.
		/// </summary>
		AudioBuffer _m_OutBuffer;
		/// <summary>
		/// Flag a handler sets to report whether it put data into OutBuffer.
		/// </summary>
		bool _m_Populated;
		/// <summary>
		/// Flag a handler sets to report that generation is over.
		/// </summary>
		bool _m_Finished;

		public AudioBuffer OutBuffer { get { return _m_OutBuffer; } set { _m_OutBuffer = value; } }

		/// <summary>
		/// U1 marshalling carries each bool across the native boundary as a single byte.
		/// </summary>
		public bool Populated { [return: MarshalAs(UnmanagedType.U1)] get { return _m_Populated; } [param: MarshalAs(UnmanagedType.U1)] set { _m_Populated = value; } }
		
		public bool Finished { [return: MarshalAs(UnmanagedType.U1)] get { return _m_Finished; } [param: MarshalAs(UnmanagedType.U1)] set { _m_Finished = value; } }
		
		public AudioGenerateEventArgs( 
			AudioBuffer _out_Buffer, 
			[MarshalAs(UnmanagedType.U1)] bool _a_Populated, 
			[MarshalAs(UnmanagedType.U1)] bool _a_Finished
		)
		{
			_m_OutBuffer = _out_Buffer;
			_m_Populated = _a_Populated;
			_m_Finished = _a_Finished;
		}
	}

//---------- BEGIN CS FOOTER ------------//
}
//---------- END CS FOOTER ------------//
