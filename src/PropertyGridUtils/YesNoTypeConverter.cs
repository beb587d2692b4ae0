/*
 * Shows a boolean in a property grid as the Russian word for yes or no, and turns the chosen word
 * back into true or false.
 */
using System;
using System.ComponentModel;
namespace HeatExchange.PropertyGridUtils
{
    class YesNoTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if ((bool)value == false) { return "Нет"; }
            else { return "Да"; }
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Any other text, even "да" in lower case, gives false.
            return ((string)value == "Да");
        }
    }
}
