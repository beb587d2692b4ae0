using System;
using System.ComponentModel;
using System.Globalization;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// компонент отображения, конвертирующий двоичное значение флага типа использования температуры в булевское
    /// </summary>
    /// <remarks>используется для отображения, редактирования и выбора типа использования температуры в элементе PropertyGrid</remarks>
    /// <see cref="IsProductTypeConverter"/>
    internal class UseTemperatureTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // value must be a non-null bool, or the cast throws. false means the temperature
            // equals the condensation temperature.
            if ((bool)value == false)
                return ("Равна темп-ре конденсации");

            return ("Задается");
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only the exact text "Задается" gives true; any other string gives false.
            return (((string)value == "Задается"));
        }
    }
}
