namespace Ixvotix.AudioLab
{
	/// <summary>
	/// The integer form of a flag struct: bound to a native property (getter and setter both set)
	/// it is read and written through them, otherwise the struct's own value alone holds it.
	/// </summary>
	internal static class BoundFlags
	{
		public static unsafe int Read( int handle, nint getter, nint setter, int value )
		{
			return getter != 0 && setter != 0 ? ((delegate*<int, int>)getter)( handle ) : value;
		}

		public static unsafe void Write( int handle, nint getter, nint setter, int value )
		{
			if( getter != 0 && setter != 0 )
				((delegate*<int, int, void>)setter)( handle, value );
		}
	}

	public partial struct Speakers
	{
		public int AsInt()
		{
			m_Value = BoundFlags.Read( m_Handle, m_Getter, m_Setter, m_Value );
			return m_Value;
		}

		public void FromInt( int value )
		{
			m_Value = value;
			BoundFlags.Write( m_Handle, m_Getter, m_Setter, value );
		}
	}

	public partial struct DSCaptureDialogs
	{
		public int AsInt()
		{
			m_Value = BoundFlags.Read( m_Handle, m_Getter, m_Setter, m_Value );
			return m_Value;
		}

		public void FromInt( int value )
		{
			m_Value = value;
			BoundFlags.Write( m_Handle, m_Getter, m_Setter, value );
		}
	}
}
