/*
 * Lets a property grid show a boolean heat-flow setting as a Russian word and parse it back, with
 * true as "Задан" and false as "Рассчитывается".
 */
using System;
using System.ComponentModel;
namespace HeatExchange.PropertyGridUtils
{
    class IsHeatFlowKnownTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if ((bool)value == false) { return "Рассчитывается"; }
            else { return "Задан"; }
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Any other text parses as false.
            return ((string)value == "Задан");
        }
    }
}
