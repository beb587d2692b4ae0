/*
 * Starts the application: it turns on visual styles, makes GDI text rendering the default and runs
 * MainForm's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

using HeatExchange.Forms;

namespace HeatExchange
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
