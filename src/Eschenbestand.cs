using SiWaWa.Properties;
using System;

namespace SiWaWa
{
    /// <summary>
    /// Ash stand; every model formula below is specific to ash and is plugged into the base stand's
    /// hooks.
    /// </summary>
    public class Eschenbestand : Bestand
    {

        /// <summary>
        /// <para> Erzeuge einen Eschen-Bestand </para>
        /// </summary>
        public Eschenbestand(int init_bonitaet, double init_ertragsniveau, double init_dro)
                : base(init_bonitaet, init_ertragsniveau, new Esche(), Resources.Eschenbestand, init_dro)
        {

        }

        public Eschenbestand()
            : base(new Esche(), Resources.Eschenbestand)
        {

        }

        /// <summary>
        /// Alle wichtigen BHD-Kennzahlen aus den Bestand-Kennzahlen berechnen.
        /// Siehe Dissertation Bruchwald: 11.2.3.1 Esche
        /// </summary>
        /// <param name="grundflaeche">
        /// Grundfläche des Bestandes in m²/ha
        /// </param>
        /// <param name="stammzahl">
        /// Stammzahl des Bestandes in Bäumen/ha
        /// </param>
        /// <param name="ertragsniveau">
        /// Ertragsniveau des Bestandes
        /// </param>
        /// <returns>
        /// STZ_Generierung-Objekt mit allen BHD-Kennzahlen
        /// </returns>
        public override STZ_Generierung berechneSTZverteilung(double grundflaeche, int stammzahl, double ertragsniveau)
        {
            double dg = Kennzahlen.dg_cm(grundflaeche, stammzahl);
            double gmax = this.berechneGmax(dg, ertragsniveau);
            // Relative stocking; a value above 1 means the basal area exceeds the estimated
            // maximum.
            double relative_bestockung = grundflaeche / gmax;

            double bhd_min = 1.087228 - 0.099447 * dg + 0.019423 * Math.Pow(dg, 2);
            // This is a range width, not an absolute maximum, because bhd_min is subtracted.
            double bhd_max_experiment_esche = 2.403553 + 1.08957 * dg - bhd_min;
            // The spread shrinks as stocking rises, e.g. relative stocking 1.0 gives 3.654309 -
            // 0.635773 = 3.018536.
            double standardabweichung = 3.654309 - 0.635773 * relative_bestockung;

            return new STZ_Generierung(bhd_min, bhd_max_experiment_esche, standardabweichung, grundflaeche);
        }

        /// <summary>
        /// Solves the site-index height curve for the index, taking the smaller root of the
        /// quadratic. An age of zero divides by zero, and a negative discriminant yields NaN.
        /// </summary>
        public override double berechneBonitaet(double hdom, int alter)
        {
            // Forced to double so that 1/alter is not integer division, which would give 0 for any
            // age above 1.
            double metzgers_bwertExp = 1 / (double)alter;
            double a = 0.001111 + 0.29516495 * metzgers_bwertExp;
            double b = 0.089068 + 6.7629 * metzgers_bwertExp - (1 / Math.Pow(hdom, 1 / 1.4));
            double c = 0.00411692 * metzgers_bwertExp;
            double bonitaet = (a - Math.Sqrt(Math.Pow(a, 2) - b * c * 4)) / (c * 2);
            return bonitaet;
        }


        /// <summary>
        /// Trägt das Bestandswachstumsmodell in eine Schätzgleichung ein, der dann auf jeden einzelnen Baum angewandt
        /// wird.
        ///
        /// Ganz generell folgt das Modell von Bruchwald: K.7.1 Eschenbestände
        /// </summary>
        protected override void wachse_spez()
        {
            double logStammzahl = 9.1246058 - 0.09933682 * DG_cm - 0.07234621 * Grundflaeche; // log der verbleibenden Stammzahl
            double logBhdWuechse = 1.822154 + 0.018975 * DG_cm; // Durchmesserzuwachs auf das Jahr gerechnet
            // If the base of the power is negative while the exponent is not a whole number,
            // Math.Pow returns NaN.
            double logCoef = -logStammzahl / Math.Pow(2.4433518 + 0.3545842 * DG_cm + 0.70076146 * Grundflaeche, logBhdWuechse); // k Summand für nachfolgende Berechnungen

            foreach (Baum baum in this.Baeume)
            {
                // Dead trees keep their last diameter and never grow.
                if (baum.IstLebendig())
                    baum.WachseInDieBreite(logStammzahl, logCoef, logBhdWuechse);
            }
        }

