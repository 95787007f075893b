// Stand-in for System.Windows.Forms.DataVisualization.Charting, the chart control of the .NET Framework.
// Mono's copy of that library is a skeleton and no registry here serves it. This file holds only the
// types and members that SiWaWa calls: it keeps what the program sets, paints it plainly (areas, axes,
// lines, columns, stacked columns, points, legends, titles, vertical line annotations), answers
// HitTest and PixelPositionToValue from the painted layout and prints through a PrintDocument.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Column, StackedColumn }

    public enum IntervalAutoMode { VariableCount }

    public enum AxisType { Primary, Secondary }

    public enum ChartElementType { Nothing, DataPoint, LegendItem, PlottingArea }

    public enum LegendStyle { Column }

    /// <summary>
    /// Lage in Prozent des Charts (bzw. der ChartArea bei InnerPlotPosition); ohne Breite und Höhe automatisch.
    /// </summary>
    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public ElementPosition() { }

        public ElementPosition(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height;
        }

        internal bool Auto { get { return Width <= 0 && Height <= 0; } }

        internal RectangleF In(RectangleF r, float hoeheStandard)
        {
            float h = Height > 0 ? r.Height * Height / 100 : hoeheStandard;
            return new RectangleF(r.X + r.Width * X / 100, r.Y + r.Height * Y / 100, r.Width * Width / 100, h);
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// Interval is stored but never read, because grid lines are drawn at the axis ticks; the
        /// real Chart spaces major grid lines by Grid.Interval when it is set.
        /// </summary>
        public double Interval { get; set; } = double.NaN;
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class AxisScaleView
    {
        /// <summary>
        /// Zoomable is only stored and nothing here zooms, whereas the real Chart zooms a zoomable
        /// axis to a range the user selects with the cursor.
        /// </summary>
        public bool Zoomable { get; set; }
    }

    /// <summary>
    /// Every setting here is only stored: this stub draws no cursor line or selection and handles
    /// no mouse selection, unlike the real Chart, where IsUserEnabled and IsUserSelectionEnabled
    /// let the user place a cursor and select a range with the mouse.
    /// </summary>
    public class Cursor
    {
        public double SelectionStart { get; set; } = double.NaN;
        public double SelectionEnd { get; set; } = double.NaN;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
        public Color SelectionColor { get; set; }
        public double Interval { get; set; } = 1;
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; } = double.NaN;
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        internal ChartArea area;
        internal bool istX;
        // gezeichnete Skala und ihre Pixel (bei X links/rechts, bei Y unten/oben)
        internal double min = 0, max = 1, schritt = 1;
        internal float pixelVon, pixelBis;

        /// <summary>
        /// Rechnet eine Pixelposition im Chart in den Achsenwert der zuletzt berechneten Skala um.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            if (area != null && area.chart != null)
            {
                area.berechneLayout(area.chart.ClientSize);
            }
            return min + (position - pixelVon) / (pixelBis - pixelVon) * (max - min);
        }

        internal float wertZuPixel(double wert)
        {
            return (float)(pixelVon + (wert - min) / (max - min) * (pixelBis - pixelVon));
        }

        /// <summary>
        /// Setzt die Skala aus Minimum/Maximum oder, wo nicht gesetzt, aus den Daten.
        /// </summary>
        internal void skaliere(double datenMin, double datenMax, bool runden)
        {
            min = double.IsNaN(Minimum) ? datenMin : Minimum;
            max = double.IsNaN(Maximum) ? datenMax : Maximum;
            if (max <= min)
            {
                max = min + 1;
            }
            schritt = Interval > 0 ? Interval : schoenerSchritt((max - min) / 6);
            if (runden && double.IsNaN(Maximum))
            {
                max = Math.Ceiling(max / schritt - 1e-9) * schritt;
            }
        }

        private static double schoenerSchritt(double roh)
        {
            double groesse = Math.Pow(10, Math.Floor(Math.Log10(roh)));
            foreach (double f in new double[] { 1, 2, 5, 10 })
            {
                if (f * groesse >= roh)
                {
                    return f * groesse;
                }
            }
            return 10 * groesse;
        }

        internal IEnumerable<double> ticks()
        {
            for (double w = Math.Ceiling(min / schritt - 1e-9) * schritt; w <= max + schritt * 1e-9; w += schritt)
            {
                yield return Math.Round(w, 10);
            }
        }
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; } = Color.Empty;
        public Axis AxisX { get; } = new Axis { istX = true };
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public ElementPosition Position { get; set; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition();

        internal Chart chart;
        internal RectangleF plot;
        // kleinster Abstand zweier X-Werte: Breite einer Säule samt Zwischenraum
        internal double abstand = 1;

        public ChartArea()
        {
            AxisX.area = AxisY.area = AxisY2.area = this;
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// Die Achsen werden bei jedem Zeichnen aus den Daten berechnet; hier wird nur neu gezeichnet.
        /// </summary>
        public void RecalculateAxesScale()
        {
            // The real Chart recomputes the axis scales during this call; here nothing is
            // computed, and the scales change only when berechneLayout runs for painting,
            // printing, HitTest or PixelPositionToValue.
            if (chart != null)
            {
                chart.Invalidate();
            }
        }

        internal List<Series> serien()
        {
            return chart.Series.Where(s => s.Enabled && (s.ChartArea == Name || (s.ChartArea == "" && chart.ChartAreas.IndexOf(this) == 0))).ToList();
        }

        internal static bool istSaeule(Series s)
        {
            return s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.StackedColumn;
        }

        internal void berechneLayout(Size groesse)
        {
            RectangleF aussen = new RectangleF(0, 0, groesse.Width, groesse.Height);
            if (!Position.Auto)
            {
                aussen = Position.In(aussen, 0);
            }
            plot = InnerPlotPosition.Auto
                ? new RectangleF(aussen.X + 60, aussen.Y + 10, Math.Max(aussen.Width - 75, 1), Math.Max(aussen.Height - 50, 1))
                : InnerPlotPosition.In(aussen, 0);

            List<Series> liste = serien();
            List<DataPoint> punkte = liste.SelectMany(s => s.Points).ToList();
            double xMin = punkte.Count > 0 ? punkte.Min(p => p.XValue) : 0;
            double xMax = punkte.Count > 0 ? punkte.Max(p => p.XValue) : 1;
            List<double> xWerte = punkte.Select(p => p.XValue).Distinct().OrderBy(x => x).ToList();
            abstand = xWerte.Count > 1 ? Enumerable.Range(1, xWerte.Count - 1).Min(i => xWerte[i] - xWerte[i - 1]) : 1;
            if (liste.Any(istSaeule))
            {
                xMin -= abstand / 2;
                xMax += abstand / 2;
            }
            AxisX.skaliere(xMin, xMax, false);
            skaliereY(AxisY, liste.Where(s => s.YAxisType == AxisType.Primary));
            skaliereY(AxisY2, liste.Where(s => s.YAxisType == AxisType.Secondary));

            AxisX.pixelVon = plot.Left;
            AxisX.pixelBis = plot.Right;
            AxisY.pixelVon = AxisY2.pixelVon = plot.Bottom;
            AxisY.pixelBis = AxisY2.pixelBis = plot.Top;
        }

        private static void skaliereY(Axis achse, IEnumerable<Series> liste)
        {
            List<double> werte = liste.Where(s => s.ChartType != SeriesChartType.StackedColumn).SelectMany(s => s.Points).Select(p => p.YValues[0]).ToList();
            werte.AddRange(liste.Where(s => s.ChartType == SeriesChartType.StackedColumn).SelectMany(s => s.Points)
                .GroupBy(p => p.XValue).Select(g => g.Sum(p => p.YValues[0])));
            achse.skaliere(Math.Min(0, werte.Count > 0 ? werte.Min() : 0), werte.Count > 0 ? werte.Max() : 1, true);
        }

        /// <summary>
        /// Rechtecke der Säulen: mehrere Säulenserien stehen nebeneinander, gestapelte übereinander.
        /// </summary>
        internal IEnumerable<Tuple<Series, int, RectangleF>> saeulen()
        {
            List<Series> liste = serien();
            List<Series> nebeneinander = liste.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            float einheit = Math.Abs(AxisX.wertZuPixel(abstand) - AxisX.wertZuPixel(0));
            float band = Math.Max(einheit * 0.8f, 1);
            Dictionary<double, double> gestapelt = new Dictionary<double, double>();
            foreach (Series s in liste.Where(istSaeule))
            {
                Axis y = s.YAxisType == AxisType.Secondary ? AxisY2 : AxisY;
                bool stapel = s.ChartType == SeriesChartType.StackedColumn;
                float breite = stapel ? band : band / nebeneinander.Count;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    double basis = 0;
                    if (stapel)
                    {
                        gestapelt.TryGetValue(p.XValue, out basis);
                        gestapelt[p.XValue] = basis + p.YValues[0];
                    }
                    float links = AxisX.wertZuPixel(p.XValue) - band / 2 + (stapel ? 0 : nebeneinander.IndexOf(s) * breite);
                    float oben = y.wertZuPixel(Math.Min(basis + p.YValues[0], y.max));
                    float unten = y.wertZuPixel(Math.Max(basis, y.min));
                    yield return Tuple.Create(s, i, new RectangleF(links, Math.Min(oben, unten), breite, Math.Abs(unten - oben)));
                }
            }
        }

        internal void zeichne(Graphics g, Font schrift)
        {
            if (BackColor != Color.Empty)
            {
                using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, plot);
            }
            List<Series> liste = serien();
            bool mitY2 = liste.Any(s => s.YAxisType == AxisType.Secondary);
            zeichneAchse(g, schrift, AxisX, true);
            zeichneAchse(g, schrift, AxisY, true);
            if (mitY2)
            {
                zeichneAchse(g, schrift, AxisY2, false);
            }

            GraphicsState zustand = g.Save();
            g.SetClip(plot);
            foreach (Tuple<Series, int, RectangleF> t in saeulen())
            {
                DataPoint p = t.Item1.Points[t.Item2];
                using (Brush b = new SolidBrush(farbe(t.Item1, p))) g.FillRectangle(b, t.Item3);
                if (p.BorderWidth > 0 && p.BorderColor != Color.Empty)
                {
                    using (Pen stift = new Pen(p.BorderColor, p.BorderWidth)) g.DrawRectangle(stift, t.Item3.X, t.Item3.Y, t.Item3.Width, t.Item3.Height);
                }
            }
            // Points of line and point series are drawn only in the series color, and their labels
            // are not drawn; the real Chart honors DataPoint.Color and DataPoint.Label for every
            // chart type.
            foreach (Series s in liste.Where(s => !istSaeule(s)))
            {
                Axis y = s.YAxisType == AxisType.Secondary ? AxisY2 : AxisY;
                PointF[] punkte = s.Points.Select(p => new PointF(AxisX.wertZuPixel(p.XValue), y.wertZuPixel(p.YValues[0]))).ToArray();
                if (s.ChartType == SeriesChartType.Line && punkte.Length > 1)
                {
                    using (Pen stift = new Pen(s.Color, Math.Max(s.BorderWidth, 1))) g.DrawLines(stift, punkte);
                }
                else
                {
                    using (Brush b = new SolidBrush(s.Color))
                    {
                        foreach (PointF pt in punkte) g.FillEllipse(b, pt.X - 3.5f, pt.Y - 3.5f, 7, 7);
                    }
                }
            }
            g.Restore(zustand);

            // Beschriftungen der Punkte über den Säulen
            foreach (Tuple<Series, int, RectangleF> t in saeulen())
            {
                DataPoint p = t.Item1.Points[t.Item2];
                if (!string.IsNullOrEmpty(p.Label))
                {
                    Font f = t.Item1.Font ?? schrift;
                    SizeF gr = g.MeasureString(p.Label, f);
                    RectangleF r = new RectangleF(t.Item3.X + (t.Item3.Width - gr.Width) / 2, Math.Max(t.Item3.Top - gr.Height, plot.Top), gr.Width, gr.Height);
                    if (t.Item1.LabelBackColor != Color.Empty)
                    {
                        using (Brush b = new SolidBrush(t.Item1.LabelBackColor)) g.FillRectangle(b, r);
                    }
                    using (Brush b = new SolidBrush(t.Item1.LabelForeColor)) g.DrawString(p.Label, f, b, r.Location);
                }
            }
        }

        private static Color farbe(Series s, DataPoint p)
        {
            return p.Color != Color.Empty ? p.Color : s.Color;
        }

        private void zeichneAchse(Graphics g, Font schrift, Axis achse, bool primaer)
        {
            using (Pen gitter = new Pen(Color.LightGray))
            {
                foreach (double w in achse.ticks())
                {
                    float px = achse.wertZuPixel(w);
                    string text = w.ToString("0.##");
                    SizeF gr = g.MeasureString(text, schrift);
                    if (achse.istX)
                    {
                        if (achse.MajorGrid.Enabled) g.DrawLine(gitter, px, plot.Top, px, plot.Bottom);
                        if (achse.LabelStyle.Enabled) g.DrawString(text, schrift, Brushes.Black, px - gr.Width / 2, plot.Bottom + 2);
                    }
                    else
                    {
                        if (achse.MajorGrid.Enabled && primaer) g.DrawLine(gitter, plot.Left, px, plot.Right, px);
                        if (achse.LabelStyle.Enabled) g.DrawString(text, schrift, Brushes.Black, primaer ? plot.Left - gr.Width - 2 : plot.Right + 2, px - gr.Height / 2);
                    }
                }
            }
            if (achse.istX)
            {
                g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                SizeF gr = g.MeasureString(achse.Title, schrift);
                g.DrawString(achse.Title, schrift, Brushes.Black, plot.Left + (plot.Width - gr.Width) / 2, plot.Bottom + gr.Height + 4);
            }
            else
            {
                float x = primaer ? plot.Left : plot.Right;
                g.DrawLine(Pens.Black, x, plot.Top, x, plot.Bottom);
                SizeF gr = g.MeasureString(achse.Title, schrift);
                GraphicsState zustand = g.Save();
                g.TranslateTransform(primaer ? x - 38 - gr.Height : x + 38, plot.Top + (plot.Height + gr.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(achse.Title, schrift, Brushes.Black, 0, 0);
                g.Restore(zustand);
            }
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public Color Color { get; set; } = Color.Empty;
        public string Label { get; set; } = "";
        public Color BorderColor { get; set; } = Color.Empty;
        public int BorderWidth { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new double[] { yValue } });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; } = "";
        public DataPointCollection Points { get; } = new DataPointCollection();
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>
        /// Every series gets the same default color here, while the real Chart leaves Color empty
        /// and gives each series its own color from a palette.
        /// </summary>
        public Color Color { get; set; } = Color.SteelBlue;
        public int BorderWidth { get; set; } = 1;
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public AxisType YAxisType { get; set; }
        public bool Enabled { get; set; } = true;
        public Color LabelForeColor { get; set; } = Color.Black;
        public Color LabelBackColor { get; set; } = Color.Empty;
        public Font Font { get; set; }

        public Series() { }

        public Series(string name)
        {
            Name = name;
        }
    }

    public class Legend
    {
        public string Name { get; set; } = "";
        public ElementPosition Position { get; set; } = new ElementPosition();
        public LegendStyle LegendStyle { get; set; }
        public Font Font { get; set; }
        public string Title { get; set; } = "";
        public StringAlignment TitleAlignment { get; set; }
        public string DockedToChartArea { get; set; } = "";
    }

    public class LegendItem
    {
        public string Name { get; set; } = "";
    }

    public class Title
    {
        public string Text { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public ElementPosition Position { get; set; } = new ElementPosition();
        public Font Font { get; set; }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
    }

    public class Annotation
    {
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public double X { get; set; }
        public double Y { get; set; }
        public double Height { get; set; }
    }

    public class LineAnnotation : Annotation
    {
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
    }

    public class VerticalLineAnnotation : LineAnnotation
    {
    }

    public class ChartNamedElementCollection<T> : Collection<T>
    {
        private readonly Func<T, string> name;

        internal ChartNamedElementCollection(Func<T, string> name)
        {
            this.name = name;
        }

        public T FindByName(string gesucht)
        {
            return this.FirstOrDefault(e => name(e) == gesucht);
        }

        public T this[string gesucht]
        {
            get
            {
                T e = FindByName(gesucht);
                if (e == null)
                {
                    throw new ArgumentException("'" + gesucht + "' not found");
                }
                return e;
            }
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection() : base(s => s.Name) { }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart) : base(a => a.Name)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection() : base(l => l.Name) { }

        public Legend Add(string name)
        {
            Legend l = new Legend { Name = name };
            Add(l);
            return l;
        }
    }

    public class TitleCollection : Collection<Title>
    {
        public Title Add(string text)
        {
            Title t = new Title { Text = text };
            Add(t);
            return t;
        }
    }

    public class AnnotationCollection : Collection<Annotation>
    {
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public Series Series { get; internal set; }
        public int PointIndex { get; internal set; } = -1;
        public object Object { get; internal set; }
    }

    public class PrintingManager
    {
        private readonly Chart chart;

        public PrintDocument PrintDocument { get; } = new PrintDocument();

        internal PrintingManager(Chart chart)
        {
            this.chart = chart;
            PrintDocument.PrintPage += seiteDrucken;
        }

        private void seiteDrucken(object sender, PrintPageEventArgs e)
        {
            // Der Chart wird in der Grösse des Controls in ein Bild gezeichnet und dieses in die
            // Seitenränder skaliert; Mono verliert Text, der unter einer Skalierung direkt auf die Seite geht.
            Rectangle r = e.MarginBounds;
            float faktor = Math.Min((float)r.Width / chart.Width, (float)r.Height / chart.Height);
            using (Bitmap bild = new Bitmap(chart.Width, chart.Height))
            {
                using (Graphics g = Graphics.FromImage(bild))
                {
                    g.Clear(chart.BackColor);
                    chart.zeichne(g);
                }
                e.Graphics.DrawImage(bild, r.X, r.Y, chart.Width * faktor, chart.Height * faktor);
            }
        }

        /// <summary>
        /// Druckt den Chart; mit showPrintDialog wird zuerst der Druckdialog gezeigt.
        /// </summary>
        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
            {
                using (PrintDialog dialog = new PrintDialog { Document = PrintDocument })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            PrintDocument.Print();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public AnnotationCollection Annotations { get; } = new AnnotationCollection();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public PrintingManager Printing { get; }

        /// <summary>
        /// The real Chart repaints itself when its series, points or settings change. This stub
        /// instead repaints every 300 ms, so a change can take up to that long to appear, and
        /// painting continues even when nothing has changed.
        /// </summary>
        private readonly Timer neuZeichnen = new Timer { Interval = 300 };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Printing = new PrintingManager(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            // Der Chart meldet Änderungen an seinen Daten nicht; er wird daher regelmässig neu gezeichnet.
            neuZeichnen.Tick += (s, e) => Invalidate();
            neuZeichnen.Start();
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                neuZeichnen.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            zeichne(e.Graphics);
        }

        internal void zeichne(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (ChartArea area in ChartAreas.Where(a => a.Visible))
            {
                area.berechneLayout(ClientSize);
                area.zeichne(g, Font);
            }
            foreach (Tuple<Legend, string, RectangleF> eintrag in legendenEintraege(g))
            {
                Font f = eintrag.Item1.Font ?? Font;
                if (eintrag.Item2 == null)
                {
                    g.DrawString(eintrag.Item1.Title, new Font(f, FontStyle.Bold), Brushes.Black, eintrag.Item3.Location);
                    continue;
                }
                Series s = Series.FindByName(eintrag.Item2);
                using (Brush b = new SolidBrush(s.Color)) g.FillRectangle(b, eintrag.Item3.X, eintrag.Item3.Y + 3, 14, eintrag.Item3.Height - 6);
                g.DrawString(s.Name, f, Brushes.Black, eintrag.Item3.X + 18, eintrag.Item3.Y);
            }
            // Only the first title is painted, while the real Chart draws every title in the
            // collection.
            for (int i = 0; i < Titles.Count && i < 1; i++)
            {
                Title t = Titles[i];
                Font f = t.Font ?? Font;
                SizeF gr = g.MeasureString(t.Text, f);
                RectangleF r = t.Position.Auto
                    ? new RectangleF(0, 2, ClientSize.Width, gr.Height)
                    : t.Position.In(new RectangleF(0, 0, ClientSize.Width, ClientSize.Height), gr.Height);
                if (t.BackColor != Color.Empty)
                {
                    using (Brush b = new SolidBrush(t.BackColor)) g.FillRectangle(b, r.X, r.Y, Math.Min(r.Width, gr.Width + 8), r.Height);
                }
                g.DrawString(t.Text, f, Brushes.Black, r.X + 4, r.Y);
            }
            foreach (LineAnnotation a in Annotations.OfType<VerticalLineAnnotation>().Where(a => a.Visible))
            {
                float x = (float)(ClientSize.Width * a.X / 100);
                using (Pen stift = new Pen(a.LineColor, a.LineWidth))
                {
                    g.DrawLine(stift, x, (float)(ClientSize.Height * a.Y / 100), x, (float)(ClientSize.Height * (a.Y + a.Height) / 100));
                }
            }
        }

        /// <summary>
        /// Zeilen der Legenden, die an eine sichtbare ChartArea angedockt sind: der Titel (Serie null),
        /// dann Farbe und Name jeder Serie der Legende.
        /// </summary>
        private List<Tuple<Legend, string, RectangleF>> legendenEintraege(Graphics g)
        {
            List<Tuple<Legend, string, RectangleF>> liste = new List<Tuple<Legend, string, RectangleF>>();
            foreach (Legend l in Legends)
            {
                ChartArea area = ChartAreas.FindByName(l.DockedToChartArea);
                // A legend whose DockedToChartArea names no visible area, including an empty name,
                // is skipped here; the real Chart also draws legends that are not docked to any
                // area.
                if (area == null || !area.Visible)
                {
                    continue;
                }
                // With no position set, the rectangle sits at the top-left corner with zero width.
                // The rows are still drawn there, but HitTest never finds them; the real Chart
                // places an automatic legend next to the chart area.
                RectangleF r = l.Position.In(new RectangleF(0, 0, ClientSize.Width, ClientSize.Height), 0);
                float zeile = (l.Font ?? Font).GetHeight(g) + 4;
                float y = r.Y;
                liste.Add(Tuple.Create(l, (string)null, new RectangleF(r.X, y, r.Width, zeile)));
                foreach (Series serie in Series.Where(s => s.Legend == l.Name))
                {
                    y += zeile;
                    liste.Add(Tuple.Create(l, serie.Name, new RectangleF(r.X, y, r.Width, zeile)));
                }
            }
            return liste;
        }

        /// <summary>
        /// Was unter dem Punkt (x, y) liegt: ein Legendeneintrag, eine Säule, die Zeichenfläche oder nichts.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only legend rows of a series, columns and the plot area are reported. Points of line
            // and point series, axes, titles and legend titles give PlottingArea or Nothing,
            // whereas the real Chart reports those elements with their own types.
            HitTestResult result = new HitTestResult();
            using (Graphics g = CreateGraphics())
            {
                foreach (Tuple<Legend, string, RectangleF> eintrag in legendenEintraege(g))
                {
                    if (eintrag.Item2 != null && eintrag.Item3.Contains(x, y))
                    {
                        result.ChartElementType = ChartElementType.LegendItem;
                        result.Series = Series.FindByName(eintrag.Item2);
                        // This is a new LegendItem that holds only the series name, not an item of
                        // the drawn legend as in the real Chart.
                        result.Object = new LegendItem { Name = eintrag.Item2 };
                        return result;
                    }
                }
            }
            foreach (ChartArea area in ChartAreas.Where(a => a.Visible).Reverse())
            {
                area.berechneLayout(ClientSize);
                foreach (Tuple<Series, int, RectangleF> t in area.saeulen().Reverse())
                {
                    RectangleF r = RectangleF.Intersect(t.Item3, area.plot);
                    if (r.Left <= x && x <= r.Right && r.Top <= y && y <= r.Bottom && r.Height > 0)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Series = t.Item1;
                        result.PointIndex = t.Item2;
                        result.Object = t.Item1.Points[t.Item2];
                        return result;
                    }
                }
                if (area.plot.Contains(x, y))
                {
                    result.ChartElementType = ChartElementType.PlottingArea;
                    return result;
                }
            }
            return result;
        }
    }
}
