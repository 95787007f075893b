/*
 * Builds chart series for a forest stand simulation and places them on two WinForms charts: a
 * development chart, whose x axis is the simulation year, and a state chart. Static helpers create
 * the chart areas, the legends and the marker annotation. The static get methods turn the list of
 * simulated stands into XY point lists, one point per year index. The draw methods wrap these
 * lists in Series objects and keep them in an internal list, replacing any earlier series of the
 * same name and area. loadChartArea later moves the series of one area onto a chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;


namespace SiWaWa
{
    class ChartGenerator
    {

        #region Konstanten

        /// <summary>
        /// These strings serve three roles at once: they are the chart area names, the names of the
        /// legends created for those areas, and the keys that getUebersetzungChartName maps to
        /// localized titles. Changing one value changes all three lookups.
        /// </summary>
        public const string ChartAreaStammzahl = "Stammzahl";
        public const string ChartAreaGrundflaeche = "Grundfläche";
        public const string ChartAreaDgDdom = "dg, ddom, hdom";
        public const string ChartAreaVorrat = "Vorrat";
        public const string ChartAreaZuwachs = "Volumen-Zuwachs";
        public const string ChartAreaGrundflaecheDg = "Grundfläche (dg)";
        public const string ChartAreaStammzahlDdom = "Stammzahl (ddom)";
        public const string ChartAreaVorratDdom = "Vorrat (ddom)";
        public const string ChartAreaBhd = "BHD";
        public const string ChartAreaHoehe = "Höhe";
        public const string ChartAreaZuwachsProBhd = "Zuwachs pro BHD-Klasse";
        
        #endregion Konstanten


        #region Membervariablen

        /// <summary>
        /// Number of simulated stands. It equals the number of x positions 0 to simDauer-1 on the
        /// development chart.
        /// </summary>
        private int simDauer;
        /// <summary>
        /// Every series drawn into either chart is kept here until loadChartArea copies the series
        /// of one area onto a chart. drawSeries removes the previous entry first, so there is at
        /// most one entry per name and area pair.
        /// </summary>
        private List<Series> seriesList = new List<Series>();
        /// <summary>
        /// Top pixel offset of the next toggle button; each added button moves it down by 25.
        /// </summary>
        private int top_pos = 50;
        /// <summary>
        /// Indexed by simulation year: setEntwicklungsTitel reads index 0 and setZustandsTitel
        /// reads index simJahr.
        /// </summary>
        private List<Bestand> bestaende;
        private Chart entwicklungs_chart;
        private Chart zustands_chart;
        private ChartEinstellungen chartEinstellungen;

        #endregion

        
        public ChartGenerator(Chart entwicklungs_chart_input, Chart zustands_chart_input, List<Bestand> simulierteBestaende, ChartEinstellungen chartEinstellungen_input)
        {
            this.bestaende = simulierteBestaende;
            this.simDauer = simulierteBestaende.Count;
            this.entwicklungs_chart = entwicklungs_chart_input;
            this.zustands_chart = zustands_chart_input;
            this.chartEinstellungen = chartEinstellungen_input;

            // Every development area gets the same x range, because the get helpers use the stand
            // index as x. With 30 stands the maximum is 29 and the interval is chosen
            // automatically. With 10 stands the maximum is 9 and every year is labelled.
            foreach (ChartArea area in entwicklungs_chart.ChartAreas)
            {
                area.AxisX.Maximum = simDauer - 1;

                if (simDauer < 20)
                {
                    area.AxisX.Interval = 1;
                }
                else
                {
                    // NaN clears a fixed interval, so the variable count auto mode can choose the
                    // label spacing.
                    area.AxisX.Interval = Double.NaN;
                    area.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                }
            }
        }


        /// <summary>
        /// Maps one of the area name constants to its localized title from the resources. Any other
        /// string returns the fixed English text below.
        /// </summary>
        public static string getUebersetzungChartName(string chartName)
        {
            switch (chartName)
            {
                case ChartAreaStammzahl:
                    return Properties.Resources.Stammzahl;

                case ChartAreaGrundflaeche:
                    return Properties.Resources.Grundflaeche;

                case ChartAreaDgDdom:
                    return Properties.Resources.DgDdomHdom;

                case ChartAreaVorrat:
                    return Properties.Resources.Vorrat;

                case ChartAreaZuwachs:
                    return Properties.Resources.VolumenZuwachs;

                case ChartAreaGrundflaecheDg:
                    return Properties.Resources.GrundflaecheNachDg;

                case ChartAreaStammzahlDdom:
                    return Properties.Resources.StammzahlNachDdom;

                case ChartAreaVorratDdom:
                    return Properties.Resources.VorratNachDdom;

                case ChartAreaBhd:
                    return Properties.Resources.Bhd;

                case ChartAreaHoehe:
                    return Properties.Resources.Hoehe;

                case ChartAreaZuwachsProBhd:
                    return Properties.Resources.BhdZuwachs;

            }


            return "title not found";
        }


            
        /// <summary>
        /// None of the overloads shows anything. Each one only stores the series in the internal
        /// list, and it stays hidden until loadChartArea is called for its area.
        /// </summary>
        public void drawEntwicklungsGrafik(string chartArea, List<XY_Values> xy, string seriesName, Color seriesColor)
        {
            drawSeries(entwicklungs_chart, chartArea, xy, seriesName, entwicklungs_chart.ChartAreas[chartArea].AxisX.Title, entwicklungs_chart.ChartAreas[chartArea].AxisY.Title, seriesColor, SeriesChartType.Line, false);
        }

        public void drawEntwicklungsGrafik(string chartArea, List<XY_Values> xy, string seriesName, Color seriesColor, SeriesChartType chartType)
        {
            drawSeries(entwicklungs_chart, chartArea, xy, seriesName, entwicklungs_chart.ChartAreas[chartArea].AxisX.Title, entwicklungs_chart.ChartAreas[chartArea].AxisY.Title, seriesColor, chartType, false);
        }


        /// <summary>
        /// secondaryYAxis places the series on AxisY2, which addChartArea sets to start at 0 and to
        /// have no major grid.
        /// </summary>
        public void drawEntwicklungsGrafik(string chartArea, List<XY_Values> xy, string seriesName, Color seriesColor, bool secondaryYAxis)
        {
            drawSeries(entwicklungs_chart, chartArea, xy, seriesName, entwicklungs_chart.ChartAreas[chartArea].AxisX.Title, entwicklungs_chart.ChartAreas[chartArea].AxisY.Title, seriesColor, SeriesChartType.Line, secondaryYAxis);
        }


        /// <summary>
        /// Pairs the two lists by index, so yValue needs at least as many entries as xValue, and an
        /// empty xValue makes Max throw. Unlike the other overloads, this one also fits the area's
        /// x range to the data. For example, x values from 3.7 to 12.2 give Minimum 3 and Maximum
        /// 13, because the cast truncates before one is added.
        /// </summary>
        public void drawEntwicklungsGrafik(string chartArea, List<double> xValue, List<double> yValue, string seriesName, Color seriesColor)
        {
            List<XY_Values> xy = new List<XY_Values>();
            for (int i = 0; i < xValue.Count; i++)
            {
                xy.Add(new XY_Values(xValue[i], yValue[i]));
            }

            this.entwicklungs_chart.ChartAreas[chartArea].AxisX.Maximum = (int)(xy.Max(tmp => tmp.X)) + 1;
            this.entwicklungs_chart.ChartAreas[chartArea].AxisX.Minimum = (int)(xy.Min(tmp => tmp.X));

            drawSeries(entwicklungs_chart, chartArea, xy, seriesName, entwicklungs_chart.ChartAreas[chartArea].AxisX.Title, entwicklungs_chart.ChartAreas[chartArea].AxisY.Title, seriesColor, SeriesChartType.Line, false);
        }




        /// <summary>
        /// The state chart variants default to columns instead of lines and never use the secondary
        /// axis.
        /// </summary>
        public void drawZustandsGrafik(string chartArea, List<XY_Values> xy, string seriesName, Color seriesColor)
        {
            drawSeries(zustands_chart, chartArea, xy, seriesName, zustands_chart.ChartAreas[chartArea].AxisX.Title, zustands_chart.ChartAreas[chartArea].AxisY.Title, seriesColor, SeriesChartType.Column, false);
        }

        public void drawZustandsGrafik(string chartArea, List<XY_Values> xy, string seriesName, Color seriesColor, SeriesChartType chartType)
        {
            drawSeries(zustands_chart, chartArea, xy, seriesName, zustands_chart.ChartAreas[chartArea].AxisX.Title, zustands_chart.ChartAreas[chartArea].AxisY.Title, seriesColor, chartType, false);
        }


        /// <summary>
        /// A color stored in the chart settings under the same series name overrides seriesColor,
        /// but only when that stored series belongs to the same area. If the same name exists only
        /// in another area, the passed color is used.
        /// </summary>
        private void drawSeries(Chart chart, string chartArea, List<XY_Values> xy, string seriesName, string xText, string yText, Color seriesColor, SeriesChartType chartType, bool secondaryYAxis)
        {
            
            Series series = new Series(seriesName);

            //pruefe, ob eine Settings für diese Serie in den ChartEinstellungen vorhanden ist.
            //Falls vorhanden wird die dort hinterlegte seriesFarbe verwendet.
            Series tmpSeries = chartEinstellungen.SeriesSettings.FindByName(seriesName);
            if (tmpSeries != null && tmpSeries.ChartArea == chartArea)
            {
                series.Color = tmpSeries.Color;
            }
            else
            {
                series.Color = seriesColor;
            }

            // Lookup by name throws if the area or its legend is missing, so addChartArea must
            // already have created both under chartArea.
            series.ChartArea = chart.ChartAreas[chartArea].Name;
            series.Legend = chart.Legends[chartArea].Name;
            series.ChartType = chartType;
            // The line width comes from the application settings and is the same for every series.
            series.BorderWidth = Properties.Settings.Default.SeriesBorderWidth;

            if (secondaryYAxis == true)
            {
                series.YAxisType = AxisType.Secondary;
            }

            for (int i = 0; i < xy.Count(); i++)
            {
                series.Points.AddXY(xy[i].X, xy[i].Y);
            }

            // Replacing the old series instead of appending keeps a redrawn series from appearing
            // twice after loadChartArea.
            this.removeAllreadyExistingSeries(series, chartArea);
            seriesList.Add(series);
        }
        
        
        /// <summary>
        /// Shows exactly the cached series of one area. It first drops the chart's current series,
        /// then adds every stored series whose ChartArea matches, in drawing order.
        /// </summary>
        public void loadChartArea(Chart chart, string chartArea)
        {
            chart.Series.Clear();

            foreach (var series in this.seriesList)
            {
                if (series.ChartArea == chartArea)
                {
                    chart.Series.Add(series);
                }
            }

            // The axis scales are recomputed because the set of plotted series has just changed.
            chart.ChartAreas[chartArea].RecalculateAxesScale();

            // The first annotation is the vertical marker from addAnnotion. It is shown for every
            // area except Grundfläche (dg), Stammzahl (ddom) and Vorrat (ddom), where it is
            // hidden.
            if (chart.Annotations.Count > 0)
            {
                chart.Annotations[0].Visible = true;
                if (chartArea == ChartGenerator.ChartAreaGrundflaecheDg || chartArea == ChartGenerator.ChartAreaStammzahlDdom || chartArea == ChartGenerator.ChartAreaVorratDdom)
                {
                    chart.Annotations[0].Visible = false;
                }
            }
        }


        /// <summary>
        /// Replaces any existing title with one line: the stand type, the simulation length and the
        /// computed age of the first stand. The stand list therefore must not be empty.
        /// </summary>
        public void setEntwicklungsTitel(Chart chartObject, string bestandesTyp, int simDauer)
        {
            chartObject.Titles.Clear();
            chartObject.Titles.Add(bestandesTyp + " (" + Properties.Resources.Simulationsdauer + ": " + simDauer.ToString() + "   " + Properties.Resources.Ausgangsalter + ": " + this.bestaende[0].AlterBerechnet + ")");
            chartObject.Titles[0].BackColor = Color.FromArgb(60, Color.Gray);
            // Position values are percentages of the chart size.
            chartObject.Titles[0].Position.X = 10;
            chartObject.Titles[0].Position.Width = 100;
            chartObject.Titles[0].Position.Y = 7;
            chartObject.Titles[0].Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
        }


        /// <summary>
        /// simJahr indexes the stand list and must lie in 0 to Count-1. Each figure is rounded with
        /// Math.Round, which rounds halves to the even neighbour: a dg of 12.5 shows as 12 and 13.5
        /// as 14. VS is the volume of living trees.
        /// </summary>
        public void setZustandsTitel(Chart chartObject, int simJahr, int simAlter)
        {
            chartObject.Titles.Clear();
            chartObject.Titles.Add(Properties.Resources.Simulationsjahr + ": " + simJahr.ToString() + "   " + Properties.Resources.Bestandesalter + ": " + simAlter.ToString()
                + "   dg: " + Math.Round(bestaende[simJahr].DG_cm) + "   ddom: " + Math.Round(bestaende[simJahr].Ddom_cm) + "   hdom: " + Math.Round(bestaende[simJahr].getHdomSim()) + "   N: " + bestaende[simJahr].Stammzahl
                + "   G: " + Math.Round(bestaende[simJahr].Grundflaeche) + "   VS: " + Math.Round(bestaende[simJahr].getVolumen(Baum.Baumzustand.lebendig)) + "");
            chartObject.Titles[0].BackColor = Color.FromArgb(60, Color.Gray);
            chartObject.Titles[0].Position.X = 10;
            chartObject.Titles[0].Position.Width = 100;
            chartObject.Titles[0].Position.Y = 7;
            chartObject.Titles[0].Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
        }




        /// <summary>
        /// Adds a button to the development chart that toggles the series' visibility. The first
        /// click disables the series and turns the button red; the next click re-enables it and
        /// turns it green. Buttons stack at x 600, 25 pixels apart.
        /// </summary>
        private void addSeriesButton(Series series)
        {
            Button btn = new Button();
            btn.Text = series.Name;
            btn.Left = 600;
            btn.Top = top_pos;
            btn.Width = 150;
            // The handler captures this series, so each button always toggles the series it was
            // created for.
            btn.Click += new EventHandler(delegate(object sender, EventArgs eventArgs)
            {
                Button btn_tmp = (Button)sender;

                if (series.Enabled == true)
                {
                    series.Enabled = false;
                    btn_tmp.Text = series.Name;
                    btn_tmp.BackColor = Color.Red;
                }
                else
                {
                    series.Enabled = true;
                    btn_tmp.Text = series.Name;
                    btn_tmp.BackColor = Color.Green;
                }
            });

            this.entwicklungs_chart.Controls.Add(btn);
            top_pos += 25;
        }



        /// <summary>
        /// Removes the first cached series that matches both name and area and reports whether one
        /// was found. Series with the same name in other areas are kept.
        /// </summary>
        private bool removeAllreadyExistingSeries(Series series, string chartArea)
        {
            Series tmpSeries = seriesList.Find(item => item.Name == series.Name && item.ChartArea == chartArea);

            if(tmpSeries != null)
            {
                if(tmpSeries.ChartArea == chartArea)
                {
                    seriesList.Remove(tmpSeries);
                    return true;
                }
            }
            
            return false;
        }



        /// <summary>
        /// Creates an invisible area whose y axes start at 0, plus a column legend of the same name
        /// docked to it. Coordinates are percentages: the area fills the chart, its plot spans x 8
        /// to 78 and y 15 to 81, and the legend sits right of the plot at x 81 to 100.
        /// xAxisMinimum0 fixes the x axis at 0; otherwise the x minimum is left automatic.
        /// </summary>
        public static void addChartArea(Chart chartObject, string name, string x_achse, string y_achse, bool xAxisMinimum0)
        {
            ChartArea NewChartArea = new ChartArea(name);

            NewChartArea.Visible = false;

            NewChartArea.AxisX.Title = x_achse;

            if (xAxisMinimum0 == true)
            {
                NewChartArea.AxisX.Minimum = 0;
            }

            NewChartArea.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            NewChartArea.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            
            NewChartArea.AxisY.Minimum = 0;
            NewChartArea.AxisY.Title = y_achse;

            NewChartArea.AxisY2.MajorGrid.Enabled = false;
            NewChartArea.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            NewChartArea.AxisY2.Minimum = 0;

            NewChartArea.Position = new ElementPosition(0, 0, 100, 100);
            NewChartArea.InnerPlotPosition.Width = 70;
            NewChartArea.InnerPlotPosition.Height = 66;
            NewChartArea.InnerPlotPosition.X = 8;
            NewChartArea.InnerPlotPosition.Y = 15;
            

            chartObject.ChartAreas.Add(NewChartArea);


            chartObject.Legends.Add(name);
            chartObject.Legends[name].Position = new ElementPosition(81, 10, 19, 60);
            chartObject.Legends[name].LegendStyle = LegendStyle.Column;
            chartObject.Legends[name].Font = new System.Drawing.Font("Arial", 10);
            chartObject.Legends[name].Title = Properties.Resources.LegendTitle;
            chartObject.Legends[name].TitleAlignment = StringAlignment.Near;
            chartObject.Legends[name].DockedToChartArea = name;
        }




        /// <summary>
        /// Adds a hidden, wide, semi-transparent orange vertical line whose top at Y 15 matches the
        /// inner plot offset. loadChartArea shows or hides it as Annotations[0], so it must be the
        /// chart's first annotation.
        /// </summary>
        public static void addAnnotion(Chart chartObject)
        {
            VerticalLineAnnotation VerticalLineAnnotation1 = new VerticalLineAnnotation();
            VerticalLineAnnotation1.LineColor = Color.FromArgb(160, 255, 165, 0);
            VerticalLineAnnotation1.LineWidth = 8;
            VerticalLineAnnotation1.Name = chartObject.Name + "_Annotion";
            VerticalLineAnnotation1.Visible = false;
            VerticalLineAnnotation1.Y = 15;
            VerticalLineAnnotation1.Height = 68;

            chartObject.Annotations.Add(VerticalLineAnnotation1);
        }



        /// <summary>
        /// Produces one point per stand, with the stand index as x. For harvested or displaced
        /// trees, each y is added to the previous total, giving running totals: yearly counts 0, 5,
        /// 3 become 0, 5, 8. Other states are plotted as they are.
        /// </summary>
        public static List<XY_Values> getStammzahl(List<Bestand> bestaende, Baum.Baumzustand zustand)
        {
            List<XY_Values> series = new List<XY_Values>(); 
            
            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].getStammzahl(zustand)));

                //an geernteten und verdraengten Baeumen erfolgt die Kumulation auf die Y-Achse
                if (i > 0)
                {
                    if (zustand == Baum.Baumzustand.geerntet || zustand == Baum.Baumzustand.verdraengt)
                    {
                        // Adds to the previous point, which is already accumulated, rather than to
                        // that year's raw value; this is what makes the total run.
                        series[i].Y += series[i - 1].Y;
                    }
                }
            }
            
            return series;
        }


        /// <summary>
        /// Uses the same running total for harvested and displaced trees as getStammzahl, applied
        /// to basal area.
        /// </summary>
        public static List<XY_Values> getGrundflaeche(List<Bestand> bestaende, Baum.Baumzustand zustand)
        {
            List<XY_Values> series = new List<XY_Values>();  
            
            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].getGrundflaeche(zustand)));

                //an geernteten und verdraengten Baeumen erfolgt die Kumulation auf die Y-Achse
                if (i > 0)
                {
                    if (zustand == Baum.Baumzustand.geerntet || zustand == Baum.Baumzustand.verdraengt)
                    {
                        series[i].Y += series[i - 1].Y;
                    }
                }
            }

            return series;
        }


        public static List<XY_Values> getDdom(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].Ddom_cm));
            }

            return series;
        }


        public static List<XY_Values> getDg(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].DG_cm));
            }

            return series;
        }


        /// <summary>
        /// Skips years whose harvested dg is 0. The x values can therefore have gaps, and the list
        /// can be shorter than the stand list or empty.
        /// </summary>
        public static List<XY_Values> getDgGeerntet(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();
            for (int i = 0; i < bestaende.Count; i++)
            {
                if (bestaende[i].getDg(Baum.Baumzustand.geerntet) != 0)
                {
                    series.Add(new XY_Values(i, bestaende[i].getDg(Baum.Baumzustand.geerntet)));
                }
            }

            return series;            
        }

        
        public static List<XY_Values> getGmax(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].Gmax));
            }

            return series;
        }


        public static List<XY_Values> getGh(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].Gh));
            }

            return series;
        }


        public static List<XY_Values> getHdom_Sim(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].getHdomSim()));
            }

            return series;
        }


        /// <summary>
        /// Reads each stand's Hdom at the index AlterSim, so Hdom must hold an entry for the
        /// stand's simulated age.
        /// </summary>
        public static List<XY_Values> getHdom(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].Hdom[bestaende[i].AlterSim]));
            }

            return series;
        }


        /// <summary>
        /// Uses the same running total for harvested and displaced trees as getStammzahl, applied
        /// to volume.
        /// </summary>
        public static List<XY_Values> getVorrat(List<Bestand> bestaende, Baum.Baumzustand zustand)
        {
            List<XY_Values> series = new List<XY_Values>();

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, bestaende[i].getVolumen(zustand)));

                //an geernteten und verdraengten Baeumen erfolgt die Kumulation auf die Y-Achse
                if (i > 0)
                {
                    if (zustand == Baum.Baumzustand.geerntet || zustand == Baum.Baumzustand.verdraengt)
                    {
                        series[i].Y += series[i - 1].Y;
                    }
                }
            }

            return series;
        }


        /// <summary>
        /// Total production per year is living volume plus accumulated harvested volume plus
        /// bisherigeNutzung. For example, 200 living, 30 harvested so far and 10 earlier use give a
        /// point of 240.
        /// </summary>
        public static List<XY_Values> getGesamtproduktion(List<Bestand> bestaende, double bisherigeNutzung)
        {
            List<XY_Values> vsLebend = getVorrat(bestaende, Baum.Baumzustand.lebendig);
            List<XY_Values> vsGeerntet = getVorrat(bestaende, Baum.Baumzustand.geerntet);

            List<XY_Values> series = new List<XY_Values>();
            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, vsLebend[i].Y + vsGeerntet[i].Y + bisherigeNutzung));
            }

            return series;
        }


        /// <summary>
        /// Yearly volume increment, starting at year 1, so n stands give n-1 points and fewer than
        /// two give none. It adds this year's harvest (not the running total) to the living volume
        /// and subtracts last year's living volume. For example, 190 living plus 25 harvested after
        /// 200 the year before gives 15.
        /// </summary>
        public static List<XY_Values> getZuwachs(List<Bestand> bestaende)
        {
            List<XY_Values> series = new List<XY_Values>();
            for (int i = 0; i < bestaende.Count; i++)
            {
                if (i > 0)
                {
                    double zuwachs = bestaende[i].getVolumen(Baum.Baumzustand.lebendig) + bestaende[i].getVolumen(Baum.Baumzustand.geerntet) - bestaende[i - 1].getVolumen(Baum.Baumzustand.lebendig);
                    series.Add(new XY_Values(i, zuwachs));
                }
            }

            return series;
        }



        /// <summary>
        /// Mean increment is total production divided by the stand's simulated age; for example,
        /// 240 at age 60 gives 4.
        /// </summary>
        public static List<XY_Values> getZuwachsDurchschnitt(List<Bestand> bestaende, double bisherigeNutzung)
        {
            List<XY_Values> series = new List<XY_Values>();

            List<XY_Values> gesamtProduktion = getGesamtproduktion(bestaende, bisherigeNutzung);

            for (int i = 0; i < bestaende.Count; i++)
            {
                series.Add(new XY_Values(i, gesamtProduktion[i].Y / bestaende[i].AlterSim));
            }

            return series;
        }
    }
}
