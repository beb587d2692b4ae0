// Stands in for Microsoft Excel ("Excel.Application"), which MSO.Excel.Excel drives by late binding
// when a dependency is sent to Excel from the substance-properties editor. Interaction.CreateObject
// makes this class on Mono, where there is no COM. It holds only what that export reaches: made
// visible, it shows the cells of its sheet (bold where set) and the chart asked for (ExcelChart.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OfficeStubs
{
    [ProgId("Excel.Application")]
    public class ExcelApplication
    {
        internal readonly Form Window = new Form { Text = "Excel", Size = new Size(1000, 520) };

        public ExcelApplication()
        {
            Workbooks = new ExcelWorkbooks(this);
        }

        public object Visible
        {
            set { Window.Visible = Convert.ToBoolean(value); }
        }

        public ExcelWorkbooks Workbooks { get; }

        public ExcelWorkbook ActiveWorkbook { get; internal set; }

        public ExcelWorksheet ActiveSheet => ActiveWorkbook.Sheet;
    }

    public class ExcelWorkbooks
    {
        private readonly ExcelApplication app;
        private int count;

        internal ExcelWorkbooks(ExcelApplication app) { this.app = app; }

        /// <summary>
        /// A new workbook of one empty sheet becomes the active one and takes the window.
        /// </summary>
        public ExcelWorkbook Add()
        {
            app.Window.Controls.Clear();
            app.ActiveWorkbook = new ExcelWorkbook { Sheet = new ExcelWorksheet(app.Window) };
            app.Window.Text = "Книга" + ++count + " - Excel";
            return app.ActiveWorkbook;
        }
    }

    public class ExcelWorkbook
    {
        internal ExcelWorksheet Sheet;

        public object Saved { get; set; }
    }

    public class ExcelWorksheet
    {
        internal readonly Form Window;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, BackgroundColor = Color.White
        };

        internal ExcelWorksheet(Form window)
        {
            Window = window;
            window.Controls.Add(Grid);
        }

        /// <summary>
        /// Excel's Range property: a cell ("A1") or a block of cells ("A1:B6").
        /// </summary>
        [IndexerName("Range")]
        public ExcelRange this[object address] => new ExcelRange(this, Convert.ToString(address));

        public ExcelChartObjects ChartObjects() => new ExcelChartObjects(this);

        /// <summary>
        /// The cell in a column and row counted from 0; the grid grows to hold it.
        /// </summary>
        internal DataGridViewCell Cell(int column, int row)
        {
            while (Grid.ColumnCount <= column)
                Grid.Columns.Add(ColumnName(Grid.ColumnCount), ColumnName(Grid.ColumnCount));
            while (Grid.RowCount <= row)
                Grid.Rows[Grid.Rows.Add()].HeaderCell.Value = Grid.RowCount.ToString();
            return Grid[column, row];
        }

        private static string ColumnName(int column)
        {
            return (column < 26 ? "" : ColumnName(column / 26 - 1)) + (char)('A' + column % 26);
        }
    }

    public class ExcelRange
    {
        internal readonly ExcelWorksheet Sheet;
        internal readonly string Address;
        /// <summary>
        /// X is the column and Y the row, both counted from 0.
        /// </summary>
        internal readonly Rectangle Cells;

        internal ExcelRange(ExcelWorksheet sheet, string address)
        {
            Sheet = sheet;
            Address = address;
            string[] corners = address.Split(':');
            Point a = ParseCell(corners[0]), b = ParseCell(corners[corners.Length - 1]);
            Cells = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X) + 1, Math.Max(a.Y, b.Y) + 1);
        }

        private static Point ParseCell(string cell)
        {
            int column = 0, i = 0;
            for (; char.IsLetter(cell[i]); i++)
                column = column * 26 + char.ToUpperInvariant(cell[i]) - 'A' + 1;
            return new Point(column - 1, int.Parse(cell.Substring(i)) - 1);
        }

        internal IEnumerable<DataGridViewCell> All()
        {
            for (int row = Cells.Top; row < Cells.Bottom; row++)
                for (int column = Cells.Left; column < Cells.Right; column++)
                    yield return Sheet.Cell(column, row);
        }

        /// <summary>
        /// Every cell of the range takes the value.
        /// </summary>
        public object Value
        {
            set { foreach (DataGridViewCell cell in All()) cell.Value = value; }
        }

        public ExcelFont Font => new ExcelFont { Range = this };

        /// <summary>
        /// The same cells, taken column by column.
        /// </summary>
        public ExcelRange Columns => this;

        public void AutoFit()
        {
            for (int column = Cells.Left; column < Math.Min(Cells.Right, Sheet.Grid.ColumnCount); column++)
                Sheet.Grid.AutoResizeColumn(column);
        }
    }

    public class ExcelFont
    {
        internal ExcelRange Range;

        public object Bold
        {
            set
            {
                FontStyle style = Convert.ToBoolean(value) ? FontStyle.Bold : FontStyle.Regular;
                foreach (DataGridViewCell cell in Range.All())
                    cell.Style.Font = new Font(Range.Sheet.Grid.Font, style);
            }
        }
    }

    public class ExcelChartObjects
    {
        private readonly ExcelWorksheet sheet;

        internal ExcelChartObjects(ExcelWorksheet sheet) { this.sheet = sheet; }

        /// <summary>
        /// A chart over the cells, placed and sized in points (4/3 of a pixel at 96 dpi).
        /// </summary>
        public ExcelChartObject Add(object left, object top, object width, object height)
        {
            Func<object, int> pixels = points => (int)(Convert.ToDouble(points) * 4 / 3);
            ExcelChart chart = new ExcelChart { Bounds = new Rectangle(pixels(left), pixels(top), pixels(width), pixels(height)) };
            sheet.Window.Controls.Add(chart);
            chart.BringToFront();
            return new ExcelChartObject { Chart = chart };
        }
    }

    public class ExcelChartObject
    {
        public ExcelChart Chart { get; internal set; }
    }

    public class ExcelTitle
    {
        public object Text { get; set; }
    }

    public class ExcelAxis
    {
        public object HasTitle { get; set; }

        public ExcelTitle AxisTitle { get; } = new ExcelTitle();
    }
}
