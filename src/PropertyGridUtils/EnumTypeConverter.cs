/*
 * Converts enum values to and from text for a property grid, using the DescriptionAttribute text
 * of each enum member when it has one and the plain member name otherwise. ConvertTo finds the
 * reflected field for the value's name and reads its attribute. ConvertFrom scans every field for
 * a matching description before parsing the text as a member name.
 */
using System;
using System.ComponentModel;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Class implements enum type converter for PropertyGrid.
    /// </summary>
    class EnumTypeConverter : EnumConverter
    {
        /// <summary>
        /// Enum type kept for the reflection lookups in both conversion directions.
        /// </summary>
        private Type _enumType;

        public EnumTypeConverter(Type type)
            : base(type)
        {
            _enumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
             System.Globalization.CultureInfo culture, object value, Type destType)
        {
            DescriptionAttribute da = null;

            // For a value with no named member (e.g. a combination of flags), Enum.GetName returns
            // null and GetField throws; the empty catch leaves da null so the method returns
            // value.ToString().
            try
            {
                System.Reflection.FieldInfo fi = _enumType.GetField(Enum.GetName(_enumType, value));
                da = (DescriptionAttribute)System.Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
            }
            catch { }

            if (da != null)
                return da.Description;
            else
                return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context,
               System.Globalization.CultureInfo culture, object value)
        {
            // Fields without a DescriptionAttribute are skipped, so for a member X described as
            // "Y", the text "Y" yields X.
            foreach (System.Reflection.FieldInfo fi in _enumType.GetFields())
            {
                DescriptionAttribute da =
                    (DescriptionAttribute)System.Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                if ((da != null) && ((string)value == da.Description))
                    return Enum.Parse(_enumType, fi.Name);
            }

            // When no description matches, the text is parsed as a case-sensitive member name, and
            // Enum.Parse throws for unknown text.
            return Enum.Parse(_enumType, (string)value);
        }
    }
}
