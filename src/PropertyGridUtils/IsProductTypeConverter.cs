using System;
using System.ComponentModel;
using System.Globalization;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// компонент отображения, конвертирующий двоичное значение флага типа продукта в булевское
    /// </summary>
    /// <remarks>используется для отображения, редактирования и выбора типа продукта в элементе PropertyGrid</remarks>
    /// <see cref="UseTemperatureTypeConverter"/>
    internal class IsProductTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // value must be a non-null bool, or the cast throws. false is shown as the
            // heat-carrier/coolant label.
            if ((bool)value == false)
                return ("Теплоноситель/хладагент");
            return ("Продукт");
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only the exact text "Продукт" gives true; any other string gives false.
            return (((string)value == "Продукт"));
        }
    }
}
