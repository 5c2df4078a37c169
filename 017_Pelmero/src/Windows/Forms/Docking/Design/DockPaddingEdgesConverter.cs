using System;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>Provides a type converter to convert Dock Padding Edges
	/// objects to and from various other representations.</summary>
	internal sealed class DockPaddingEdgesConverter : TypeConverter
	{
		/// <summary>The <see cref="DockPaddingEdgesConverter"/> class
		/// provides a type converted for converting dock padding
		/// objects to and from various other representations.</summary>
		public DockPaddingEdgesConverter()
			: base()
		{
		}

		/// <summary>Returns a value indicating whether this converted can
		/// convert an object to the given destination type using the
		/// context.</summary>
		/// <param name="context">A type descriptor
		/// context.</param>
		/// <param name="destinationType">The destination type.</param>
		/// <returns>True if this converter can perform the conversion
		/// otherwise false.</returns>
		public override bool CanConvertTo(
			ITypeDescriptorContext context,
			Type destinationType)
		{
			// String output gives the property grid its text form; InstanceDescriptor lets the
			// designer write a constructor call into generated code.
			if ((destinationType == typeof(string)) ||
				(destinationType == typeof(InstanceDescriptor)))
			{
				return(true);
			}

			return(base.CanConvertTo(context, destinationType));
		}

		/// <summary>Converts the given value object to the specified
		/// destination type using the arguments.</summary>
		/// <param name="context">A type descriptor context.</param>
		/// <param name="culture">The culture to represent the values.</param>
		/// <param name="value">The value to convert.</param>
		/// <param name="destinationType">The type to convert the value to.
		/// </param>
		/// <returns>The converted value object or null.</returns>
		/// <exception cref="ArgumentNullException">The destinationType is null.
		/// </exception>
		/// <exception cref="NotSupportedException">The conversion cannot be
		/// performed.</exception>
		public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType)
		{
			DockPaddingEdges dockPadding = value as DockPaddingEdges;

			if ((typeof(InstanceDescriptor) == destinationType) &&
				(value != null))
			{
				// The constructor is looked up by four int parameters. The arguments below follow
				// the order Top, Left, Bottom, Right, so a constructor that takes the edges in
				// another order would assign them to the wrong sides. If no such constructor
				// exists, control falls through to the string branch and then to the base
				// converter.
				ConstructorInfo constructorInfo = typeof(DockPaddingEdges).GetConstructor(new Type[] { typeof(int), typeof(int), typeof(int), typeof(int) });
				if (constructorInfo != null)
					return(new InstanceDescriptor(constructorInfo, new object[] {
						dockPadding.Top,
						dockPadding.Left,
						dockPadding.Bottom,
						dockPadding.Right }));
			}

			if (((destinationType == typeof(string)) && (value != null)))
			{
				if (culture == null)
				{
					culture = CultureInfo.CurrentCulture;
				}

				// The separator is the culture's list separator plus a space. With Top=1, Left=2,
				// Bottom=3, Right=4 under a culture whose separator is ",", the text is "1, 2, 3,
				// 4".
				string separator = culture.TextInfo.ListSeparator +" ";
				TypeConverter intConverter = TypeDescriptor.GetConverter(
					typeof(int));
				string[] intStrings = new string[4];

				int num = 0;
				intStrings[num++] = intConverter.ConvertToString(context,
					culture, dockPadding.Top);
				intStrings[num++] = intConverter.ConvertToString(context,
					culture, dockPadding.Left);
				intStrings[num++] = intConverter.ConvertToString(context,
					culture, dockPadding.Bottom);
				intStrings[num++] = intConverter.ConvertToString(context,
					culture, dockPadding.Right);

				// Pieces are joined in the order Top, Left, Bottom, Right, which is the order
				// ConvertFrom hands them to the constructor.
				return(string.Join(separator, intStrings));
			}

			return(base.ConvertTo(context, culture, value, destinationType));
		}

		/// <summary>Converts the given object to dock padding object with the
		/// specified context.</summary>
		/// <param name="context">A type descriptor context.</param>
		/// <param name="culture">The culture to represent the object.</param>
		/// <param name="value">The object to convert.</param>
		/// <returns>The converted object.</returns>
		/// <exception cref="NotSupportedException">The conversion cannot be
		/// performed.</exception>
		public override object ConvertFrom(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value)
		{
			string strValue = value as string;

			if (strValue != null)
			{
				// Blank or whitespace-only text yields null, not a default instance.
				string data = strValue.Trim();
				if (data.Length == 0)
					return null;

				// Get the Separator character from our Culture
				if (culture == null)
					culture = CultureInfo.CurrentCulture;

				// Only the first character of the list separator is used for splitting. The
				// trailing space that ConvertTo writes is left on each piece and is accepted by
				// the integer parse, which allows surrounding whitespace.
				char separator = culture.TextInfo.ListSeparator[0];
				string[] values = data.Split(separator);

				int[] ints = new int[values.Length];

				TypeConverter intConverter =
					TypeDescriptor.GetConverter(typeof(int));
				// Every piece must parse as an int. One bad piece throws here, before the count is
				// checked.
				for (int i = 0; i < ints.Length; i++)
					ints[i] = ((int)intConverter.ConvertFromString(context,
						culture, values[i]));

				// Any count other than four gives a default instance rather than an error. For
				// example, "1, 2" returns new DockPaddingEdges().
				if (ints.Length == 4)
					return(new DockPaddingEdges(ints[0], ints[1], ints[2], ints[3]));

				return(new DockPaddingEdges());
			}

			return(base.ConvertFrom(context, culture, value));
		}

		/// <summary>Creates an instance of a DockPadding object from the
		/// specified context and source.</summary>
		/// <param name="context">A type descriptor context.</param>
		/// <param name="propertyValues">The property values to use.</param>
		/// <returns>An object representing the new instance.</returns>
		public override object CreateInstance(
			ITypeDescriptorContext context,
			IDictionary propertyValues)
		{
			// The dictionary must hold boxed ints under the keys Top, Left, Bottom and Right; a
			// missing key or another type makes the cast throw.
			return(new DockPaddingEdges(
				(int)propertyValues["Top"],
				(int)propertyValues["Left"],
				(int)propertyValues["Bottom"],
				(int)propertyValues["Right"]));
		}

		/// <summary>Returns a value indicating whether changing a value on
		/// this object requires a call to the create instance method to create
		/// a new value.</summary>
		/// <param name="context">A type descriptor context.</param>
		/// <returns>True if a create instance type call is requested to change
		/// a value, otherwise false.</returns>
		public override bool GetCreateInstanceSupported(
			ITypeDescriptorContext context)
		{
			// Returning true makes the property grid rebuild the value through CreateInstance
			// whenever a single edge is edited.
			return(true);
		}
	}
}
