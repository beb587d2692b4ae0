using System;
using System.ComponentModel;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Преобразователь значений типа bool для размещения пучка труб
    /// в кожухотрубчатом теплообменнике:
    /// false - ряднoe размещение труб
    /// true - шахматное размещение труб
    /// </summary>
    class IsTubesStaggeredTypeConverter : BooleanConverter
    {
        /// <summary>
        /// Преобразовать значение типа bool, false - ряднoe размещение 
        /// труб, true - шахматное размещение труб, в string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                           object value, Type destType)
        {
                // Any value other than false, i.e. true, shows as the staggered label; a null or
                // non-bool value throws on the cast, and destType is not checked.
                if ((bool)value == false)
                    return "Рядное";
                else
                    return "Шахматное";             
        }

        /// <summary>
        /// Преобразовать значение типа  string с именем для размещения труб
        /// в пучке в кожухотрубчатом теплообменнике в значение типа bool:
        /// false - ряднoe размещение труб
        /// true - шахматное размещение труб
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, 
                               object value)
        {
            // Only the exact staggered label maps to true; any other string, including null or a
            // differently cased label, yields false (in-line).
            if ((string)value == "Шахматное")
               return true;
            else
                return false;
        }
    }
}
