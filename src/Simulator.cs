/*
 * Runs a year-by-year stand simulation inside the Simulator constructor. Each year grows a copy of
 * the previous stand, applies mortality, then that year's interventions, then gap cleanup and tree
 * figures, in that order. Index k of bestaende holds the stand after k years.
 */
using SiWaWa.Properties;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;


namespace SiWaWa
{
    public class XY_Values
    {
        public double X;
        public double Y;

        public XY_Values(double x_init, double y_init)
        {
            X = x_init;
            Y = y_init;
        }


    }

    class Simulator
    {
        public int Simulationsdauer { get; set; }

        // Alle in der Simulation erzeugten Bestände erzeugt
        public List<Bestand> bestaende = new List<Bestand>();

        /// <summary>
        /// Initialisieren der Simulation mit (einem) Start-Bestand(-süberschüssen)
        /// </summary>
        public Simulator(Bestand bestand, SimulationsEinstellungen einstellungen, ProgressBar progressBar)
        {
            Simulationsdauer = einstellungen.SimulationsDauer;
            // Schleifenvariable mit mehr Bedeutung
            int durchlauf = 0;
            // erster Bestand in Liste
            bestaende.Add(bestand);

            // Maximum equals the year count, so the bar is full after the last year's increment.
            progressBar.Maximum = einstellungen.SimulationsDauer;
            progressBar.Value = 0;

            for (durchlauf = 1; durchlauf <= einstellungen.SimulationsDauer; durchlauf++)
            {
                // Copies only the living trees of the last list entry into a new stand.
                Bestand neuererBestand = BestandesGenerator.generiereBestand(bestaende[durchlauf - 1]);

                neuererBestand.wachse();
                neuererBestand.mortalitaet();

                if (einstellungen.isEingriff(durchlauf))
                {
                    // One flag is passed by reference through all of the year's interventions, so
                    // each call can change it for the next.
                    bool sollEingriffVorgenommenWerden = true;
                    foreach (Eingriff eingriff in einstellungen.getEingriffe(durchlauf))
                    {
                        neuererBestand.eingriff(eingriff, ref sollEingriffVorgenommenWerden);
                    }
                }
                neuererBestand.bhdLueckenBereinigung(einstellungen.Lueckengroesse);
                neuererBestand.aktualisiereBaumKennzahlen();


                // neuer Bestand für das nächste Jahr geboren
                bestaende.Add(neuererBestand);

                progressBar.Value += 1;

            } // Ende der großen Jahres-Schleife

        } // Ende der Simulation
    }
}
