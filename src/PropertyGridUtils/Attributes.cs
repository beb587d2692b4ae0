/*
 * Supplies property-grid helpers. One converter shows any value as its ToString text. A boolean
 * converter shows an orientation flag as one of two fixed Russian labels and reads those labels
 * back. An attribute stores a property name and a value string.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    ///  Convert to string
    /// </summary>
    class CollectionTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return (destType == typeof(string));
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // The conversion ignores destType and culture; CanConvertTo is what restricts the
            // target to string.
            return value.ToString();
        }
    }

    /// <summary>
    /// TypeConverter orientation (horizontal / vertical)
    /// </summary>
    internal class IsVerticalTypeConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // false maps to the horizontal label and true to the vertical one.
            if (!(bool)value)
                return "Горизонтальное";
            else
                return "Вертикальное";
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only the exact vertical label gives true; any other string, including the horizontal
            // label, gives false.
            return ((string)value == "Вертикальное");
        }
    }

    /// <summary>
    /// Dynamic properties display
    /// <see cref="http://www.codeproject.com/KB/miscctrl/DynamicPropertyGrid.aspx"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    internal class DynamicPropertyFilterAttribute : Attribute
    {
        private string _propertyName;
        
        private string _showOn;
        
        public string PropertyName
        {
            get { return _propertyName; }
        }

        public string ShowOn
        {
            get { return _showOn; }
        }

        /// <summary>
        /// Both arguments are stored as given and exposed read-only through PropertyName and
        /// ShowOn; the attribute does no filtering itself.
        /// </summary>
        public DynamicPropertyFilterAttribute(string propName, string value)
        {
            _propertyName = propName;
            _showOn = value;
        }
    }
}
