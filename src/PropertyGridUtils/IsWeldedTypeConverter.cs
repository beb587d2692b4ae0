/*
 * Shows a boolean as a Russian welded or not-welded label in a property grid and parses that label
 * back.
 */
using System;
using System.ComponentModel;
namespace HeatExchange.PropertyGridUtils
{
    class IsWeldedTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if ((bool)value == false) { return "Не приварена"; }
            else  { return "Приварена"; }
            
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Only the exact "Приварена" text yields true, and any other string yields false.
            return ((string)value == "Приварена");
        }
    }
}
