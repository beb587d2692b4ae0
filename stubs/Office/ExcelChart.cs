// Stands in for the chart of Microsoft Excel's object model that MSO.Excel.Excel.AddNewChart sets up
// (part of the Excel stand-in, ExcelApplication.cs): its type, data range, title and axis titles,
// drawn as a line chart of the range's cells.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace OfficeStubs
{
    public class ExcelChart : Panel
    {
        private readonly ExcelAxis categoryAxis = new ExcelAxis(), valueAxis = new ExcelAxis();

        public ExcelChart()
        {
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            DoubleBuffered = true;
        }

        public object ChartType { get; set; }

        public object HasTitle { get; set; }

        public ExcelTitle ChartTitle { get; } = new ExcelTitle();

        internal ExcelRange Source { get; private set; }

        public void SetSourceData(object source)
        {
            Source = (ExcelRange)source;
            Invalidate();
        }

        /// <summary>
        /// XlAxisType: 1 the category (X) axis, 2 the value (Y) axis.
        /// </summary>
        public ExcelAxis Axes(object type) => Convert.ToInt32(type) == 1 ? categoryAxis : valueAxis;

        private static string TitleOf(object hasTitle, ExcelTitle title) => Convert.ToBoolean(hasTitle) ? Convert.ToString(title.Text) : "";

        private string CellText(int column, int row) => Convert.ToString(Source.Sheet.Cell(Source.Cells.Left + column, Source.Cells.Top + row).Value);

        /// <summary>
        /// The first column of the range gives the categories, spaced evenly along X; each further
        /// column is a line of values. A cell that is not a number leaves a gap in its line.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
            using (Font bold = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
                g.DrawString(TitleOf(HasTitle, ChartTitle), bold, Brushes.Black, Width / 2, 6, center);
            g.DrawString(ChartType + "  " + Source?.Address, Font, Brushes.Gray, 2, Height - Font.Height - 4);
            Rectangle plot = Rectangle.FromLTRB(75, 35, Width - 20, Height - 65);
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(TitleOf(categoryAxis.HasTitle, categoryAxis.AxisTitle), Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + 22, center);
            g.TranslateTransform(4, plot.Top + plot.Height / 2);
            g.RotateTransform(-90);
            g.DrawString(TitleOf(valueAxis.HasTitle, valueAxis.AxisTitle), Font, Brushes.Black, 0, 0, center);
            g.ResetTransform();
            if (Source == null)
                return;

            int columns = Source.Cells.Width, n = Source.Cells.Height;
            double?[,] values = new double?[columns, n];
            double min = double.MaxValue, max = double.MinValue;
            for (int s = 1; s < columns; s++)
                for (int i = 0; i < n; i++)
                {
                    double v;
                    if (!double.TryParse(CellText(s, i), NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                        continue;
                    values[s, i] = v;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            if (min > max)
                return;
            if (min == max)
            {
                min -= 1;
                max += 1;
            }
            Func<int, float> x = i => plot.Left + plot.Width * (i + 0.5f) / n;
            Func<double, float> y = v => (float)(plot.Bottom - plot.Height * (v - min) / (max - min));

            // Five marks on the value axis; on the category axis every step-th category is named.
            for (int k = 0; k <= 4; k++)
            {
                double v = min + (max - min) * k / 4;
                g.DrawLine(Pens.Gainsboro, plot.Left, y(v), plot.Right, y(v));
                string mark = v.ToString("G4");
                g.DrawString(mark, Font, Brushes.Black, plot.Left - 4 - g.MeasureString(mark, Font).Width, y(v) - Font.Height / 2);
            }
            for (int i = 0; i < n; i += Math.Max(1, n / 8))
                g.DrawString(CellText(0, i), Font, Brushes.Black, x(i), plot.Bottom + 4, center);

            Color[] colors = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen };
            for (int s = 1; s < columns; s++)
                using (Pen pen = new Pen(colors[(s - 1) % colors.Length], 2))
                    for (int i = 0; i < n; i++)
                        if (values[s, i] != null)
                        {
                            if (i > 0 && values[s, i - 1] != null)
                                g.DrawLine(pen, x(i - 1), y(values[s, i - 1].Value), x(i), y(values[s, i].Value));
                            g.FillEllipse(pen.Brush, x(i) - 3, y(values[s, i].Value) - 3, 6, 6);
                        }
        }
    }
}
