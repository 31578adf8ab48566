/*
 * Compile-only stand-in for Microsoft.Office.Interop.Excel: the types and members that
 * MainForm.ExportExcel names. Excel, the host program behind them, is not on these machines, so
 * starting it fails as it would where Excel is not installed.
 */
using System;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public class Application
    {
        public Application()
        {
            throw new NotSupportedException("Excel is not installed");
        }

        public Workbooks Workbooks { get; private set; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            throw new NotSupportedException("Excel is not installed");
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; private set; }
        public bool Saved { get; set; }

        public void SaveCopyAs(object filename)
        {
            throw new NotSupportedException("Excel is not installed");
        }
    }

    public class Sheets
    {
        public object this[object index]
        {
            get { throw new NotSupportedException("Excel is not installed"); }
        }
    }

    public class Worksheet
    {
        public Range Cells { get; private set; }
        public Range Columns { get; private set; }
    }

    public class Range
    {
        public object this[object row, object column]
        {
            get { throw new NotSupportedException("Excel is not installed"); }
            set { throw new NotSupportedException("Excel is not installed"); }
        }

        public Range EntireColumn { get; private set; }

        public object AutoFit()
        {
            throw new NotSupportedException("Excel is not installed");
        }
    }
}
