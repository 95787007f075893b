/*
 * Tests SiWaWa from the stand generator through the simulator to charts and files. The Lauf
 * helpers build settings and a Simulator the same way the main form does, and each test then reads
 * the simulator's list of yearly stands. Further tests cover manual harvest and restore, summed
 * chart series, and the Excel export, which arrives as tab-separated lines. Others cover the mail
 * written into the outbox folder, settings files that gather several entries, and XML export under
 * a French UI culture. Each file a test writes gets a fresh temp name, so tests never share a
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using Xunit;

namespace SiWaWa.Tests
{
    /// <summary>
    /// Hilfen: Bestände und Läufe so erzeugt, wie siwawa_form sie beim Start der Simulation erzeugt.
    /// </summary>
    static class Lauf
    {
        /// <summary>
        /// Single throws unless exactly one stand type carries this Bezeichnung, so the name must
        /// match the current culture's wording exactly.
        /// </summary>
        public static SimulationsEinstellungen Einstellungen(string bestandestyp, int dauer, params Eingriff[] eingriffe)
        {
            SimulationsEinstellungen einstellungen = new SimulationsEinstellungen();
            einstellungen.Bestandestyp = Dokument.getBestandestypen().Single(b => b.Bezeichnung == bestandestyp);
            einstellungen.SimulationsDauer = dauer;
            einstellungen.Eingriffe.AddRange(eingriffe);
            return einstellungen;
        }

        /// <summary>
        /// The stand is generated from the settings' own stem count, basal area, yield level, site
        /// index and Dro. In the simulator's bestaende list, index 0 is that start stand and index
        /// n is simulation year n.
        /// </summary>
        public static Simulator Starte(SimulationsEinstellungen e)
        {
            Bestand b = BestandesGenerator.generiereBestand(e.Bestandestyp, e.Stammzahl, e.Grundflaeche, e.Ertragsniveau, e.Bonitaet, e.Dro);
            return new Simulator(b, e, new ProgressBar());
        }

        public static string TempDatei(string endung)
        {
            // The Guid in "N" format is 32 hex digits with no separators, so each call gives a new
            // file name.
            return Path.Combine(Path.GetTempPath(), "siwawa-test-" + Guid.NewGuid().ToString("N") + endung);
        }
    }

    public class BestandUndSimulationTests
    {
        [Fact]
        public void Bestand_wirdFuerJedenBestandestypAusGNBonitaetUndErtragsniveauGeneriert()
        {
            List<Bestand> typen = Dokument.getBestandestypen();
            // The names are sorted before comparing, so exactly these three types must exist, in
            // any order.
            Assert.Equal(new[] { "Buchenbestand", "Eschenbestand", "Fichtenbestand" }, typen.Select(t => t.Bezeichnung).OrderBy(n => n).ToArray());
            foreach (Bestand typ in typen)
            {
                // Arguments in order: 1641 stems, basal area 23.19, yield level 1, site index 25,
                // Dro 1.
                Bestand b = BestandesGenerator.generiereBestand(typ, 1641, 23.19, 1, 25, 1);
                Assert.Equal(typ.GetType(), b.GetType());
                // Stem count may deviate by 3 percent, from 1591.77 to 1690.23, and basal area by
                // 5 percent, from about 22.03 to 24.35.
                Assert.InRange(b.Stammzahl, 1641 * 0.97, 1641 * 1.03);
                Assert.InRange(b.Grundflaeche, 23.19 * 0.95, 23.19 * 1.05);
                Assert.True(b.AlterBerechnet > 0, typ.Bezeichnung);
                Assert.True(b.getHdomSim() > 0, typ.Bezeichnung);
                // Stammzahl must equal the count of living trees right after generation.
                Assert.Equal(b.Stammzahl, b.getStammzahl(Baum.Baumzustand.lebendig));
            }
            // die Verteilung folgt dem übergebenen Ertragsniveau, nicht dem des Bestandes
            Assert.Equal(new Fichtenbestand(25, 0.8, 1).berechneSTZverteilung(23.19, 1641, 0.8).N_pro_bhd_klasse,
                         new Fichtenbestand(25, 1.0, 1).berechneSTZverteilung(23.19, 1641, 0.8).N_pro_bhd_klasse);
        }

        [Fact]
        public void Simulator_laesstWachsenVerdraengtUeberGmaxUndDurchforstetKlassischUndSituativ()
        {
            // A 40-year run with a classic thinning in year 5 and a situational thinning in year
            // 35, both of strength 20.
            SimulationsEinstellungen e = Lauf.Einstellungen("Buchenbestand", 40,
                new Eingriff(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 5, 20),
                new Eingriff(Eingriff.Eingriffstypen.SituativeHochdurchforstung, 35, 20));
            List<Bestand> bestaende = Lauf.Starte(e).bestaende;

            // Forty years plus the start stand give 41 stands.
            Assert.Equal(41, bestaende.Count);
            Assert.Equal(bestaende[0].AlterBerechnet + 40, bestaende[40].AlterSim);
            Assert.True(bestaende[40].DG_cm > bestaende[0].DG_cm);
            // geerntet wird nur in den Eingriffsjahren, ungefähr mit der verlangten Stärke
            for (int jahr = 1; jahr <= 40; jahr++)
            {
                int geerntet = bestaende[jahr].getStammzahl(Baum.Baumzustand.geerntet);
                // The comparison of two booleans fails both for a harvest in any other year and
                // for a missing harvest in year 5 or 35.
                Assert.True((jahr == 5 || jahr == 35) == (geerntet > 0), "Jahr " + jahr + ": " + geerntet);
            }
            // Strength is the harvested basal area as a percentage of the basal area before the
            // cut; for example, 4 removed with 16 remaining gives 4 / 20 * 100 = 20.
            double staerke = bestaende[5].getGrundflaeche(Baum.Baumzustand.geerntet) / (bestaende[5].getGrundflaeche(Baum.Baumzustand.geerntet) + bestaende[5].Grundflaeche) * 100;
            Assert.InRange(staerke, 15, 25);
            // über Gmax wird verdrängt, danach bleibt G bei Gmax
            Assert.Contains(bestaende, b => b.getStammzahl(Baum.Baumzustand.verdraengt) > 0);
            // The start stand is skipped, and from year 1 on the basal area may exceed Gmax by at
            // most 0.5.
            Assert.All(bestaende.Skip(1), b => Assert.True(b.Grundflaeche <= b.Gmax + 0.5, b.AlterSim + ": " + b.Grundflaeche + " > " + b.Gmax));
        }

        [Fact]
        public void BhdLueckenBereinigung_verdraengtAlleLebendenBaeumeUnterDerErstenLuecke()
        {
            // The stand after one simulated year of a Fichtenbestand run.
            Bestand b = Lauf.Starte(Lauf.Einstellungen("Fichtenbestand", 1)).bestaende[1];
            List<Baum> lebendig = b.getBaeume(Baum.Baumzustand.lebendig).OrderBy(baum => baum.Bhd_cm).ToList();
            // eine künstliche Lücke von 30 cm über den fünf dünnsten Bäumen
            foreach (Baum baum in lebendig.Skip(5))
            {
                // Every tree except the five thinnest gains 30 cm, which opens a gap of at least
                // 30 cm above the fifth tree.
                baum.Bhd_cm += 30;
            }
            int verdraengtVorher = b.getStammzahl(Baum.Baumzustand.verdraengt);

            b.bhdLueckenBereinigung(5);

            Assert.All(lebendig.Take(5), baum => Assert.Equal(Baum.Baumzustand.verdraengt, baum.Zustand));
            Assert.All(lebendig.Skip(5), baum => Assert.Equal(Baum.Baumzustand.lebendig, baum.Zustand));
            // die Kennzahlen zeigen nur noch die lebenden Bäume
            Assert.Equal(lebendig.Count - 5, b.Stammzahl);
            Assert.Equal(b.getGrundflaeche(Baum.Baumzustand.lebendig), b.Grundflaeche);
            // A second call finds no gap below the living trees, so the displaced count stays at
            // the earlier value plus five.
            b.bhdLueckenBereinigung(5);
            Assert.Equal(verdraengtVorher + 5, b.Baeume.Count(baum => baum.Zustand == Baum.Baumzustand.verdraengt));
        }

        [Fact]
        public void Bonitaet_ausHdomUndAlter_ergibtDieBonitaetDesBestandes()
        {
            foreach (Bestand typ in Dokument.getBestandestypen())
            {
                Bestand b = BestandesGenerator.generiereBestand(typ, 1641, 23.19, 1, 25, 1);
                // Inverting the generator's own top height and computed age must give back site
                // index 25 after rounding, for each type.
                Assert.Equal(25, (int)Math.Round(b.berechneBonitaet(b.getHdomSim(), b.AlterBerechnet)));
                // ältere Bestände mit derselben Höhe wachsen schlechter
                Assert.True(b.berechneBonitaet(b.getHdomSim(), b.AlterBerechnet + 10) < 25, typ.Bezeichnung);
            }
        }

        [Fact]
        public void SimulationsEinstellungen_Eingriffsregeln()
        {
            // The two int-only constructors set year 7, diameter classes 18 and 19, and 3 and 2
            // trees; AnzahlBaeume is checked below.
            SimulationsEinstellungen e = Lauf.Einstellungen("Buchenbestand", 30,
                new Eingriff(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 5, 20),
                new Eingriff(7, 18, 3),
                new Eingriff(7, 19, 2));

            Assert.True(e.isEingriff(5));
            Assert.False(e.isEingriff(6));
            Assert.Equal(20, e.getEingriff(5).Eingriffsstaerke);
            // mehrere Eingriffe im Jahr: kein einzelner
            Assert.Null(e.getEingriff(7));
            // A year without any intervention also yields null, so only isEingriff tells the two
            // cases apart.
            Assert.Null(e.getEingriff(6));
            Assert.True(e.isEingriff(7, 19));
            Assert.False(e.isEingriff(7, 20));
            Assert.Equal(2, e.getEingriff(7, 19).AnzahlBaeume);
            // getEingriffe liefert eine Kopie
            e.getEingriffe(7).Clear();
            // Clearing the returned list did not touch the settings, which still hold both year-7
            // entries.
            Assert.Equal(2, e.getEingriffe(7).Count);
            // removeEingriffe returns how many entries it removed and leaves the other years
            // untouched.
            Assert.Equal(2, e.removeEingriffe(7));
            Assert.False(e.isEingriff(7));
            Assert.True(e.isEingriff(5));
        }
    }

    public class ChartUndManuelleEingriffeTests
    {
        [Fact]
        public void ManuellerEingriff_erntetUndStelltWiederHerWieSiwawaForm()
        {
            // A ten-year run without planned interventions.
            SimulationsEinstellungen e = Lauf.Einstellungen("Buchenbestand", 10);
            Bestand jahr5 = Lauf.Starte(e).bestaende[5];
            // The class holding the most living trees, found by truncating Bhd_cm to an int; the
            // range klasse to klasse + 1 then selects that class.
            int klasse = (int)jahr5.getBaeume(Baum.Baumzustand.lebendig).GroupBy(b => (int)b.Bhd_cm).OrderByDescending(g => g.Count()).First().Key;
            int lebendVorher = jahr5.getBaeume(Baum.Baumzustand.lebendig, klasse, klasse + 1).Count;
            double gVorher = jahr5.Grundflaeche;

            Eingriff ernte = new Eingriff(5, klasse, 3);
            List<Baum> geerntet = jahr5.eingriffManuell(ernte);
            e.Eingriffe.Add(ernte);
            // As in the form, the intervention goes into the settings, and the key figures are
            // recomputed by hand before Grundflaeche is read.
            jahr5.aktualisiereKennzahlen();

            Assert.Equal(3, geerntet.Count);
            Assert.Equal(lebendVorher - 3, jahr5.getBaeume(Baum.Baumzustand.lebendig, klasse, klasse + 1).Count);
            Assert.True(jahr5.Grundflaeche < gVorher);
            // The constructor that takes only ints yields a ManuellerEingriff.
            Assert.Equal(Eingriff.Eingriffstypen.ManuellerEingriff, e.getEingriffe(5)[0].Eingriffstyp);
            // mehr verlangt als vorhanden: nur die vorhandenen werden geerntet
            Assert.Equal(lebendVorher - 3, jahr5.eingriffManuell(new Eingriff(5, klasse, 100000)).Count);
            Assert.Empty(jahr5.getBaeume(Baum.Baumzustand.lebendig, klasse, klasse + 1));

            // Restoring with the same oversized count brings back every tree harvested in the
            // class. After recomputing, basal area matches the earlier value to 6 decimal places.
            List<Baum> zurueck = jahr5.eingriffManuellRestore(new Eingriff(5, klasse, 100000));
            jahr5.aktualisiereKennzahlen();
            Assert.Equal(lebendVorher, zurueck.Count);
            Assert.Equal(lebendVorher, jahr5.getBaeume(Baum.Baumzustand.lebendig, klasse, klasse + 1).Count);
            Assert.Equal(gVorher, jahr5.Grundflaeche, 6);
        }

        [Fact]
        public void ChartGenerator_zeichnetSummierteSerienUndUebernimmtGeaenderteFarben()
        {
            // A 12-year run with classic thinnings in years 4 and 8.
            List<Bestand> bestaende = Lauf.Starte(Lauf.Einstellungen("Buchenbestand", 12,
                new Eingriff(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 4, 20),
                new Eingriff(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 8, 20))).bestaende;
            Chart entwicklung = new Chart();
            Chart zustand = new Chart();
            ChartGenerator.addChartArea(entwicklung, "Stammzahl", "x", "y", true);
            ChartGenerator.addChartArea(entwicklung, ChartGenerator.ChartAreaStammzahlDdom, "x", "y", true);
            ChartGenerator.addAnnotion(entwicklung);
            ChartEinstellungen chartEinstellungen = new ChartEinstellungen();
            // "Farbe ändern" legt die Serie mit der neuen Farbe in den ChartEinstellungen ab
            Series gefaerbt = new Series("N-Geerntet");
            gefaerbt.ChartArea = "Stammzahl";
            gefaerbt.Color = Color.Orange;
            // This stored series has the same name as the harvested series drawn below in Blue, so
            // loadChartArea must apply Orange from it.
            chartEinstellungen.SeriesSettings.Add(gefaerbt);

            ChartGenerator generator = new ChartGenerator(entwicklung, zustand, bestaende, chartEinstellungen);
            generator.drawEntwicklungsGrafik("Stammzahl", ChartGenerator.getStammzahl(bestaende, Baum.Baumzustand.geerntet), "N-Geerntet", Color.Blue);
            // Living trees have no stored series, so they keep the Green passed here.
            generator.drawEntwicklungsGrafik("Stammzahl", ChartGenerator.getStammzahl(bestaende, Baum.Baumzustand.lebendig), "N-Lebendig", Color.Green);
            generator.loadChartArea(entwicklung, "Stammzahl");

            // The X axis ends at the run length of 12, and each series has 13 points, one for each
            // of years 0 to 12.
            Assert.Equal(12, entwicklung.ChartAreas["Stammzahl"].AxisX.Maximum);
            Series serie = entwicklung.Series["N-Geerntet"];
            Assert.Equal(Color.Orange, serie.Color);
            Assert.Equal(Color.Green, entwicklung.Series["N-Lebendig"].Color);
            Assert.Equal(13, serie.Points.Count);
            // geerntete Stämme werden über die Jahre aufsummiert
            double summe = bestaende.Sum(b => b.getStammzahl(Baum.Baumzustand.geerntet));
            // Harvested stems accumulate. The last point is the sum over all years, point 3 is
            // still 0 before the year-4 thinning, and point 8 exceeds point 4 after the second
            // thinning.
            Assert.Equal(summe, serie.Points[12].YValues[0]);
            Assert.Equal(0, serie.Points[3].YValues[0]);
            Assert.True(serie.Points[8].YValues[0] > serie.Points[4].YValues[0] && serie.Points[4].YValues[0] > 0);
            // The living series is not summed: point 7 is just that year's stem count.
            Assert.Equal(bestaende[7].Stammzahl, entwicklung.Series["N-Lebendig"].Points[7].YValues[0]);
            // der Jahresmarker steht nur auf Flächen mit Jahren auf der X-Achse
            Assert.True(entwicklung.Annotations[0].Visible);
            generator.loadChartArea(entwicklung, ChartGenerator.ChartAreaStammzahlDdom);
            // Loading the other area hides the same annotation again.
            Assert.False(entwicklung.Annotations[0].Visible);
        }
    }

    public class DateienTests
    {
        [Fact]
        public void ExcelExport_schreibtDieBestandestabelleEinesLaufs()
        {
            // A five-year run, exported to XML and read into a DataSet. The Excel SaveAs then
            // writes each sheet row as one tab-separated line.
            List<Bestand> bestaende = Lauf.Starte(Lauf.Einstellungen("Eschenbestand", 5)).bestaende;
            string xml = Lauf.TempDatei(".xml");
            string xls = Lauf.TempDatei(".xls");
            SiwawaFileManager.exportBestandesliste(bestaende, xml);
            DataSet ds = new DataSet();
            ds.ReadXml(xml);

            SiwawaFileManager.createExcelFileFromDataSet(ds, xls);

            List<string[]> zeilen = File.ReadAllLines(xls).Select(z => z.Split('\t')).ToList();
            // The year table's header row is found by its first cell.
            int kopf = zeilen.FindIndex(z => z[0] == "Bestandesalter");
            Assert.True(kopf > 0);
            // erste Tabelle ab Zeile 3, dann je eine Leerzeile vor jeder weiteren Tabelle
            Assert.Equal("Ausgangsalter", zeilen[2][0]);
            // Line index 2 is the settings table header, and index 3 is its data row, where the
            // Simulationsdauer column holds the run length 5.
            Assert.Equal("5", zeilen[3][Array.IndexOf(zeilen[2], "Simulationsdauer")]);
            // The line before the year header is blank in every column, because unset cells are
            // written as empty strings.
            Assert.All(zeilen[kopf - 1], zelle => Assert.Equal("", zelle));
            Assert.Contains("Stammzahl", zeilen[kopf]);
            List<string[]> jahre = zeilen.Skip(kopf + 1).ToList();
            // Six rows, for the start and five years, in the same order as bestaende.
            Assert.Equal(6, jahre.Count);
            Assert.Equal(bestaende.Select(b => b.AlterSim.ToString()), jahre.Select(z => z[0]));
            Assert.Equal(bestaende[3].Stammzahl.ToString(), jahre[3][Array.IndexOf(zeilen[kopf], "Stammzahl")]);
        }

        [Fact]
        public void ProblemMelden_legtMailMitEinstellungenImAnhangInsOutbox()
        {
            // Settings with a classic thinning of strength 10 in year 3.
            SimulationsEinstellungen e = Lauf.Einstellungen("Fichtenbestand", 20, new Eingriff(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 3, 10));
            // Starting one second early leaves a margin for creation-time resolution. The newest
            // outbox folder created since then is taken as this test's mail.
            DateTime start = DateTime.Now.AddSeconds(-1);

            SiwawaFileManager.sendEMailThroughOutlook(e, "Muster", "Kommentar");

            DirectoryInfo mail = new DirectoryInfo(Microsoft.Office.Interop.Outlook.MailItem.Outbox).GetDirectories()
                .Where(d => d.CreationTime >= start).OrderBy(d => d.CreationTime).Last();
            string nachricht = File.ReadAllText(Path.Combine(mail.FullName, "message.txt"));
            Assert.Contains("To: problem.report@mail.example", nachricht);
            // The fixed report recipient and both the name and the comment must appear in the
            // message text.
            Assert.Contains("Name: Muster", nachricht);
            Assert.Contains("Comments: Kommentar", nachricht);
            // Send copies each attachment into the mail's folder, so reading the settings file
            // back must yield one entry with the same stand type and intervention.
            FileInfo anhang = mail.GetFiles("*_SiWaWa_SimulationSettings.xml").Single();
            SimulationsEinstellungen gesendet = SiwawaFileManager.loadSimulationSettings(anhang.FullName).Single();
            Assert.Equal("Fichtenbestand", gesendet.Bestandestyp.Bezeichnung);
            Assert.Equal(10, gesendet.getEingriff(3).Eingriffsstaerke);
        }

        [Fact]
        public void Einstellungen_zweimalInEineDateiGespeichertUndGleichGelesen()
        {
            string datei = Lauf.TempDatei(".xml");
            SimulationsEinstellungen a = Lauf.Einstellungen("Buchenbestand", 30, new Eingriff(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 5, 20));
            a.Titel = "Erster";
            SimulationsEinstellungen b = Lauf.Einstellungen("Fichtenbestand", 25, new Eingriff(Eingriff.Eingriffstypen.SituativeHochdurchforstung, 10, 15), new Eingriff(12, 20, 4));
            b.Titel = "Zweiter";
            // A non-default basal area is set, so the check below shows that the value was
            // written, not defaulted.
            b.Grundflaeche = 30.5;

            SiwawaFileManager.saveSimulationSettings(a, datei);
            SiwawaFileManager.saveSimulationSettings(b, datei);
            // The second save adds to the file instead of replacing it, and loading returns both
            // entries in the order they were saved.
            List<SimulationsEinstellungen> gelesen = SiwawaFileManager.loadSimulationSettings(datei);

            Assert.Equal(new[] { "Erster", "Zweiter" }, gelesen.Select(g => g.Titel));
            foreach (var paar in new[] { a, b }.Zip(gelesen, (gespeichert, geladen) => new { gespeichert, geladen }))
            {
                Assert.Equal(paar.gespeichert.Bestandestyp.GetType(), paar.geladen.Bestandestyp.GetType());
                Assert.Equal(paar.gespeichert.SimulationsDauer, paar.geladen.SimulationsDauer);
                Assert.Equal(paar.gespeichert.Grundflaeche, paar.geladen.Grundflaeche);
                // Each intervention is joined from all five fields, so both the order and every
                // field must survive the round trip.
                Assert.Equal(paar.gespeichert.Eingriffe.Select(x => x.Eingriffstyp + "/" + x.SimJahr + "/" + x.Eingriffsstaerke + "/" + x.BhdKlasse + "/" + x.AnzahlBaeume),
                             paar.geladen.Eingriffe.Select(x => x.Eingriffstyp + "/" + x.SimJahr + "/" + x.Eingriffsstaerke + "/" + x.BhdKlasse + "/" + x.AnzahlBaeume));
            }
        }

        [Fact]
        public void Einstellungen_geloeschterEintragFehltBeimNeuLesen()
        {
            string datei = Lauf.TempDatei(".xml");
            foreach (string titel in new[] { "A", "B", "C" })
            {
                SimulationsEinstellungen e = Lauf.Einstellungen("Eschenbestand", 10);
                e.Titel = titel;
                SiwawaFileManager.saveSimulationSettings(e, datei);
            }
            // im loadSettingsForm, mit der Datei, die sonst der Öffnen-Dialog liefert
            using (loadSettingsForm dialog = new loadSettingsForm(null))
            {
                dialog.Show();
                // The private dialog field is set to one whose FileName is the temp file, and
                // fillNodes is given the loaded entries. The form's delete button then acts on
                // that file without a dialog being shown.
                typeof(loadSettingsForm).GetField("openFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, new OpenFileDialog { FileName = datei });
                typeof(loadSettingsForm).GetMethod("fillNodes", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { SiwawaFileManager.loadSimulationSettings(datei) });
                TreeView baum = (TreeView)dialog.Controls["settings_treeView"];
                // The second node is entry B.
                baum.SelectedNode = baum.Nodes[1];
                ((Button)dialog.Controls["deleteSetting_button"]).PerformClick();

                Assert.Equal(new[] { "A", "C" }, SiwawaFileManager.loadSimulationSettings(datei).Select(e => e.Titel));
                Assert.Equal(2, baum.Nodes.Count);
                // der neu aufgebaute Baum hat keine Auswahl: Laden bleibt aus, bis eine getroffen ist
                Assert.False(dialog.Controls["loadSettings_button"].Enabled);
            }
            // A missing file yields null.
            Assert.Null(SiwawaFileManager.loadSimulationSettings(datei + ".fehlt"));
        }

        [Fact]
        public void Export_mitFranzoesischerOberflaeche_istGueltigesXml()
        {
            // Built before the culture switch, because Einstellungen finds the type by the name
            // Buchenbestand, which reads Hêtraie under fr.
            SimulationsEinstellungen einstellungen = Lauf.Einstellungen("Buchenbestand", 6, new Eingriff(Eingriff.Eingriffstypen.KlassischeHochdurchforstung, 3, 20));
            CultureInfo vorher = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Only the UI culture changes; the finally block restores it so later tests on
                // this thread keep the old one.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                List<Bestand> bestaende = Lauf.Starte(einstellungen).bestaende;
                Assert.Equal("Hêtraie", bestaende[0].Bezeichnung);
                string bestand = Lauf.TempDatei(".xml");
                string baeume = Lauf.TempDatei(".xml");

                SiwawaFileManager.exportBestandesliste(bestaende, bestand);
                SiwawaFileManager.exportBaumlisten(bestaende, baeume);

                XmlDocument doc = new XmlDocument();
                doc.Load(bestand);
                XmlNodeList peuplements = doc.SelectNodes("/SiWaWa-Export/Bestände/*");
                // Seven stand elements, for the start and six years.
                Assert.Equal(7, peuplements.Count);
                // The expected name is passed through XmlConvert.EncodeLocalName, which leaves
                // Peuplement unchanged.
                Assert.Equal(XmlConvert.EncodeLocalName("Peuplement"), peuplements[0].Name);
                // The element named with the localized word for harvested holds year 3's harvested
                // dg, formatted by ToString() under the unchanged CurrentCulture.
                Assert.Equal(bestaende[3].getDg(Baum.Baumzustand.geerntet).ToString(), peuplements[3]["dg-Récolté"].InnerText);
                doc.Load(baeume);
                // The tree export has one Baum element for each tree of every yearly stand.
                Assert.Equal(bestaende.Sum(b => b.Baeume.Count), doc.SelectNodes("/SiWaWa-Export/Bäume/Baum").Count);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = vorher;
            }
        }
    }
}
