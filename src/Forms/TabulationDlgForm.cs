using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

namespace HeatExchange.Forms
{
    /// <summary>
    /// Диалог "Табличная зависимость": наименование, определяющая и зависимая характеристики
    /// </summary>
    public partial class TabulationDlgForm : Form
    {
        /// <summary>
        /// Must be assigned before the form loads: the Load handler reads CHARACTERISTICS through it.
        /// </summary>
        public OleDbConnection dbCon;
        private int _selectedAbscissaId;
        private int _selectedOrdinateId;

        public TabulationDlgForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Определяющая характеристика, выбираемая при открытии диалога (0 - первая в списке)
        /// </summary>
        public int SelectedAbscissaId
        {
            set { _selectedAbscissaId = value; }
        }

        /// <summary>
        /// Зависимая характеристика, выбираемая при открытии диалога (0 - первая в списке)
        /// </summary>
        public int SelectedOrdinateId
        {
            set { _selectedOrdinateId = value; }
        }

        private void TabulationDlgForm_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The same characteristics as the editor's name columns show, as "short name, [unit] - name".
            sb.Append("SELECT CHARACTERISTICS.CHARACTERISTIC_ID, [CHARACTERISTICS].[SHORT_NAME] & ', [' & [UNITS].[UNIT_NAME] & '] - ' & [CHARACTERISTICS].[CHARACTERISTIC_NAME] AS FULLNAME ");
            sb.Append("FROM CHARACTERISTICS LEFT JOIN UNITS ON CHARACTERISTICS.BASE_UNIT_ID = UNITS.UNIT_ID ");
            sb.Append("WHERE (CHARACTERISTICS.DONT_SHOW=False) ");
            sb.Append("ORDER BY CHARACTERISTICS.SHORT_NAME;");
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = new OleDbCommand(sb.ToString(), dbCon);
            DataTable dtAbscissa = new DataTable("CHARACTERISTICS");
            da.Fill(dtAbscissa);

            // Each combo gets its own table, otherwise both would share one current row.
            AbscissaTypeComboBox.DataSource = dtAbscissa;
            AbscissaTypeComboBox.DisplayMember = "FULLNAME";
            AbscissaTypeComboBox.ValueMember = "CHARACTERISTIC_ID";
            OrdinateTypeComboBox.DataSource = dtAbscissa.Copy();
            OrdinateTypeComboBox.DisplayMember = "FULLNAME";
            OrdinateTypeComboBox.ValueMember = "CHARACTERISTIC_ID";
            if (_selectedAbscissaId != 0)
                AbscissaTypeComboBox.SelectedValue = _selectedAbscissaId;
            if (_selectedOrdinateId != 0)
                OrdinateTypeComboBox.SelectedValue = _selectedOrdinateId;
        }
    }
}
