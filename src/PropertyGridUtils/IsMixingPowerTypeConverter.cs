/*
 * Shows a boolean property in a property grid as one of two Russian power labels, and turns the
 * chosen label back into the boolean.
 */
using System;
using System.ComponentModel;
namespace HeatExchange.PropertyGridUtils
{
    class IsMixingPowerTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // The destination type is ignored, and a value that is not a boxed bool makes the cast
            // throw.
            if ((bool)value == false) { return "Установочная мощность"; }
            else { return "Мощность на перемешивание"; }

        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Only the exact mixing-power label yields true, so any other string yields false.
            return ((string)value == "Мощность на перемешивание");
        }
    }
}
