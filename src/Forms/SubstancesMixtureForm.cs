using System;
using System.Windows.Forms;

namespace HeatExchange.Forms
{
    public partial class SubstancesMixtureForm : Form
    {
        private SubstancesMixture _mix;

        public SubstancesMixtureForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The mixture being edited; the grid rows follow its items by index.
        /// </summary>
        public SubstancesMixture Mix
        {
            get { return _mix; }
            set { _mix = value; }
        }

        private void SubstancesMixtureForm_Load(object sender, EventArgs e)
        {
            MixNameTextBox.Text = _mix.MixName;
            foreach (SubstanceMassFraction smf in _mix)
            {
                ComponentsDataGridView.Rows.Add(smf.SubstanceName, smf.MassFractionPercentage);
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            SubstancesView view = new SubstancesView();
            view.DbConnection = MyUtils.DbConnection;
            view.SubstanceType = 1;

            if (view.ShowDialog(this) == DialogResult.OK && view.SelectedId != 0)
            {
                Substance s = new Substance(1);
                s.SubstanceID = view.SelectedId;
                s.SubstanceDBName = view.SelectedName;
                s.SubstanceName = view.SelectedName;
                s.ReadCharacteristicsFromDB(MyUtils.DbConnection);

                // The new component takes what is left up to 100 per cent.
                double rest = 100.0;
                foreach (DataGridViewRow row in ComponentsDataGridView.Rows)
                {
                    rest -= Convert.ToDouble(row.Cells[1].Value);
                }

                SubstanceMassFraction smf = new SubstanceMassFraction();
                smf.Substance = s;
                _mix.Add(smf);
                ComponentsDataGridView.Rows.Add(smf.SubstanceName, Math.Max(rest, 0.0));
            }
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (ComponentsDataGridView.CurrentRow != null)
            {
                int i = ComponentsDataGridView.CurrentRow.Index;
                _mix.RemoveAt(i);
                ComponentsDataGridView.Rows.RemoveAt(i);
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // The fractions are written only here: the items are shared with the mixture the
            // dialog was opened for, which must stay as it was on Cancel.
            ComponentsDataGridView.EndEdit();
            for (int i = 0; i < _mix.Count; i++)
            {
                _mix[i].MassFractionPercentage = Convert.ToDouble(ComponentsDataGridView.Rows[i].Cells[1].Value);
            }
            _mix.MixName = MixNameTextBox.Text;
        }
    }
}
