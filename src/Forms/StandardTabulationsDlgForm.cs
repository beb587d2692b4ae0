/*
 * A dialog that lists the standard tabulations from a database and lets the user tick the ones to
 * add. On Load it queries through the OLE DB connection in dbCon, fills a DataTable and binds it
 * to the grid. It then adds an unbound IS_CHECKED checkbox column and arranges the columns so that
 * only the name and the checkbox are visible. The Check all and Uncheck all buttons set that
 * checkbox on every row. dbCon has to be assigned before the form loads.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

namespace HeatExchange.Forms
{
    public partial class StandardTabulationsDlgForm : Form
    {
        /// <summary>
        /// The Load handler builds its command on this connection, so the caller must set it before
        /// the dialog is shown.
        /// </summary>
        public OleDbConnection dbCon;
        /// <summary>
        /// Filled once in Load and bound as the grid's data source. It holds one row per visible
        /// tabulation.
        /// </summary>
        private DataTable dtStandardCharacteristicsNames;
        private OleDbDataAdapter daStandardCharacteristicsNames;

        public StandardTabulationsDlgForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the checkbox on every grid row. The designer turns off AllowUserToAddRows, so there
        /// is no placeholder row to set.
        /// </summary>
        private void CheckAllButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in StandardTabulationsDataGridView.Rows)
            {
                row.Cells["IS_CHECKED"].Value = true;
            }
        }

        private void UncheckAllButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in StandardTabulationsDataGridView.Rows)
            {
                row.Cells["IS_CHECKED"].Value = false;
            }
        }

        /// <summary>
        /// The order matters: fill the table, bind it, add the unbound checkbox column, then style
        /// the columns. The loop below can only see the bound columns once binding has created
        /// them.
        /// </summary>
        private void StandardTabulationsDlgForm_Load(object sender, EventArgs e)
        {
            StringBuilder queryString = new StringBuilder();

            // Joins STANDARDTABULATIONS to CHARACTERISTICS twice, once for the ordinate and once
            // for the abscissa, and each of those to UNITS for its base unit. TABULATIONNAME is
            // shown as "name, ordinate [unit] от abscissa [ unit]".
            queryString.Append("SELECT STANDARDTABULATIONS.STANDARDTABULATION_ID, [STANDARDTABULATIONS].[STANDARDTABULATION_NAME] & ', ' & [CHARACTERISTICS_1].[SHORT_NAME] & ' [' & [UNITS_1]![UNIT_NAME] & '] от ' & [CHARACTERISTICS].[SHORT_NAME] & ' [ ' & [UNITS].[UNIT_NAME] & ']' AS TABULATIONNAME, ");
            queryString.Append("STANDARDTABULATIONS.ABSCISSA_ID, STANDARDTABULATIONS.ORDINATE_ID, STANDARDTABULATIONS.STANDARDTABULATION_NAME ");
            queryString.Append("FROM (CHARACTERISTICS AS CHARACTERISTICS_1 LEFT JOIN UNITS AS UNITS_1 ON CHARACTERISTICS_1.BASE_UNIT_ID = UNITS_1.UNIT_ID) RIGHT JOIN (UNITS RIGHT JOIN (CHARACTERISTICS RIGHT JOIN STANDARDTABULATIONS ON CHARACTERISTICS.CHARACTERISTIC_ID = STANDARDTABULATIONS.ABSCISSA_ID) ON UNITS.UNIT_ID = CHARACTERISTICS.BASE_UNIT_ID) ON CHARACTERISTICS_1.CHARACTERISTIC_ID = STANDARDTABULATIONS.ORDINATE_ID ");
            // Rows flagged DONT_SHOW are left out, and the rest are sorted by tabulation name.
            queryString.Append("WHERE (STANDARDTABULATIONS.DONT_SHOW=False) ");
            queryString.Append("ORDER BY STANDARDTABULATION_NAME;");

            daStandardCharacteristicsNames = new OleDbDataAdapter();
            daStandardCharacteristicsNames.SelectCommand = new System.Data.OleDb.OleDbCommand(queryString.ToString(), dbCon);
            dtStandardCharacteristicsNames = new DataTable("STANDARDCHARACTERISTICSNAMES");
            daStandardCharacteristicsNames.Fill(dtStandardCharacteristicsNames);

            // The checkbox column is added after binding and is not part of the DataTable, so
            // ticks live only in the grid cells.
            StandardTabulationsDataGridView.DataSource = dtStandardCharacteristicsNames;

            DataGridViewCheckBoxColumn isChecked = new DataGridViewCheckBoxColumn();
            isChecked.Name = "IS_CHECKED";
            isChecked.HeaderText = "Выбрано для добавления";
            isChecked.FlatStyle = FlatStyle.Standard;
            isChecked.Width = 75;
            isChecked.ReadOnly = false;
            // DisplayIndex 2 places the checkbox right after the name column, which has index 1,
            // while the hidden columns take 0, 3, 4 and 5.
            isChecked.DisplayIndex = 2;
            isChecked.Visible = true;
            StandardTabulationsDataGridView.Columns.Add(isChecked);

            // Styles the bound columns by name. IS_CHECKED has no case here and keeps the settings
            // given above.
            foreach (DataGridViewColumn column in StandardTabulationsDataGridView.Columns)
            {
                switch (column.Name)
                {
                    case "STANDARDTABULATION_ID":
                        column.Width = 30;
                        column.DisplayIndex = 0;
                        column.HeaderText = "Идентификатор";
                        column.Visible = false;
                        column.ReadOnly = true;
                        break;
                    case "TABULATIONNAME":
                        column.Width = 430;
                        column.HeaderText = "Наименование характеристики";
                        column.DisplayIndex = 1;
                        column.ReadOnly = true;
                        break;
                    case "STANDARDTABULATION_NAME":
                        column.Width = 430;
                        column.HeaderText = "Наименование характеристики";
                        column.DisplayIndex = 3;
                        column.ReadOnly = true;
                        column.Visible = false;
                        break;
                    case "ABSCISSA_ID":
                        column.Width = 30;
                        column.HeaderText = "Определяющая характеристика";
                        column.DisplayIndex = 4;
                        column.ReadOnly = true;
                        column.Visible = false;
                        break;
                    case "ORDINATE_ID":
                        column.Width = 30;
                        column.HeaderText = "Зависимая характеристика";
                        column.DisplayIndex = 5;
                        column.ReadOnly = true;
                        column.Visible = false;
                        break;
                }
            }
            // With both header kinds hidden, the grid shows just names and checkboxes.
            StandardTabulationsDataGridView.RowHeadersVisible = false;
            StandardTabulationsDataGridView.ColumnHeadersVisible = false;
        }
    }
}
