/*
 * Holds the inputs of one simulation run, starting from default stand values. It also holds the
 * list of interventions and filters them by simulation year and, for single diameter classes, by
 * BHD class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SiWaWa
{
    public class SimulationsEinstellungen
    {
        #region Konstanten

        /// <summary>
        /// These defaults are applied by the parameterless constructor.
        /// </summary>
        public const double DefaultGrundflaeche = 23.19;
        public const int DefaultStammzahl = 1641;
        public const int DefaultBonitaet = 25;
        public const double DefaultErtragsniveau = 1;
        public const double DefaultDRO = 1;
        public const int DefaultSimulationsdauer = 30;
        public const int DefaultLueckengroesse = 5;
        public const double DefaultBisherigeNutzung = 0;

        #endregion Konstanten


        #region Eigenschaften

        public string Titel
        {
            get;
            set;
        }


        public string Datum
        {
            get;
            set;
        }


        public Bestand Bestandestyp
        {
            get;
            set;
        }

        public int Stammzahl
        {
            get;
            set;
        }

        public double Grundflaeche
        {
            get;
            set;
        }

        public int SimulationsDauer
        {
            get;
            set;
        }

        public int Bonitaet
        {
            get;
            set;
        }

        public double Ertragsniveau
        {
            get;
            set;
        }

        public double Dro
        {
            get;
            set;
        }

        public int Lueckengroesse
        {
            get;
            set;
        }

        public double BisherigeNutzung
        {
            get;
            set;
        }

        public List<Eingriff> Eingriffe
        {
            get;
            set;
        }

        #endregion Eigenschaften


        #region Konstruktoren

        /// <summary>
        /// Starts from the first entry of Dokument.getBestandestypen(), which therefore must not be
        /// empty, and from the Default constants. Datum records the creation time as text in the
        /// current culture's format. The intervention list starts empty, not null.
        /// </summary>
        public SimulationsEinstellungen()
        {
            this.Bestandestyp = Dokument.getBestandestypen()[0];
            this.SimulationsDauer = DefaultSimulationsdauer;
            this.Grundflaeche = DefaultGrundflaeche;
            this.Stammzahl = DefaultStammzahl;
            this.Bonitaet = DefaultBonitaet;
            this.Ertragsniveau = DefaultErtragsniveau;
            this.Dro = DefaultDRO;
            this.Lueckengroesse = DefaultLueckengroesse;
            this.BisherigeNutzung = DefaultBisherigeNutzung;

            this.Eingriffe = new List<Eingriff>();

            this.Titel = "no title";
            this.Datum = DateTime.Now.ToString();
        }

        #endregion Konstruktoren


        #region Eingriffsmethoden

        /// <summary>
        /// Deletes every intervention of the year and returns how many were removed, or 0 if there
        /// were none.
        /// </summary>
        public int removeEingriffe(int simJahr)
        {
            return this.Eingriffe.RemoveAll(e => e.SimJahr == simJahr);
        }


        /// <summary>
        /// True when at least one intervention in any BHD class falls in the year.
        /// </summary>
        public bool isEingriff(int simJahr)
        {
            if (this.getEingriffe(simJahr).Count > 0)
                return true;
            return false;
        }


        /// <summary>
        /// Prüft, ob in einem simulationsjahr eine Bhd-Klasse eingegriffen wird.
        /// Die Bhd-Klasse ist mit eingerechnet, das heißt 19 steht für die Klasse 18.5 - 19.49
        /// </summary>
        /// <param name="simJahr"></param>
        /// <param name="bhdKlasse"></param>
        /// <returns></returns>
        public bool isEingriff(int simJahr, int bhdKlasse)
        {
            if (this.getEingriffe(simJahr, bhdKlasse).Count > 0)
                return true;
            return false;
        }


        /// <summary>
        /// Returns the single intervention of the year. Null means either no match or more than one
        /// match; callers can tell these apart only through getEingriffe.
        /// </summary>
        public Eingriff getEingriff(int simJahr)
        {
            List<Eingriff> eingriffe = this.getEingriffe(simJahr);

            if (eingriffe.Count == 0)
                return null;
            else if (eingriffe.Count == 1)
                return eingriffe[0];
            else
                return null;
        }



        /// <summary>
        /// Liefert den Eingriff eines Simulationsjahres in einer Bhd-Klasse.
        /// Die Bhd-Klasse ist mit eingerechnet, das heißt 19 steht für die Klasse 18.5 - 19.49
        /// </summary>
        /// <param name="simJahr"></param>
        /// <param name="bhdKlasse"></param>
        /// <returns></returns>
        public Eingriff getEingriff(int simJahr, int bhdKlasse)
        {
            // Same rule as the year-only overload: null for no match and for more than one match
            // in the class.
            List<Eingriff> eingriffe = this.getEingriffe(simJahr, bhdKlasse);

            if (eingriffe.Count == 0)
                return null;
            else if (eingriffe.Count == 1)
                return eingriffe[0];
            else
                return null;
        }

        
        public List<Eingriff> getEingriffe(int simJahr)
        {
            // Filters into a new list, keeping the order of Eingriffe. Removing items from the
            // result leaves Eingriffe unchanged, but the Eingriff objects themselves are shared.
            return this.Eingriffe.Where(eTmp => eTmp.SimJahr == simJahr).ToList();
        }


        /// <summary>
        /// Requires an exact match of both year and integer class. The public isEingriff and
        /// getEingriff overloads that take a class both use it.
        /// </summary>
        private List<Eingriff> getEingriffe(int simJahr, int bhdKlasse)
        {
            return this.Eingriffe.Where(eTmp => eTmp.SimJahr == simJahr && eTmp.BhdKlasse == bhdKlasse).ToList();
        }

        #endregion Eingriffsmethoden

    }

}
