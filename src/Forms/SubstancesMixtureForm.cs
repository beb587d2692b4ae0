using System;
using System.ComponentModel;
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
            // The items and their characteristics are shared with the mixture the dialog was opened
            // for; the dialog works on copies of them, which reach that mixture only on OK.
            for (int i = 0; i < _mix.Count; i++)
            {
                SubstanceMassFraction smf = new SubstanceMassFraction();
                smf.Substance = new Substance(_mix[i].Substance);
                for (int j = 0; j < smf.Substance.Count; j++)
                {
                    smf.Substance[j] = new Characteristic(smf.Substance[j]);
                }
                smf.MassFractionPercentage = _mix[i].MassFractionPercentage;
                _mix[i] = smf;
            }
            foreach (SubstanceMassFraction smf in _mix)
            {
                ComponentsDataGridView.Rows.Add(smf.SubstanceName, smf.MassFractionPercentage);
            }
        }

        /// <summary>
        /// Shows the characteristics of the selected component that the mixture's process and phase
        /// leave visible; "Введенное значение" is typed here.
        /// </summary>
        private void ComponentsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // A BindingList: Mono leaves the columns of a plain List read-only.
            BindingList<Characteristic> shown = new BindingList<Characteristic>();
            DataGridViewRow row = ComponentsDataGridView.CurrentRow;

            CharacteristicsDataGridView.EndEdit();

            if (row != null && row.Index < _mix.Count)
            {
                Substance s = _mix[row.Index].Substance;
                s.UseMiscUnit = Properties.Settings.Default.UseMiscUnitsFlag;
                _mix.SetCharacteristicFilter(s);
                foreach (Characteristic ch in s)
                {
                    if (!ch.DontShow)
                        shown.Add(ch);
                }
            }
            CharacteristicsDataGridView.DataSource = shown;
            CharacteristicsDataGridView.Columns["DontShow"].Visible = false;
            CharacteristicsDataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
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
            // The fractions are written only here, into the copies made on load.
            ComponentsDataGridView.EndEdit();
            CharacteristicsDataGridView.EndEdit();
            for (int i = 0; i < _mix.Count; i++)
            {
                _mix[i].MassFractionPercentage = Convert.ToDouble(ComponentsDataGridView.Rows[i].Cells[1].Value);
            }
            _mix.MixName = MixNameTextBox.Text;
        }
    }
}
