using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace HeatExchange.Forms
{
    /// <summary>
    /// Диалог "Вещество": наименование, назначение и признак "Не отображать"
    /// </summary>
    public partial class SubstanseDlgForm : Form
    {
        /// <summary>
        /// Must be assigned before the form loads: the Load handler reads SUBSTANCESTYPES through it.
        /// </summary>
        public OleDbConnection dbCon;
        private DataTable dtSubstancesTypes;
        private int _selectedSubstancesType;

        public SubstanseDlgForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Тип вещества, выбираемый при открытии диалога (0 - первый в списке)
        /// </summary>
        public int SelectedSubstancesType
        {
            set { _selectedSubstancesType = value; }
        }

        private void SubstanseDlgForm_Load(object sender, EventArgs e)
        {
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = new OleDbCommand("SELECT * FROM SUBSTANCESTYPES ORDER BY SUBSTANCE_TYPE_ID;", dbCon);
            dtSubstancesTypes = new DataTable("SUBSTANCESTYPES");
            da.Fill(dtSubstancesTypes);

            SubstanceTypeComboBox.DataSource = dtSubstancesTypes;
            SubstanceTypeComboBox.DisplayMember = "SUBSTANCE_TYPE_NAME";
            SubstanceTypeComboBox.ValueMember = "SUBSTANCE_TYPE_ID";
            if (_selectedSubstancesType != 0)
                SubstanceTypeComboBox.SelectedValue = _selectedSubstancesType;
        }
    }
}
