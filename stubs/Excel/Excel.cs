// A stand-in for Excel and its interop assembly (Microsoft.Office.Interop.Excel), which can't be had here.
// It holds only what the Export button calls; a workbook's sheet writes what is pasted into it to standard output.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>
        /// Setting this shows no window in this stub, unlike Excel, which shows its application
        /// window.
        /// </summary>
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>
        /// Template is ignored here, unlike Excel, which uses it to choose what the new workbook
        /// starts from.
        /// </summary>
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet() };

        public object this[object Index]
        {
            get { return sheets[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class Worksheet
    {
        internal Range selection;

        public Worksheet()
        {
            selection = new Range(this, 1, 1);
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1); }
        }

        public void PasteSpecial(object Format, object Link, object DisplayAsIcon, object IconFileName, object IconIndex, object IconLabel, object NoHTMLFormatting)
        {
            string[] rows = Clipboard.GetText().TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int i = 0; i < rows.Length; i++)
            {
                Console.WriteLine("Excel: row " + (selection.row + i) + ", from column " + selection.column + ": " + string.Join(" | ", rows[i].Split('\t')));
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int row;
        internal readonly int column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1); }
        }

        public object Select()
        {
            sheet.selection = this;
            return true;
        }
    }
}