        protected override void eingriff_spez(Eingriff.Eingriffstypen eingriffstyp, ref double bhdMinimumZiel, ref double bhdMaximumZiel, ref double zielstaerkebereich, ref double nKorrektur)
        {
            switch (eingriffstyp)
            {
                // K.7.3 (4) Klassische Hochdurchforstung (generiert)
                case Eingriff.Eingriffstypen.KlassischeHochdurchforstung:
                    // Y is the lower diameter bound and B the width above it, so B subtracts Y.
                    bhdMinimumZiel = -3.049734 + 0.802335 * DG_cm; // Y
                    bhdMaximumZiel = 2.727744 + 0.85574 * DG_cm - bhdMinimumZiel; // B

                    zielstaerkebereich = 2.25; // C //In der Diss: >=C
                    nKorrektur = 106.057 + 109129 * Math.Pow(DG_cm, -2.5); // N
                    break;
                case Eingriff.Eingriffstypen.SituativeHochdurchforstung:
                    bhdMinimumZiel = -1.028291 + 0.917009 * DG_cm; // Y
                    bhdMaximumZiel = 0.72128 + 1.288644 * DG_cm - bhdMinimumZiel; // B

                    zielstaerkebereich = 2.25; // C //In der Diss: >=C
                    nKorrektur = 226.085 - 43.61709 * Math.Log(DG_cm); // N
                    break;
                // Manual interventions and unknown types leave the ref targets untouched, so
                // callers keep whatever values they passed in.
                default: break;

            }
        }

        /// <summary>
        /// Im Eschenbestand nur grob geschätzt. Bruchwald 2014 K.7.5 Seite 162
        /// </summary>
        protected override double getDmin_spez()
        {
            double dmin = -4.36231 + 0.62226 * DG_cm;
            return dmin;
        }

        /// <summary>
        /// <para> Berechnet die Höhe eines Baumes anhand seiner BHD und des Bestandes-DG, Hdom und Ddom. </para>
        /// </summary>
        /// <param name="bhd_cm"></param> 
        /// <param name="dg_cm"></param>
        /// <param name="hdom"></param>
        /// <param name="ddom"></param>
        /// <returns></returns>
        protected override double berechneHi(double bhd_cm, double dg_cm, double hdom, double ddom)
        {
            // ddom is given in metres and is converted to centimetres so it matches bhd_cm in the
            // log terms.
            double dg100 = ddom * 100;
            double B = 3.080915 + 0.89012217 * Math.Log(dg_cm); //Formel 2.15.2.1.22
            double A = hdom - B * Math.Log(dg100);
            // Log-linear height curve pinned so that a tree with diameter dg100 gets exactly hdom.
            double Hi = A + B * Math.Log(bhd_cm);
            return Hi;
        }

        /// <summary>
        /// The height argument is not used; for ash this volume depends on diameter only.
        /// </summary>
        protected override double berechneVb7i(double bhd_cm, double hi)
        {
            double vb7i = 0.000001642321 * Math.Exp(2.7473215 * Math.Log(bhd_cm) - 0.134828247 * Math.Pow(Math.Log(bhd_cm), 2));
            return vb7i;
        }

        protected override double berechneVsi(double bhd_cm, double hi)
        {
            double vsi = 0.00003025346 * Math.Exp(2.24584615 * Math.Log(bhd_cm) - 0.03747857 * Math.Pow(Math.Log(bhd_cm), 2) + 0.9409369 * Math.Log(hi));
            return vsi;
        }

        protected override double berechneHdom(int bonitaet, int aktuellesAlterDesBestandes)
        {
            double B = 6.7629 - 0.29516495 * bonitaet + 0.00411692 * Math.Pow(bonitaet, 2);
            double C = 0.089068 - 0.001111 * bonitaet;
            double mittlereOberhoehenkurvenExponent = 1.400000;
            // Height curve (age / (B + C*age))^1.4. Age 0 gives 0, and the integer age is promoted
            // to double by the division with a double.
            double hdom = Math.Pow((aktuellesAlterDesBestandes / (B + C * aktuellesAlterDesBestandes)), mittlereOberhoehenkurvenExponent);
            return hdom;
        }

        protected override int berechneAlter()
        {
            try
            {
                // Convert.ToInt32 throws OverflowException outside the int range; that case is
                // rethrown with the age message.
                int alter = Convert.ToInt32(Math.Round(25.4963 + 2.1711073 * DG_cm - 0.9693595 * Bonitaet + 0.1596803 * Grundflaeche));
                // A negative estimated age is rejected rather than clamped.
                if (alter < 0)
                    throw new ArgumentException(Resources.ExceptionCalculateAgeMsg);

                return alter;
            }
            catch (OverflowException)
            {
                throw new OverflowException(Resources.ExceptionCalculateAgeMsg);
            }

        }

        protected override int berechneAlterMitDg()
        {
            try
            {
                int alter = Convert.ToInt32(Math.Round(0.4403396 + 2.361802 * DG_cm));
                if (alter < 0)
                    throw new ArgumentException(Resources.ExceptionCalculateAgeMsg);

                return alter;
            }
            catch (OverflowException)
            {
                throw new OverflowException(Resources.ExceptionCalculateAgeMsg + Resources.ExceptionCalculateAgeMsg2);
            }

        }

