/*
 * Holds a speaker-position bit mask in m_Value and exposes one bool property per bit, from
 * FrontLeft at bit 0 to TopBackRight at bit 17. Every getter and setter calls AsInt before
 * touching m_Value, and every setter passes the updated mask to FromInt. The constructors also
 * record an optional handle, a name, or getter and setter values. Speakers is a struct, so each
 * copy carries its own m_Value.
 */
namespace Ixvotix.AudioLab
{
using System.ComponentModel;

[TypeConverter(typeof(_Speakers_VclConverter_))]
public partial struct Speakers
{
private int m_Handle;
private string m_Name;
/// <summary>
/// Bit n belongs to the property that tests 1 &lt;&lt; n; bits above 17 are kept but have no
/// property.
/// </summary>
private int m_Value;
private nint m_Getter;
private nint m_Setter;

public bool FrontLeft
{
	get
	{
		// AsInt's return value is discarded, and the test then reads m_Value directly.
		AsInt();
		return (m_Value & (1 << 0)) != 0;
	}
	set
	{
		// Read-modify-write keeps the other bits: with m_Value 3 (FrontLeft and FrontRight),
		// setting Subwoofer true yields 11, and clearing FrontLeft then yields 10.
		AsInt();
		if (value) 
			m_Value |= (1 << 0);
		else
			m_Value &= ~(1 << 0);
		FromInt(m_Value);

	}
}

public bool FrontRight
{
	get
	{
		AsInt();
		return (m_Value & (1 << 1)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 1);
		else
			m_Value &= ~(1 << 1);
		FromInt(m_Value);

	}
}

public bool FrontCenter
{
	get
	{
		AsInt();
		return (m_Value & (1 << 2)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 2);
		else
			m_Value &= ~(1 << 2);
		FromInt(m_Value);

	}
}

public bool Subwoofer
{
	get
	{
		AsInt();
		return (m_Value & (1 << 3)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 3);
		else
			m_Value &= ~(1 << 3);
		FromInt(m_Value);

	}
}

public bool BackLeft
{
	get
	{
		AsInt();
		return (m_Value & (1 << 4)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 4);
		else
			m_Value &= ~(1 << 4);
		FromInt(m_Value);

	}
}

public bool BackRight
{
	get
	{
		AsInt();
		return (m_Value & (1 << 5)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 5);
		else
			m_Value &= ~(1 << 5);
		FromInt(m_Value);

	}
}

public bool FrontLeftOfCenter
{
	get
	{
		AsInt();
		return (m_Value & (1 << 6)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 6);
		else
			m_Value &= ~(1 << 6);
		FromInt(m_Value);

	}
}

public bool FrontRightOfCenter
{
	get
	{
		AsInt();
		return (m_Value & (1 << 7)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 7);
		else
			m_Value &= ~(1 << 7);
		FromInt(m_Value);

	}
}

public bool BackCenter
{
	get
	{
		AsInt();
		return (m_Value & (1 << 8)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 8);
		else
			m_Value &= ~(1 << 8);
		FromInt(m_Value);

	}
}

public bool SideLeft
{
	get
	{
		AsInt();
		return (m_Value & (1 << 9)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 9);
		else
			m_Value &= ~(1 << 9);
		FromInt(m_Value);

	}
}

public bool SideRight
{
	get
	{
		AsInt();
		return (m_Value & (1 << 10)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 10);
		else
			m_Value &= ~(1 << 10);
		FromInt(m_Value);

	}
}

public bool TopCenter
{
	get
	{
		AsInt();
		return (m_Value & (1 << 11)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 11);
		else
			m_Value &= ~(1 << 11);
		FromInt(m_Value);

	}
}

public bool TopFrontLeft
{
	get
	{
		AsInt();
		return (m_Value & (1 << 12)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 12);
		else
			m_Value &= ~(1 << 12);
		FromInt(m_Value);

	}
}

public bool TopFrontCenter
{
	get
	{
		AsInt();
		return (m_Value & (1 << 13)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 13);
		else
			m_Value &= ~(1 << 13);
		FromInt(m_Value);

	}
}

public bool TopFrontRight
{
	get
	{
		AsInt();
		return (m_Value & (1 << 14)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 14);
		else
			m_Value &= ~(1 << 14);
		FromInt(m_Value);

	}
}

public bool TopBackLeft
{
	get
	{
		AsInt();
		return (m_Value & (1 << 15)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 15);
		else
			m_Value &= ~(1 << 15);
		FromInt(m_Value);

	}
}

public bool TopBackCenter
{
	get
	{
		AsInt();
		return (m_Value & (1 << 16)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 16);
		else
			m_Value &= ~(1 << 16);
		FromInt(m_Value);

	}
}

public bool TopBackRight
{
	get
	{
		AsInt();
		return (m_Value & (1 << 17)) != 0;
	}
	set
	{
		AsInt();
		if (value) 
			m_Value |= (1 << 17);
		else
			m_Value &= ~(1 << 17);
		FromInt(m_Value);

	}
}

/// <summary>
/// The only one-argument int constructor, which the designer converter looks up; handle and name
/// start as 0 and an empty string.
/// </summary>
public Speakers(int value)
{
	m_Handle = 0;
	m_Name = "";
	m_Value = value;
	m_Getter = 0;
	m_Setter = 0;
}

public Speakers(int handle, nint getter, nint setter, int value)
{
	m_Handle = handle;
	m_Name = "";
	m_Value = value;
	m_Getter = getter;
	m_Setter = setter;
}

public Speakers(int handle, string name, int value)
{
	m_Handle = handle;
	m_Name = name;
	m_Value = value;
	m_Getter = 0;
	m_Setter = 0;
}
}
}
