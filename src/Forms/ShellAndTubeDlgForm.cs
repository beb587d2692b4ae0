using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace HeatExchange.Forms
{
    /// <summary>
    /// Диалог "Характеристики теплообменника": одна запись каталога кожухотрубчатых теплообменников
    /// </summary>
    public partial class ShellAndTubeDlgForm : Form
    {
        /// <summary>
        /// Must be assigned before the form loads: the Load handler reads TUBELAYOUTS through it.
        /// </summary>
        public OleDbConnection dbCon;
        private DataTable dtTubeLayouts;
        private int _selectedTubeLayout;

        public ShellAndTubeDlgForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Расположение труб, выбираемое при открытии диалога (0 - первое в списке)
        /// </summary>
        public int SelectedTubeLayout
        {
            set { _selectedTubeLayout = value; }
        }

        private void ShellAndTubeDlgForm_Load(object sender, EventArgs e)
        {
            // The catalogue's add loop shows this dialog again and again; Mono raises Load each
            // time, and the layout chosen last must stay, as the other fields do.
            if (dtTubeLayouts != null) return;
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = new OleDbCommand("SELECT * FROM TUBELAYOUTS ORDER BY TUBE_LAYOUT_ID;", dbCon);
            dtTubeLayouts = new DataTable("TUBELAYOUTS");
            da.Fill(dtTubeLayouts);

            TubeLayoutComboBox.DataSource = dtTubeLayouts;
            TubeLayoutComboBox.DisplayMember = "TUBE_LAYOUT_NAME";
            TubeLayoutComboBox.ValueMember = "TUBE_LAYOUT_ID";
            if (_selectedTubeLayout != 0)
                TubeLayoutComboBox.SelectedValue = _selectedTubeLayout;
        }
    }
}
