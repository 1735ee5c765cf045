namespace Ixvotix.AudioLab
{
	/// <summary>
	/// The integer form of the flags: bound to a native property (getter and setter both set) it is
	/// read and written through them, otherwise m_Value alone holds it.
	/// </summary>
	public partial struct Speakers
	{
		public unsafe int AsInt()
		{
			if( m_Getter != 0 && m_Setter != 0 )
				m_Value = ((delegate*<int, int>)m_Getter)( m_Handle );
			return m_Value;
		}

		public unsafe void FromInt( int value )
		{
			m_Value = value;
			if( m_Getter != 0 && m_Setter != 0 )
				((delegate*<int, int, void>)m_Setter)( m_Handle, value );
		}
	}

	public partial struct DSCaptureDialogs
	{
		public unsafe int AsInt()
		{
			if( m_Getter != 0 && m_Setter != 0 )
				m_Value = ((delegate*<int, int>)m_Getter)( m_Handle );
			return m_Value;
		}

		public unsafe void FromInt( int value )
		{
			m_Value = value;
			if( m_Getter != 0 && m_Setter != 0 )
				((delegate*<int, int, void>)m_Setter)( m_Handle, value );
		}
	}
}
