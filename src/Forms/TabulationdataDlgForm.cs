using System.Windows.Forms;

namespace HeatExchange.Forms
{
    /// <summary>
    /// Диалог "Значение характеристики": одна точка X, Y табличной зависимости
    /// </summary>
    public partial class TabulationdataDlgForm : Form
    {
        public TabulationdataDlgForm()
        {
            InitializeComponent();
        }
    }
}
