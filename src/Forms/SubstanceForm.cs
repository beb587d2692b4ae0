using System;
using System.Windows.Forms;

namespace HeatExchange.Forms
{
    public partial class SubstanceForm : Form
    {
        private Substance _substance;
        // The substance chosen in SubstancesView; 0 while nothing has been chosen.
        private int _selectedId;
        private string _selectedName;

        public SubstanceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The substance being edited. After OK with a new choice it is a new substance of the same
        /// type with its characteristics read from the database.
        /// </summary>
        public Substance Substance
        {
            get { return _substance; }
            set { _substance = value; }
        }

        private void SubstanceForm_Load(object sender, EventArgs e)
        {
            SubstanceNameTextBox.Text = _substance.ToString();
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            SubstancesView view = new SubstancesView();
            view.DbConnection = MyUtils.DbConnection;
            view.SubstanceType = _substance.SubstanceType;

            if (view.ShowDialog(this) == DialogResult.OK && view.SelectedId != 0)
            {
                _selectedId = view.SelectedId;
                _selectedName = view.SelectedName;
                SubstanceNameTextBox.Text = _selectedName;
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // Without a new choice the substance goes back as it came.
            if (_selectedId != 0)
            {
                Substance s = new Substance(_substance.SubstanceType);
                s.SubstanceID = _selectedId;
                s.SubstanceDBName = _selectedName;
                s.SubstanceName = _selectedName;
                // Reads every curve together with its units.
                s.ReadCharacteristicsFromDB(MyUtils.DbConnection);
                _substance = s;
            }
        }
    }
}
