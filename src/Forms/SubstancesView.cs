/*
 * Modal picker that lists rows of the SUBSTANCES table in a read-only grid and reports the chosen
 * row to the caller. The caller sets DbConnection and SubstanceType before showing the form,
 * because the Load handler builds its query from them. Type 0 lists every substance not marked
 * DONT_SHOW, and any other value keeps only that SUBSTANCE_TYPE_ID. OK, a double click and Enter
 * all call FixID, which copies the current row's id and name into SelectedId and SelectedName, and
 * then close with DialogResult.OK. The caller reads those fields after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

namespace HeatExchange.Forms
{
    public partial class SubstancesView : System.Windows.Forms.Form
    {
        public OleDbConnection DbConnection;
        private DataTable tbl;
        private BindingSource bs;
        private OleDbDataAdapter dbAdapter;

        public int SelectedId;
        public string SelectedName;
        public int SubstanceType;

        public SubstancesView()
        {
            SubstanceType = 0;
            SelectedName = string.Empty;
            InitializeComponent();
        }

        private void SubstancesView_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            tbl = new DataTable("SUBSTANCES");
            dbAdapter = new OleDbDataAdapter();
            bs = new BindingSource();

            if (SubstanceType == 0)
            {
                sb.Append("SELECT SUBSTANCES.SUBSTANCE_ID, SUBSTANCES.SUBSTANCE_NAME ");
                sb.Append("FROM SUBSTANCES ");
                sb.Append("WHERE SUBSTANCES.DONT_SHOW=False ");
                sb.Append("ORDER BY SUBSTANCES.SUBSTANCE_TYPE_ID, SUBSTANCES.SUBSTANCE_NAME;");

                dbAdapter.SelectCommand = new OleDbCommand(sb.ToString(), DbConnection);
            }
            else
            {
                sb.Append("SELECT SUBSTANCES.SUBSTANCE_ID, SUBSTANCES.SUBSTANCE_NAME ");
                sb.Append("FROM SUBSTANCES ");
                // OLE DB binds the ? placeholder by position, so the single parameter added below
                // fills it whatever name it is given.
                sb.Append("WHERE (SUBSTANCES.SUBSTANCE_TYPE_ID=?) AND (SUBSTANCES.DONT_SHOW=False) ");
                sb.Append("ORDER BY SUBSTANCES.SUBSTANCE_TYPE_ID, SUBSTANCES.SUBSTANCE_NAME;");

                dbAdapter.SelectCommand = new OleDbCommand(sb.ToString(), DbConnection);

                dbAdapter.SelectCommand.Parameters.Add("SUBSTANCE_TYPE_ID", OleDbType.UnsignedInt);
                dbAdapter.SelectCommand.Parameters["SUBSTANCE_TYPE_ID"].Value = SubstanceType;
            }

            // Fill opens the connection itself when it is closed and closes it again afterwards.
            dbAdapter.Fill(tbl);

            bs.DataSource = tbl;

            dataGridView1.DataSource = bs;
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                if (col.HeaderText.Equals("SUBSTANCE_ID"))
                {
                    col.HeaderText = "Код вещества";
                }
                else if (col.HeaderText.Equals("SUBSTANCE_NAME"))
                {
                    col.HeaderText = "Наименование вещества";
                }
            }

            // Values other than 0 to 3 leave the title set in the designer.
            switch (SubstanceType)
            {
                case 0:
                    this.Text = "Вещества и материалы";
                    break;
                case 1:
                    this.Text = "Рабочая среда и теплоносители";
                    break;
                case 2:
                    this.Text = "Материалы стенки";
                    break;
                case 3:
                    this.Text = "Изоляционные материалы";
                    break;
            }

            // Column 0 is SUBSTANCE_ID by the order of the SELECT list, so only the name is shown,
            // sized to the form width less 50 pixels.
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[1].Width = Width - 50;
        }

        private void FixID()
        {
            if (bs.Count != 0)
            {
                DataRowView rv = (DataRowView)bs.Current;

                // The casts expect SUBSTANCE_ID to come back as a 32-bit integer and
                // SUBSTANCE_NAME as text; with no rows, the selection falls back to 0 and an empty
                // name.
                SelectedId = (int)rv.Row["SUBSTANCE_ID"];
                SelectedName = (string)rv.Row["SUBSTANCE_NAME"];
            }
            else
            {
                SelectedId = 0;
                SelectedName = string.Empty;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FixID();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            FixID();
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dataGridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key == Keys.Enter)
            {
                FixID();

                DialogResult = DialogResult.OK;
                Close();

                // Marking the key as handled keeps the grid from also acting on Enter after the
                // form has started closing.
                e.SuppressKeyPress = true;
            }
            else
            {
                return;
            }
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
