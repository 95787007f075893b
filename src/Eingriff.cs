using System;
using SiWaWa.Properties;

namespace SiWaWa
{
    /// <summary>
    /// Repräsentiert einen forstlichen Eingriff an einem Bestand in einem bestimmten Simulationsjahr
    /// </summary>
    public class Eingriff
    {

        public enum Eingriffstypen
        {
            /// <summary>
            /// These numeric values are explicit; keep them stable if they are stored or compared
            /// as numbers anywhere.
            /// </summary>
            KlassischeHochdurchforstung = 1, SituativeHochdurchforstung = 2, ManuellerEingriff = 3
        }

        public Eingriffstypen Eingriffstyp { get; set; }
        public int SimJahr { get; set; }

        // Als Prozent
        public double Eingriffsstaerke { get; set; }

        /// <summary>
        /// Für manuelle Eingriffe: Die Grenze der Bereiches, von dem man die Bäume entfernen soll
        /// </summary>
        public int BhdKlasse { get; set;}
        /// <summary>
        /// Used only by the manual constructor; left at 0 for typed interventions.
        /// </summary>
        public int AnzahlBaeume { get; set; }

        
        public Eingriff()
        {

        }

        /// <summary>
        /// Normaler Eingriff nach Parameter
        /// </summary>
        /// <param name="typ_input"></param>
        /// <param name="simJahr_input"></param>
        /// <param name="staerke_input"></param>
        public Eingriff(Eingriffstypen typ_input, int simJahr_input, double staerke_input)
        {
            Eingriffstyp = typ_input;
            SimJahr = simJahr_input;
            Eingriffsstaerke = staerke_input;
        }
        /// <summary>
        /// Manueller Eingriff
        /// </summary>
        /// <param name="simJahr_input"></param>
        /// <param name="bhdKlasse_input"></param>
        /// <param name="anzahlBaeume_input"></param>
        public Eingriff(int simJahr_input, int bhdKlasse_input, int anzahlBaeume_input)
        {
            Eingriffstyp = Eingriffstypen.ManuellerEingriff;
            SimJahr = simJahr_input;
            BhdKlasse = bhdKlasse_input;
            AnzahlBaeume = anzahlBaeume_input;
        }

        /// <summary>
        /// Any type other than the two thinnings, including manual, maps back to the classic label.
        /// </summary>
        public static String getEingriffstypBezeichnung(Eingriffstypen eingriffstyp)
        {
            if (eingriffstyp == Eingriffstypen.KlassischeHochdurchforstung)
                return Resources.KlassischeHochdurchforstung;
            else if (eingriffstyp == Eingriffstypen.SituativeHochdurchforstung)
                return Resources.SituativeHochdurchforstung;
            else return Resources.KlassischeHochdurchforstung;
        }
        /// <summary>
        /// Unknown labels fall back to classic thinning instead of failing.
        /// </summary>
        public static Eingriffstypen getEingriffstypFromBezeichnung(String bezeichnung)
        {
            if (bezeichnung == Resources.KlassischeHochdurchforstung)
                return Eingriffstypen.KlassischeHochdurchforstung;
            else if (bezeichnung == Resources.SituativeHochdurchforstung)
                return Eingriffstypen.SituativeHochdurchforstung;
            else return Eingriffstypen.KlassischeHochdurchforstung;
        }

    }
}
