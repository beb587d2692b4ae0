using System;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Порядок отображения свойства в элементе PropertyGrid
    /// </summary>
    /// <see cref="PropertySorter"/>
    [AttributeUsage(AttributeTargets.Property)]
    internal class PropertyOrderAttribute : Attribute
    {
        private int _order;

        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }

        public int Order
        {
            get { return _order; }
        }
    }
}
