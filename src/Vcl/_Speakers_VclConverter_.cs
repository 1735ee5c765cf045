/*
 * Lets the designer serialize a Speakers value as code: conversion to InstanceDescriptor is
 * allowed, and for an exact Speakers value the descriptor names the Speakers(int) constructor with
 * AsInt() as its one argument. Handle, name, getter and setter are not carried into the
 * descriptor. Other types and targets go to ExpandableObjectConverter. _Speakers_VclConverter_
 * adds nothing and serves as the converter named by Speakers' TypeConverter attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using Vcl;

namespace Vcl
{
	public class VclExpandableConverter : ExpandableObjectConverter
	{
		#region Methods
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) 
				|| base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
            Type[] t = null;
            ConstructorInfo ci = null;
            Object[] o = null;
			if( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)
				&& value.GetType() == typeof(Ixvotix.AudioLab.Speakers) )
			{
				Ixvotix.AudioLab.Speakers speakers = (Ixvotix.AudioLab.Speakers)value;
				t = new Type[1];
				t[0] = typeof(int);
				// If no int constructor is found, control falls through to the base conversion.
				ci = typeof(Ixvotix.AudioLab.Speakers).GetConstructor( t );
				if( ci != null )
				{
					o = new Object[1];
					o[0] = speakers.AsInt();
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ci, o );
				}
				}

			return base.ConvertTo(context, culture, value, destinationType);
		}
		#endregion
	}
}
namespace Ixvotix.AudioLab
{
public class _Speakers_VclConverter_ : Vcl.VclExpandableConverter
{
}
}
