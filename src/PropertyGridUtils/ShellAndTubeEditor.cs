using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace HeatExchange.PropertyGridUtils
{
    /// <summary>
    /// Редактор выбора стандартного кожухотрубчатого теплообменника из каталога (таблица SHELLANDTUBE)
    /// в элементе PropertyGrid: выпадающий список теплообменников каталога
    /// </summary>
    internal class ShellAndTubeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            ShellAndTubeCharacteristics current = value as ShellAndTubeCharacteristics;
            OleDbConnection con = MyUtils.DbConnection;
            List<int> ids = new List<int>();
            bool isChosen = false;

            // Units marked "don't show" are left out of the choice.
            bool isDB_Closed = con.State == ConnectionState.Closed;
            if (isDB_Closed) { con.Open(); }
            OleDbCommand cmd = new OleDbCommand("SELECT SHELLANDTUBE.SHELLANDTUBE_ID FROM SHELLANDTUBE WHERE SHELLANDTUBE.DONT_SHOW=False " +
                "ORDER BY SHELLANDTUBE.TYPE, SHELLANDTUBE.HEAT_TRANSFER_AREA, SHELLANDTUBE.TUBE_LENGTH;", con);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
                ids.Add(Convert.ToInt32(reader["SHELLANDTUBE_ID"]));
            reader.Close();

            // Each item is a new characteristics object loaded by its ID, shown by its ToString.
            ListBox lb = new ListBox();
            lb.BorderStyle = BorderStyle.None;
            foreach (int id in ids)
            {
                ShellAndTubeCharacteristics sht = new ShellAndTubeCharacteristics();
                sht.ShellAndTubeID = id;
                lb.Items.Add(sht);
                if (current != null && current.ShellAndTubeID == id)
                    lb.SelectedItem = sht;
            }
            if (isDB_Closed) { con.Close(); }

            lb.Height = lb.ItemHeight * Math.Max(1, Math.Min(lb.Items.Count, 15)) + 4;
            lb.Click += delegate
            {
                isChosen = lb.SelectedItem != null;
                edSvc.CloseDropDown();
            };
            edSvc.DropDownControl(lb);

            // Closing the list without a click keeps the current unit.
            if (isChosen)
                value = lb.SelectedItem;

            return value;
        }
    }
}
