/*
 * Lets a PropertyGrid edit a heat transfer coefficient in a modal dialog: EditValue hands the
 * current value and the shared database connection to HeatTransferCoefficientForm and returns the
 * form's htcValue on OK.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Редактор коэффициента теплопередачи в элементе PropertyGrid:
    /// открывает HeatTransferCoefficientForm со справочником ориентировочных значений
    /// </summary>
    internal class HeatTransferCoefficientEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show a "..." button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The cast expects the property to hold a boxed double; any other value throws
            // InvalidCastException here.
            HeatTransferCoefficientForm frm = new HeatTransferCoefficientForm((double)value, MyUtils.DbConnection);
            frm.StartPosition = FormStartPosition.CenterParent;

            // Cancel keeps the current coefficient.
            if (frm.ShowDialog() == DialogResult.OK)
                value = frm.htcValue;

            return value;
        }
    }
}
