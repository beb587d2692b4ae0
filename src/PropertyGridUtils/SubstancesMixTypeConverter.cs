/*
 * Shows a value in a property grid as its ToString text, with string as the only conversion
 * target; conversion from text is left to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace HeatExchange.PropertyGridUtils
{
/// <remarks>
/// Временно, без редактирования
/// </remarks>
internal class SubstancesMixTypeConverter: TypeConverter {
	
	public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destType) {
		return destType == typeof(string);
	}
	
	public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType) {
		return value.ToString();
	}
}
}
