// Stand-in for Microsoft.Office.Interop.Excel (Excel, a host program that can't run here, reached
// through COM interop that no registry here serves). Only the members SiWaWa calls: the cells hold
// what the program writes, SaveAs writes the sheet as tab-separated lines, OpenXML reads an XML file
// into a sheet and, the application being visible, shows it on standard output.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlXmlLoadOption { xlXmlLoadImportToList = 2 }

    public enum XlFileFormat { xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlExclusive = 3 }

    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public class Application
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public Workbooks Workbooks { get; }

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>
        /// Die Zellen des aktiven Blatts (des zuletzt geöffneten Workbooks).
        /// </summary>
        public Range Cells
        {
            get { return ((Worksheet)Workbooks.Last().ActiveSheet).Cells; }
        }

        public void Quit()
        {
        }
    }

    public class Workbooks : List<Workbook>
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public new Workbook Add(object template)
        {
            Workbook workbook = new Workbook();
            base.Add(workbook);
            return workbook;
        }

        /// <summary>
        /// Liest jede Tabelle der XML-Datei nacheinander in das Blatt, die Kopfzeile zuerst.
        /// </summary>
        public Workbook OpenXML(string filename, object stylesheets, object loadOption)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(filename);
            Workbook workbook = Add(null);
            Worksheet sheet = (Worksheet)workbook.ActiveSheet;
            sheet.Name = Path.GetFileNameWithoutExtension(filename);
            int zeile = 1;
            foreach (DataTable dt in ds.Tables)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    sheet.Cells[zeile, c + 1] = dt.Columns[c].ColumnName;
                }
                foreach (DataRow dr in dt.Rows)
                {
                    zeile++;
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        sheet.Cells[zeile, c + 1] = dr[c].ToString();
                    }
                }
                zeile++;
            }
            if (application.Visible)
            {
                sheet.schreibe(Console.Out);
            }
            return workbook;
        }
    }

    public class Sheets : List<Worksheet>
    {
        /// <summary>
        /// Blätter werden wie in Excel ab 1 gezählt.
        /// </summary>
        public new object this[object index]
        {
            get { return base[Convert.ToInt32(index) - 1]; }
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets { new Worksheet() };

        public object ActiveSheet
        {
            get { return Worksheets[1]; }
        }

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            using (StreamWriter writer = new StreamWriter((string)filename))
            {
                ((Worksheet)ActiveSheet).schreibe(writer);
            }
        }

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> zellen = new Dictionary<Tuple<int, int>, object>();

        public string Name { get; set; } = "Tabelle1";

        public Range Cells { get; }

        public Range Range
        {
            get { return Cells; }
        }

        public Worksheet()
        {
            Cells = new Range(this, 1, 1, 1, 1);
        }

        /// <summary>
        /// Schreibt das Blatt zeilenweise, die Zellen durch Tabulatoren getrennt.
        /// </summary>
        internal void schreibe(TextWriter writer)
        {
            int zeilen = zellen.Count > 0 ? zellen.Keys.Max(k => k.Item1) : 0;
            int spalten = zellen.Count > 0 ? zellen.Keys.Max(k => k.Item2) : 0;
            for (int r = 1; r <= zeilen; r++)
            {
                string[] werte = new string[spalten];
                for (int c = 1; c <= spalten; c++)
                {
                    object wert;
                    werte[c - 1] = zellen.TryGetValue(Tuple.Create(r, c), out wert) ? Convert.ToString(wert) : "";
                }
                writer.WriteLine(string.Join("\t", werte));
            }
        }
    }

    /// <summary>
    /// Ein Zellblock eines Blatts; ein Wert, der noch keinem Blatt gehört, entsteht aus einem Text.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int zeile, spalte, zeilen, spalten;
        private object wert;

        internal Range(Worksheet sheet, int zeile, int spalte, int zeilen, int spalten)
        {
            this.sheet = sheet;
            this.zeile = zeile;
            this.spalte = spalte;
            this.zeilen = zeilen;
            this.spalten = spalten;
        }

        public static implicit operator Range(string text)
        {
            return new Range(null, 0, 0, 1, 1) { wert = text };
        }

        /// <summary>
        /// Mit zwei Zahlen die Zelle (Zeile, Spalte) relativ zum Block, mit zwei Zellen der Block dazwischen.
        /// </summary>
        public Range this[object a, object b]
        {
            get
            {
                Range von = a as Range;
                Range bis = b as Range;
                if (von != null && bis != null)
                {
                    return new Range(sheet, von.zeile, von.spalte, bis.zeile - von.zeile + 1, bis.spalte - von.spalte + 1);
                }
                return new Range(sheet, zeile + Convert.ToInt32(a) - 1, spalte + Convert.ToInt32(b) - 1, 1, 1);
            }
            set
            {
                this[a, b].Value2 = value.Value2;
            }
        }

        public object NumberFormat { get; set; }

        public object Value2
        {
            get
            {
                if (sheet == null)
                {
                    return wert;
                }
                object inhalt;
                return sheet.zellen.TryGetValue(Tuple.Create(zeile, spalte), out inhalt) ? inhalt : null;
            }
            set
            {
                object[,] block = value as object[,];
                for (int r = 0; r < zeilen; r++)
                {
                    for (int c = 0; c < spalten; c++)
                    {
                        sheet.zellen[Tuple.Create(zeile + r, spalte + c)] = block != null ? block[r, c] : value;
                    }
                }
            }
        }
    }
}
