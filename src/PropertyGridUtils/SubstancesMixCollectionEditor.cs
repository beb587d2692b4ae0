using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Редактор смеси веществ (свойства Mix1, Mix2)
    /// </summary>
    class SubstancesMixCollectionEditor : UITypeEditor
    {
        public delegate void MyPropertyValueChangedEventHandler(object sender);

        /// <summary>
        /// The mixture is changed in place, so the grid sees no new value; this event tells the
        /// form that the data has changed.
        /// </summary>
        public static event MyPropertyValueChangedEventHandler MyPropertyValueChanged;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            SubstancesMixture mix = value as SubstancesMixture;
            if (mix != null && mix.EditMixture() && MyPropertyValueChanged != null)
            {
                MyPropertyValueChanged(this);
            }
            return value;
        }
    }
}
