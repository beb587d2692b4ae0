using System;
using System.ComponentModel;
using System.Linq;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Упорядочивает свойства объекта в элементе PropertyGrid по PropertyOrderAttribute
    /// </summary>
    /// <remarks>Свойства без атрибута получают порядок 0; при равном порядке сохраняется исходный порядок свойств</remarks>
    internal class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);

            // OrderBy is stable, so properties of equal order keep their relative position.
            string[] names = pdc.Cast<PropertyDescriptor>()
                .OrderBy(pd => pd.Attributes[typeof(PropertyOrderAttribute)] is PropertyOrderAttribute poa ? poa.Order : 0)
                .Select(pd => pd.Name)
                .ToArray();

            return pdc.Sort(names);
        }
    }
}
