using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Редактор свойств типа Substance (материал стенки, материал изоляции)
    /// </summary>
    class SubstancesEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Substance substance = value as Substance;
            if (substance != null && substance.EditSubstance())
            {
                // EditSubstance changes the substance in place; handing back a copy makes the grid
                // store it and raise PropertyValueChanged, so the form redraws and marks the change.
                return new Substance(substance);
            }
            return value;
        }
    }
}
