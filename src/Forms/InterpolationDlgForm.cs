/*
 * Shows a characteristic's table of points in a read-only grid and, when the button is clicked or
 * Enter is pressed, interpolates a typed argument and shows the result with its unit. The Charact
 * setter fills the labels and grid and stores the object that the click handler later interpolates
 * through.
 */
using System;
using System.Windows.Forms;

namespace HeatExchange.Forms
{
    /// <summary>
    /// Диалог интерполяции: показывает табличную зависимость и вычисляет ее значение для
    /// введенного аргумента
    /// </summary>
    public partial class InterpolationDlgForm : Form
    {
        /// <summary>
        /// Stays null until Charact is assigned, so assign it before the button can be used.
        /// </summary>
        private Characteristic _charact;

        public InterpolationDlgForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Зависимость с уже прочитанной из БД таблицей значений (DSeries)
        /// </summary>
        public Characteristic Charact
        {
            set
            {
                _charact = value;
                CharactNameLabel.Text = _charact.CharacteristicName + ", [" + _charact.UnitName + "]";
                PointsDataGridView.Columns["XColumn"].HeaderText = "X (" + _charact.DeterminingCharactID.ToString() + ")";
                PointsDataGridView.Columns["YColumn"].HeaderText = "Y(X) (" + _charact.DependentCharactID.ToString() + ")";
                // Clearing first makes a second assignment replace the rows instead of appending
                // to them.
                PointsDataGridView.Rows.Clear();
                for (int i = 0; i < _charact.DSeries.Size; i++)
                    PointsDataGridView.Rows.Add(_charact.DSeries.GetDataX(i), _charact.DSeries.GetDataY(i));
            }
        }

        private void InterpolateButton_Click(object sender, EventArgs e)
        {
            double x;
            // Parsing follows the current culture's decimal separator, and text that fails to
            // parse shows a message without calling InterpValue.
            if (Double.TryParse(ArgumentTextBox.Text, out x))
                ResultLabel.Text = "Y(" + x.ToString() + ") = " + _charact.InterpValue(x).ToString("G6") + " " + _charact.UnitName;
            else
                ResultLabel.Text = "Неверное значение аргумента";
        }
    }
}
