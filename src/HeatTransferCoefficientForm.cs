/*
 * Shows a dialog that lists reference ranges of heat transfer coefficients from the STANDARDHTC
 * table and lets the user pick or type one value. The caller passes an OleDb connection and a
 * start value. On Load the query is built for one of two unit systems, chosen by a settings flag,
 * and the result is filled into a DataTable and bound to the grid through a BindingSource.
 * Clicking a minimum or maximum cell copies that number into the text box. After OK the caller
 * reads the chosen value back through htcValue, which parses the text box.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

namespace HeatExchange
{
    public partial class HeatTransferCoefficientForm : Form
    {
        /// <summary>
        /// Used only as the SELECT command's connection; the form does not dispose it.
        /// </summary>
        private OleDbConnection DbConnection;
        /// <summary>
        /// Created in the Load handler and kept for the form's lifetime, together with the adapter
        /// and binding source that feed the grid.
        /// </summary>
        private DataTable tbl;
        private BindingSource bs;
        private OleDbDataAdapter dbAdapter;

        /// <summary>
        /// Устаревший конструктор
        /// </summary>
        public HeatTransferCoefficientForm()
        {
            // Leaves DbConnection null, so the Load handler has no connection for its query; the
            // two-argument constructor is the one that supplies it.
            InitializeComponent();
        }

        /// <summary>
        /// Основной конструктор
        /// </summary>
        /// <param name="htc"></param>
        public HeatTransferCoefficientForm(double htc, OleDbConnection con)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the setter writes into HtcValueTextBox,
            // which does not exist before it.
            htcValue = htc;
            DbConnection = con;
        }

        /// <summary>
        /// The text box is the only storage for the value: setting rounds to three decimals and
        /// formats the number with the current culture, and getting parses that text back.
        /// </summary>
        public double htcValue
        {
            set
            {
                // Example: setting 12.34567 puts 12.346 into the text box, so the getter returns
                // 12.346, not the value that was set.
                HtcValueTextBox.Text = (Math.Round(value, 3)).ToString();
            }
            get
            {
                double htc = 0.0;
                // On empty or unparsable text TryParse sets htc to 0, so the getter returns 0.0
                // instead of throwing.
                Double.TryParse(HtcValueTextBox.Text, out htc);
                return htc;
            }
        }

        private void HeatTransferCoefficientForm_Load(object sender, EventArgs e)
        {            
            StringBuilder strQuery = new StringBuilder();
            tbl = new DataTable("STANDARDHTC");            
            
            // The flag selects the displayed units. This branch divides the stored values by 1.163
            // inside the query, so 1163 is shown as 1000. Both branches alias the columns to
            // MINVALUE, MAXVALUE and UNITNAME, which are the names the column setup below depends
            // on.
            if (Properties.Settings.Default.UseMiscUnitsFlag)
            {                
                // Используется в технике
                strQuery.Append("SELECT STANDARDHTC.HTC_NAME, [HTC_MINVALUE]/1.163 AS MINVALUE, [HTC_MAXVALUE]/1.163 AS MAXVALUE, 'ккал/(ч*м.кв.*гр.С)' AS UNITNAME ");
                strQuery.Append("FROM STANDARDHTC ");
                // Rows flagged DONT_SHOW are excluded.
                strQuery.Append("WHERE (STANDARDHTC.DONT_SHOW=False);");

                groupBox1.Text = groupBox1.Text + ", [ккал/(ч*м.кв.*гр.С)]";
            }
            else
            {
                // Используется в СИ
                strQuery.Append("SELECT STANDARDHTC.HTC_NAME, [HTC_MINVALUE] AS MINVALUE, [HTC_MAXVALUE] AS MAXVALUE, 'Вт/(м.кв.*К)' AS UNITNAME ");
                strQuery.Append("FROM STANDARDHTC ");
                strQuery.Append("WHERE (STANDARDHTC.DONT_SHOW=False);");

                groupBox1.Text = groupBox1.Text + ", [Вт/(м.кв.*К)]";
            }
            
            dbAdapter = new OleDbDataAdapter();
            dbAdapter.SelectCommand = new OleDbCommand(strQuery.ToString(), DbConnection);

            bs = new BindingSource();

            // Fill opens the connection itself when it is closed and restores the closed state
            // afterwards, so the caller may pass the connection in either state.
            dbAdapter.Fill(tbl);
            bs.DataSource = tbl;
            // Binding generates the grid columns from the DataTable, so it has to happen before
            // the column lookups below. The names must match the query aliases, or the indexer
            // returns null and the property access throws.
            HtcDataGridView.DataSource = bs;

            // The grid is read-only: values are picked by clicking, not edited in place.
            HtcDataGridView.ReadOnly = true;
            HtcDataGridView.AllowUserToAddRows = false;
            HtcDataGridView.RowHeadersVisible = false;
            HtcDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Отображение описаний столбцов
            HtcDataGridView.Columns["HTC_NAME"].DisplayIndex = 0;
            HtcDataGridView.Columns["HTC_NAME"].Width = 400;
            HtcDataGridView.Columns["HTC_NAME"].HeaderText = "Вид теплообмена"; 
            HtcDataGridView.Columns["MINVALUE"].DisplayIndex = 1;
            HtcDataGridView.Columns["MINVALUE"].Width = 100;
            HtcDataGridView.Columns["MINVALUE"].HeaderText = "Минимальное значение"; 
            HtcDataGridView.Columns["MAXVALUE"].DisplayIndex = 2;
            HtcDataGridView.Columns["MAXVALUE"].Width = 100;
            HtcDataGridView.Columns["MAXVALUE"].HeaderText = "Максимальное значение"; 
            HtcDataGridView.Columns["UNITNAME"].DisplayIndex = 3;
            HtcDataGridView.Columns["UNITNAME"].Width = 100;
            HtcDataGridView.Columns["UNITNAME"].HeaderText = "Размерность";
            HtcDataGridView.Columns["UNITNAME"].Visible = false;
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {            
            // The caller reads htcValue once ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Перед выводом на экран численные значения округляет
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HtcDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the two numeric columns are rounded, and only for display; the DataTable keeps
            // the full values.
            if (HtcDataGridView.Columns[e.ColumnIndex].Name.Equals("MINVALUE") ||
                HtcDataGridView.Columns[e.ColumnIndex].Name.Equals("MAXVALUE"))
            {
                try
                {
                    // Unboxing to double succeeds only when the cell holds a double. DBNull or any
                    // other type throws, and the value is then shown unformatted.
                    e.Value = Math.Round((double)e.Value, 3);
                }
                catch
                {
                    // Если по какой-либо причине данные не смогли преобразоваться в дабл.
                    // Например, NULL везде
                }
            }
        }

        private void HtcDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (HtcDataGridView.Columns[e.ColumnIndex].Name.Equals("MINVALUE") ||
                HtcDataGridView.Columns[e.ColumnIndex].Name.Equals("MAXVALUE"))
            {
                // Row index -1 is the column header row, which has no entry in Rows.
                if (e.RowIndex != -1)
                {
                    try
                    {
                        // This goes through the htcValue setter, so the clicked value appears in
                        // the text box rounded to three decimals. A DBNull cell throws on
                        // unboxing, and the text box is left as it was.
                        htcValue = (double)HtcDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    }
                    catch
                    {
                        // Нажали на ячейку, содержащую NULL
                    }
                }
            }
        }
    }
}