        protected override double berechneDG_cm()
        {
            // Grows with age, as the age models above do. It can come out negative at low site
            // index and young age; callers that take the log of DG_cm would then get NaN.
            double dg = -18.8121 + 0.3779852 * AlterSim + 0.7685452 * Bonitaet;
            return dg;
        }

        protected override double berechneGmax()
        {
            // DG_cm/200 is the radius in metres, so this factor is the basal area of one mean tree
            // in m².
            double gmax = Math.Exp(Math.Log(DG_cm) * -1.6571007 + 0.01527965 * Math.Pow(Math.Log(DG_cm), 2)) * 139608.8798 * (Math.Pow(DG_cm / 200d, 2) * Math.PI) * Ertragsniveau;
            return gmax;
        }

        /// <summary>
        /// Same as above but using the given values instead of the stand's own, for use before
        /// those are set.
        /// </summary>
        protected override double berechneGmax(double dg_cm, double ertragsniveau)
        {
            double gmax = Math.Exp(Math.Log(dg_cm) * -1.6571007 + 0.01527965 * Math.Pow(Math.Log(dg_cm), 2)) * 139608.8798 * (Math.Pow(dg_cm / 200d, 2) * Math.PI) * ertragsniveau;
            return gmax;
        }

        protected override double berechneGh()
        {
            // Gh = exp(IF(DG>0;LN(DG_cm);0)*-0.4816405 + (LN(DG_cm)*LN(DG_cm))*-0.21947637) * 20831.02 * POTENZ((DG_cm/100);2) * PI() / 4
            double gh = 20831.02 * Math.Pow(Math.E, (-0.4816405 * Math.Log(DG_cm) - 0.21947637 * Math.Pow(Math.Log(DG_cm), 2))) * Math.Pow((DG_cm / 100), 2) * Math.PI / 4;
            // A NaN result fails this test as well and throws.
            if (gh >= 0)
            {
                return gh;
            }
            else
            {
                throw new ArgumentException(Resources.ExceptionGaNegativMsg);
            }
        }

        /// <summary>
        /// Ash stands always use a yield level of 1.0.
        /// </summary>
        public override Double berechneErtragsniveau()
        {
            return 1.0;
        }

        protected override double[] berechneHdomArray(int bonitaet)
        {
            // Index is age in years; index 0 is never filled and stays 0.
            double[] hDomArray = new double[300];

            for (int i = 1; i < hDomArray.Length; i++)
            {
                hDomArray[i] = berechneHdom(bonitaet, i);
            }

            return hDomArray;
        }
        //K.7.5.3.2  Bestimmung der kritischen Bäume (narrow decider)

        protected override STZ_Generierung berechneZBaeume()
        {
            int N_zBaeume = 90; //3.2.4
            // Fraction of trees above the 90 crop trees; it turns negative when the stand has
            // fewer trees than that, and a stem count of 0 divides by zero.
            double z_baumanteil = (double)(this.Stammzahl - N_zBaeume) / this.Stammzahl; // Anteil der Bäume, die überprüft werden.
            // Anteilt von BHDs die überprüft werden
            double dmin = -1.939805 + 0.92213 * DG_cm;
            double dmax = (-0.108111 + 1.277616 * DG_cm) - dmin;
            double sd = 2.0175;

            double sdBHD_experiment = 1.162651 - 0.02922 * DG_cm + 0.016683 * Math.Pow(DG_cm, 2);

            //Überschreibung der Maximum- und Minimum-Schätzer
            dmin = -0.243159 + 0.490126 * this.BHD_max;
            dmax = 1.366236 + 0.715698 * this.BHD_max - dmin;
            sd = (DG_cm + (0.0372122 + 1.030424 * DG_cm - (7.136319 + 0.6350255 * DG_cm - 0.0394297 * this.Grundflaeche - 0.174577 * this.Bonitaet - 4.257342 * this.Ertragsniveau))) / (-6.467021 + 0.416378 * DG_cm + 1.965338 * Math.Log(this.Grundflaeche));

            // Überschreiben des Minimumsparameters dmin
            // abhängig von der Generierunsdichte
            // 0 <= e < 0.5 --> etwas ausdünnen, e < 0 --> BHDs erhöhen, sonst normal.
            // e < 0
            if (z_baumanteil < 0)
                dmin = sdBHD_experiment;
            //0 <= e < 0.5
            else if (z_baumanteil < 0.5)
                dmin = z_baumanteil * 1.5 * sdBHD_experiment + sdBHD_experiment;

            return new STZ_Generierung(dmin, dmax, sd, this.Grundflaeche);
        }


    }
}
