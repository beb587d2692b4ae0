/*
 * Lets a property grid show a boolean substance-state setting as a Russian word and parse it back,
 * with true as "Жидкое" and false as "Газообразное".
 */
using System;
using System.ComponentModel;
namespace HeatExchange.PropertyGridUtils
{
    class IsLiquidTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if ((bool)value == false) { return "Газообразное"; }
            else { return "Жидкое"; }
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Any other text parses as false.
            return ((string)value == "Жидкое");
        }
    }
}
