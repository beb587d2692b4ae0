/*
 * Lets a property grid show a boolean flow setting as a Russian word and parse it back, with true
 * as "Прямоток" and false as "Противоток".
 */
using System;
using System.ComponentModel;
namespace HeatExchange.PropertyGridUtils
{
    class ForwardFlowTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if ((bool)value == false) { return "Противоток"; }
            else { return "Прямоток"; }
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Any other text parses as false.
            return ((string)value == "Прямоток");
        }
    }
}
