using System;
using System.ComponentModel;
using System.Globalization;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Отображает вещество (Substance) в элементе PropertyGrid его строковым представлением
    /// </summary>
    /// <remarks>ConvertFrom не предусмотрен, поэтому текст не редактируется; вещество выбирается через SubstancesEditor</remarks>
    internal class SubstancesTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            return value.ToString();
        }
    }
}
