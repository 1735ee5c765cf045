//---------- BEGIN CS HEADER ------------//
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.ComponentModel;
using Vcl;
namespace Ixvotix.AudioLab
{
//---------- END CS HEADER ------------//	

	[TypeConverterAttribute(typeof( _DSCaptureDialogs_VclConverter_ ) )]
	public partial struct DSCaptureDialogs
	{
		#region Fields
		/// <summary>
		/// Stays 0 when the value comes from the one-int constructor, so such a value is bound to
		/// no native object.
		/// </summary>
		private int m_Handle;
		private string m_Name;
		private int m_Value;
		/// <summary>
		/// Native getter and setter as raw function pointers; both are 0 unless the four-argument
		/// constructor supplies them.
		/// </summary>
		private nint m_Getter;
		private nint m_Setter;
		#endregion

		#region Constructor Destructor
		/// <summary>
		/// Builds a detached value that holds only the flag bits; the designer converter rebuilds
		/// values through this constructor.
		/// </summary>
		public DSCaptureDialogs( int value )
		{
			m_Handle = 0;
			m_Name = "";
			m_Value = value;
			m_Getter = 0;
			m_Setter = 0;
		}

		public DSCaptureDialogs( int handle, nint getter, nint setter, int value )
		{
			m_Handle = handle;
			m_Name = "";
			m_Value = value;
			m_Getter = getter;
			m_Setter = setter;
		}

		public DSCaptureDialogs( int handle, string name, int value )
		{
			m_Handle = handle;
			m_Name = name;
			m_Value = value;
			m_Getter = 0;
			m_Setter = 0;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Each getter calls AsInt before it reads m_Value. This flag is bit value 1; for example,
		/// m_Value 5 gives AudioCapture true, TVAudio false and AudioCapturePin true.
		/// </summary>
		public bool AudioCapture
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { AsInt(); return ( m_Value & 1 ) != 0; }
			// Setting true ORs the bit in and setting false masks it out with ~1, so other bits
			// stay as they are; 7 set to false becomes 6. FromInt then receives the new value.
			[param: MarshalAs(UnmanagedType.U1)]
			set { AsInt(); if( value ) m_Value |= 1; else m_Value &= ~1; FromInt( m_Value ); }
		}

		/// <summary>
		/// Same pattern as AudioCapture, using bit value 2.
		/// </summary>
		public bool TVAudio
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { AsInt(); return ( m_Value & 2 )!= 0; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { AsInt(); if( value ) m_Value |= 2; else m_Value &= ~2; FromInt( m_Value ); }
		}

		/// <summary>
		/// Same pattern, using bit value 4.
		/// </summary>
		public bool AudioCapturePin
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { AsInt(); return ( m_Value & 4 )!= 0; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { AsInt(); if( value ) m_Value |= 4; else m_Value &= ~4; FromInt( m_Value ); }
		}
		#endregion

	}
//---------- BEGIN CS FOOTER ------------//	
}
//---------- END CS FOOTER ------------//
