/*
 * Exercises the Word and Excel exports. The first test writes a bold header line and a value line
 * into the heat exchanger report and exports it. It then finds the window the export leaves open
 * through Application.OpenForms and checks its text and bold runs. The second test counts the
 * points of the current tabulation and sends that tabulation to Excel. It then checks the grid and
 * chart that appear against that count. Each test disposes the window it finds.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HeatExchange.Forms;
using HeatExchange.RichTextBoxUtils;
using OfficeStubs;
using Xunit;

namespace HeatExchange.Tests
{
    public class OfficeTests : FreshDatabase
    {
        // The control of the given type that a stand-in's window, still open after the export, shows.
        private static T Shown<T>() where T : Control
        {
            // Only direct child controls of each open form are searched, and Single throws unless
            // exactly one matches, so a window left open by another test breaks the lookup.
            return Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<T>()).Single();
        }

        [Fact]
        public void ReportPassedToWordKeepsItsTextAndFormatting()
        {
            using (HeatExchangerForm form = new HeatExchangerForm())
            {
                form.Show();
                RichTextBox report = (RichTextBox)form.Controls.Find("ResultRichTextBox", true)[0];
                LinesFormatter f = new LinesFormatter();
                f.AddHeader1Line(report, "Теплообменник «труба в трубе»");
                f.AddVarValueLine(report, "Поверхность теплообмена, м²", "12,3 — с запасом");

                form.ToWinWord();

                using (RichTextBox document = Shown<RichTextBox>())
                {
                    // Trailing whitespace is trimmed on both sides, so only the text content is
                    // compared.
                    Assert.Equal(report.Text.TrimEnd(), document.Text.TrimEnd());
                    // The first five characters fall in the header line, which must stay bold;
                    // "м²" lies in the value line, which must not be bold.
                    document.Select(0, 5);
                    Assert.True(document.SelectionFont.Bold);
                    document.Select(document.Text.IndexOf("м²"), 2);
                    Assert.False(document.SelectionFont.Bold);
                    document.FindForm().Dispose();
                }
            }
        }

        [Fact]
        public void DependencySentToExcelShowsItsHeaderPointsAndChart()
        {
            int points;
            using (Form spf = new SubstancesPropertiesForm())
            {
                spf.Show();
                // Queued window messages are processed before the point count is read from the
                // bound source.
                Application.DoEvents();
                points = ((BindingNavigator)spf.Controls.Find("TabulationdataBindingNavigator", true)[0]).BindingSource.Count;
                ((BindingNavigator)spf.Controls.Find("TabulationsBindingNavigator", true)[0]).Items["bindingNavigatorSendToExcelItem"].PerformClick();
            }

            ExcelChart chart = Shown<ExcelChart>();
            Form excel = chart.FindForm();
            DataGridView cells = excel.Controls.OfType<DataGridView>().Single();
            Assert.True(points > 1);
            // One header row plus one row per point: with 10 points the grid has 11 rows and the
            // chart source is A2:B11.
            Assert.Equal(points + 1, cells.RowCount);
            Assert.True(cells[1, 0].InheritedStyle.Font.Bold);
            Assert.False(cells[1, 1].InheritedStyle.Font.Bold);
            // Every data row's second cell must parse as a number; the header row is skipped.
            Assert.All(cells.Rows.Cast<DataGridViewRow>().Skip(1), r => double.Parse((string)r.Cells[1].Value));
            Assert.Equal("A2:B" + (points + 1), chart.Source.Address);
            Assert.Equal(4, Convert.ToInt32(chart.ChartType));
            Assert.Equal(cells[1, 0].Value, chart.Axes(2).AxisTitle.Text);
            excel.Dispose();
        }
    }
}
