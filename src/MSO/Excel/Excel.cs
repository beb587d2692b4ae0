using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MSO.Excel
{
    /// <summary>
    /// Wraps one running Excel application and the sheet of the workbook made by NewDocument.
    /// Every call goes through late-bound reflection, as in MSO.Word.Word, so a wrong member name
    /// or argument type only fails at run time, as an exception thrown from InvokeMember.
    /// </summary>
    internal class Excel : IDisposable
    {
        public const string UID = "Excel.Application";

        // XlAxisType values of the two axes that AddNewChart titles.
        private const int xlCategory = 1;
        private const int xlValue = 2;

        private object oExcel;
        /// <summary>
        /// The active sheet of the new workbook. It is null until NewDocument has run, and the
        /// cell and chart calls then fail.
        /// </summary>
        private object oSheet;

        public Excel()
        {
            oExcel = Microsoft.VisualBasic.Interaction.CreateObject(UID);
        }

        /// <summary>
        /// Excel's Range is a property with parameters, so it is read with its arguments.
        /// </summary>
        private static object GetProperty(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, args);
        }

        private static void SetProperty(object target, string name, object value)
        {
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new object[] { value });
        }

        /// <summary>
        /// Arguments are passed by position, so their order must follow the parameter order of the
        /// Excel method being called.
        /// </summary>
        private static object CallMethod(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
        }

        /// <summary>
        /// A cell ("A1") or a block of cells ("A1:B6") of the current sheet.
        /// </summary>
        private object GetRange(string range)
        {
            return GetProperty(oSheet, "Range", range);
        }

        public bool Visible
        {
            set { SetProperty(oExcel, "Visible", value); }
        }

        /// <summary>
        /// Marks the active workbook saved, so Excel does not ask to save it when it is closed.
        /// </summary>
        public bool ActiveWorkBookSaved
        {
            set { SetProperty(GetProperty(oExcel, "ActiveWorkbook"), "Saved", value); }
        }

        public void NewDocument()
        {
            CallMethod(GetProperty(oExcel, "Workbooks"), "Add");
            oSheet = GetProperty(oExcel, "ActiveSheet");
        }

        public void SetValue(string cell, string value)
        {
            SetProperty(GetRange(cell), "Value", value);
        }

        public void SetFontBold(string range, bool bold)
        {
            SetProperty(GetProperty(GetRange(range), "Font"), "Bold", bold);
        }

        /// <summary>
        /// Embeds a chart of the range in the current sheet, with a title and both axis titles.
        /// </summary>
        public void AddNewChart(Excel.XlChartType ChartType, string range, string title, string xTitle, string yTitle)
        {
            object chartObjects = CallMethod(oSheet, "ChartObjects");
            // Left, top, width and height in points: the chart stands to the right of the first
            // columns.
            object chartObject = CallMethod(chartObjects, "Add", 240, 20, 480, 300);
            object chart = GetProperty(chartObject, "Chart");
            SetProperty(chart, "ChartType", ChartType);
            CallMethod(chart, "SetSourceData", GetRange(range));
            SetProperty(chart, "HasTitle", true);
            SetProperty(GetProperty(chart, "ChartTitle"), "Text", title);
            SetAxisTitle(chart, xlCategory, xTitle);
            SetAxisTitle(chart, xlValue, yTitle);
        }

        private static void SetAxisTitle(object chart, int axisType, string title)
        {
            object axis = CallMethod(chart, "Axes", axisType);
            SetProperty(axis, "HasTitle", true);
            SetProperty(GetProperty(axis, "AxisTitle"), "Text", title);
        }

        /// <summary>
        /// Fits the width of every column of the range to its contents.
        /// </summary>
        public void SetAutoColumnWidth(string range)
        {
            CallMethod(GetProperty(GetRange(range), "Columns"), "AutoFit");
        }

        /// <summary>
        /// Releases only the application reference, as Word does. Excel itself stays open with the
        /// workbook.
        /// </summary>
        public void Dispose()
        {
            if (Marshal.IsComObject(oExcel)) Marshal.ReleaseComObject(oExcel);
            GC.GetTotalMemory(true);
        }

        public enum XlChartType
        {
            xlLine = 4,
        }
    }
}
