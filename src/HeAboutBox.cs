/*
 * Sets the window title and both labels once, at construction, from the program-name resource and
 * the running assembly's version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace HeatTransfer
{
    /// <summary>
    /// Окно "О программе": наименование и версия программы
    /// </summary>
    public partial class HeAboutBox : Form
    {
        public HeAboutBox()
        {
            // Must come first: the labels are null until it creates them.
            InitializeComponent();

            this.Text = String.Format("О программе {0}", HeatExchange.Properties.Resources.ProgramName);
            this.ProductNameLabel.Text = HeatExchange.Properties.Resources.ProgramName;
            this.VersionLabel.Text = String.Format("Версия {0}", Assembly.GetExecutingAssembly().GetName().Version);
        }
    }
}
