//---------- BEGIN CS HEADER ------------//
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using Vcl;
namespace Vcl
{
	/// <summary>
	/// Adds InstanceDescriptor support, so a designer can write a value out as a constructor call.
	/// </summary>
	public class VclExpandableObjectConverter : ExpandableObjectConverter
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			// Reports InstanceDescriptor support for every value type; values ConvertTo cannot
			// handle fall through to the base conversion there.
			if( destinationType == typeof( InstanceDescriptor ) )
				return true;

			return base.CanConvertTo( context, destinationType );
		}

		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )	
		{
			// Converts only values whose exact runtime type is DSCaptureDialogs; anything else
			// goes to the base converter.
			if( ( destinationType == typeof( InstanceDescriptor ) ) &&
				( value.GetType() == typeof( Ixvotix.AudioLab.DSCaptureDialogs ) ) )
			{
				Ixvotix.AudioLab.DSCaptureDialogs dialogs = (Ixvotix.AudioLab.DSCaptureDialogs)value;

				Type[] types = new Type[1];
				types[ 0 ] = typeof( int );
				// Looks up the one-int constructor; if none is found, the base conversion runs
				// instead.
				ConstructorInfo constructor = typeof( Ixvotix.AudioLab.DSCaptureDialogs ).GetConstructor( types );

				if( constructor != null )
				{
					Object[] arguments = new Object[1];

					// The descriptor records that constructor with AsInt's result as its one
					// argument, so serialized code recreates a detached value with no handle or
					// accessors.
					arguments[ 0 ] = dialogs.AsInt();
					return new InstanceDescriptor( constructor, arguments );
				}
			}

			// Fallback for other destination types and for values that are not DSCaptureDialogs.
			return base.ConvertTo( context, culture, value, destinationType );
		}	
	}
}
namespace Ixvotix.AudioLab
{
//---------- END CS HEADER ------------//	
	public class _DSCaptureDialogs_VclConverter_ : VclExpandableObjectConverter
	{
	}
//---------- BEGIN CS FOOTER ------------//	
}
//---------- END CS FOOTER ------------//
