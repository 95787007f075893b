using System;

namespace SiWaWa
{
    /// <summary>
    /// Diese Klasse repräsentiert im Endeffekt nur die grundlegenden Informationen über einen Baum.
    /// </summary>
    public abstract class Baum
    {
        /// <summary>
        /// Bezeichnung der Baumart von diesem Baumobjekt
        /// </summary>
        public string Bezeichnung { get; private set; }
        /// <summary>
        /// Brusthöhendurchmesser in cm
        /// </summary>
        public double Bhd_cm { get; set; }

        /// <summary>
        /// Brusthöhendurchmesser in m
        /// </summary>
        public double Bhd_m { get { return (this.Bhd_cm / 100); } }

        /// <summary>
        /// Grundfläche.
        /// bhd/200)^2*pi
        /// </summary>
        public double Grundflaeche { get { return (Math.PI * Math.Pow((Bhd_m / 2), 2)); } }

        /// <summary>
        /// Höhe
        /// </summary>
        public double Hoehe_m { get; set; }

        /// <summary>
        /// Volumen S0 in m3
        /// </summary>
        public double VolumenS0_m3 { get; set; }

        /// <summary>
        /// Volumen B7 in m3
        /// </summary>
        public double VolumenB7_m3 { get; set; }

        /// <summary>
        /// In Cumulation von, dadurch können Durchmesser und Höhe zugewiesen werden
        /// </summary>
        public double GCum { get; set; }

        /// <summary>
        /// Breitenwuchs pro Baum in cm
        /// </summary>
        public double Zuwachs { get; set; }

        /// <summary>
        /// Status des Baumes. Diese Variable kann nur nach bestimmten Aktionen geändert werden.
        /// </summary>
        public Baumzustand Zustand { get; private set; }

        public enum Baumzustand { lebendig, verdraengt, geerntet };

        /// <summary>
        /// Initialisiert ein neues Baum Objekt mit der Bezeichnung der Baumart.
        /// Der Initialisierungszustand ist immer "lebendig"
        /// </summary>
        /// <param name="baumartBezeichnung">Bezeichnung der Baumart</param>
        public Baum(string baumartBezeichnung)
        {
            Zustand = Baumzustand.lebendig;
            this.Bezeichnung = baumartBezeichnung;
        }

        /// <summary>
        /// String repräsentation für Anzeigezwecke.
        /// </summary>
        /// <returns>Baumartenbezeichnung</returns>
        public override string ToString()
        {
            return this.Bezeichnung;
        }

        #region Public Functions

        /// <summary>
        /// Wachstumsprozess im Breite. Fließt in den Bhd-Wert des jeweiligen Baums.
        /// </summary>
        public void WachseInDieBreite(double a, double b, double c)
        {
            // The result is divided by 10, so the increment stays in cm only if a+b*GCum^c is in
            // mm.
            double zuwachs = (a + b * Math.Pow(this.GCum, c)) / 10;

            // A negative increment is clamped to zero, so a tree never shrinks.
            if (zuwachs < 0)
            {
                zuwachs = 0;
            }
            // With zero growth, Zuwachs keeps its value from the last positive step instead of
            // dropping to zero.
            if (zuwachs > 0)
            {
                this.Bhd_cm += zuwachs;
                this.Zuwachs = zuwachs;
            }
        }

        /// <summary>
        /// Values of zero or below are ignored, and the previous height stays in place.
        /// </summary>
        public void setHoehe(double hoeheInMeter)
        {
            if (hoeheInMeter > 0)
                this.Hoehe_m = hoeheInMeter;
        }

        /// <summary>
        /// Values of zero or below are ignored, so the old volume is kept.
        /// </summary>
        public void setVolumenS0_m3(double volumenInMeter3)
        {
            if (volumenInMeter3 > 0)
                this.VolumenS0_m3 = volumenInMeter3;
        }

        public void setVolumenB7_m3(double volumenInMeter3)
        {
            if (volumenInMeter3 > 0)
                this.VolumenB7_m3 = volumenInMeter3;
        }

        /// <summary>
        /// Only this method, WerdeGeerntet and WerdeWiederLebendig change Zustand after
        /// construction.
        /// </summary>
        public void WerdeVerdraengt()
        {
            this.Zustand = Baum.Baumzustand.verdraengt;
        }

        public void WerdeGeerntet()
        {
            this.Zustand = Baum.Baumzustand.geerntet;
        }

        /// <summary>
        /// Wenn der Baum "lebendig" ist, wird ist funktion "wahr" zurückgeben
        /// </summary>
        public bool IstLebendig()
        {
            // True only for lebendig; crowded-out and harvested trees both count as not alive.
            if (Zustand == Baumzustand.lebendig)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Resets either a crowded-out or a harvested tree back to lebendig.
        /// </summary>
        public void WerdeWiederLebendig()
        {
            this.Zustand = Baumzustand.lebendig;
        }
 
        /// <summary>
        /// Kopiert die übereinstimmenden Bestandesdaten von diesem Baum(von) zu 
        /// dem "ziel"-Baum(nach).
        /// </summary>
        /// <param name="ziel">der Baum, der die Daten bekommen soll.</param>
        public void KopiereNach(Baum ziel) 
        {
            ziel.Bhd_cm = this.Bhd_cm;
            ziel.Hoehe_m = this.Hoehe_m;
            ziel.VolumenB7_m3 = this.VolumenB7_m3;
            ziel.VolumenS0_m3 = this.VolumenS0_m3;
        }
        #endregion
    }
}
