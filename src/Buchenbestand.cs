using System;
using SiWaWa.Properties;

namespace SiWaWa
{
    /// <summary>
    /// Beech stand; every model formula below is specific to beech and is plugged into the base
    /// stand's hooks.
    /// </summary>
    public class Buchenbestand : Bestand
    {

        /// <summary>
        /// <para> Erzeuge einen Buchen-Bestand </para>
        /// </summary>
        public Buchenbestand(int init_bonitaet, double init_ertragsniveau, double init_dro)
            : base(init_bonitaet, init_ertragsniveau, new Buche(), Resources.Buchenbestand, init_dro)
        {
            
        }

        public Buchenbestand()
            : base(new Buche(), Resources.Buchenbestand)
        {
        
        }

        /// <summary>
        /// Alle wichtigen BHD-Kennzahlen aus den Bestand-Kennzahlen berechnen.
        /// Siehe Dissertation Bruchwald: 11.2.3.2 Buche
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

            double bhdMin = -1.873768 + 0.795976 * dg - 0.142745 * grundflaeche;
            double bhdMax = 0.89554 + 1.027233 * dg + 0.065153 * grundflaeche - bhdMin;
            // The spread is the sum of minimum and width, i.e. the upper bound, divided by a
            // linear term in dg.
            double standardabweichung = (bhdMin + bhdMax) / (0.0982319 + 0.45849 * dg);

            return new STZ_Generierung(bhdMin, bhdMax, standardabweichung, grundflaeche);
        }

        /// <summary>
        /// Berechnung der Bonität aus Hdom und Alter
        /// </summary>
        /// <param name="hdom"></param>
        /// <param name="alter"></param>
        /// <returns></returns>
        public override double berechneBonitaet(double hdom, int alter)
        {
            double a1 = 1.0 / alter;

            // a, b, c sind im Excel von a1 abhängig gemacht, desshalb wurden hier auslagerungsvariablen gewählt.
            double a = 0.0023558 + 0.5578 * a1;
            // A hdom of 0 makes this term infinite, and the resulting site index is then NaN or
            // infinite.
            double b = 0.111925 + 11.37614 * a1 - 1 / (Math.Pow(hdom, 5.0 / 8.0));
            double c = 0.0000340363 + 0.0088626 * a1;
            double bonitaet = (a - Math.Sqrt(Math.Pow(a, 2) - b * c * 4)) / (c * 2);
            return bonitaet;
        }


        /// <summary>
        /// Trägt das Bestandswachstumsmodell in eine Schätzgleichung ein, der dann auf jeden einzelnen Baum angewandt
        /// wird.
        ///
        /// Ganz generell folgt das Modell von Bruchwald: K.7.2 Buchenbestände
        /// </summary>
        protected override void wachse_spez()
        {
            double logStammzahl = -0.93431561 + 6.67754928 * DRO + 0.1621439 * Bonitaet - 4.114601 * Ertragsniveau - 0.01408278 * Gmax; // log der Stammzahl
            double logBhdWuchs = 0.724348 + 0.0540536 * DG_cm; // Durchmesserzuwachs pro Jahr
            double logCoef = -logStammzahl / Math.Pow((-20.0041 + 0.635578 * Gmax + 37.8298 * SDI), logBhdWuchs); // Koeffizient für nachfolgende Berechnungen (K.7)

            foreach (Baum baum in this.Baeume)
            {
                if (baum.IstLebendig())
                    baum.WachseInDieBreite(logStammzahl, logCoef, logBhdWuchs);
            }
        }

        protected override void eingriff_spez(Eingriff.Eingriffstypen eingriffstyp, ref double bhdMinimumZiel, ref double bhdMaximumZiel, ref double zielstaerkebereich, ref double nKorrektur)
        {
            // Uses the smallest living diameter, so it must be called while the stand has at least
            // one living tree.
            double bhdMin = this.getBhdMin(Baum.Baumzustand.lebendig);
            switch (eingriffstyp)
            {
                case Eingriff.Eingriffstypen.KlassischeHochdurchforstung:
                    bhdMinimumZiel = -0.269318 + 0.951277 * bhdMin; // Y = Esche & Buche
                    bhdMaximumZiel = -2.507774 + 1.032361 * this.DG_cm - bhdMinimumZiel; // B = Buche

                    zielstaerkebereich = 2; // C //In der Diss: >=C
                    nKorrektur = -5.273653 + 108941 * Math.Pow(DG_cm, -2); // N
                    break;

                case Eingriff.Eingriffstypen.SituativeHochdurchforstung:

                    bhdMinimumZiel = 8.5 + 0.7 * bhdMin; // Y

                    bhdMaximumZiel = 10.27223 + 0.39289 * this.BHD_max - bhdMinimumZiel; // B

                    zielstaerkebereich = 3.2; // C //In der Diss: >=C
                    nKorrektur = -754.701 + 2015.42 * Math.Pow(DG_cm, -1.0 / 4.0); // N
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Buche K.7.4.j. Minimale Nutzungstärke
        /// </summary>
        protected override double getDmin_spez()
        {
            double dMinNutzung = -4.3484 + 0.7481 * DG_cm;
            return dMinNutzung;
        }

        /// <summary>
        /// <para> Berechnet die Höhe eines Baumes anhand seiner BHD und des Bestandes-DG, Hdom und Ddom. </para>
        /// <para>
        /// Nach Curtis
        /// </para>
        /// </summary>
        /// <param name="bhd_cm"></param>
        /// <param name="dg_cm"></param>
        /// <param name="hdom"></param>
        /// <param name="ddom"></param>
        /// <returns></returns>
        protected override double berechneHi(double bhd_cm, double dg_cm, double hdom, double ddom)
        {
            double dg100 = ddom * 100;
            double B = 1.87183 + 1.725027 * Math.Log(dg_cm); //Formel 2.15.2.1.22 Excel K.6
            double hE = hdom - B * Math.Log(dg100);
            double Hi = hE + B * Math.Log(bhd_cm);
            return Hi;

        }

        protected override double berechneVb7i(double bhd_cm, double hi)
        {
            double vb7i = 0.0000000330548 * Math.Exp(4.8705796 * Math.Log(bhd_cm) - 0.1584562 * Math.Pow(Math.Log(bhd_cm), 2));
            return vb7i;
        }

        protected override double berechneVsi(double bhd_cm, double hi)
        {
            double vsi = 0.00003695535 * Math.Exp(2.31532768 * Math.Log(bhd_cm) - 0.061629119 * Math.Pow(Math.Log(bhd_cm), 2) + 0.76100482 * Math.Log(hi) + 0.03871903 * Math.Pow(Math.Log(hi),2));
            return vsi;
        }

        protected override double berechneHdom(int bonitaet, int aktuellesAlterDesBestandes)
        {
            double B = 11.37614 - 0.557778 * bonitaet + 0.0088626 * Math.Pow(bonitaet, 2);
            double C = 0.111925 - 0.0023558 * bonitaet + 0.0000340363 * Math.Pow(bonitaet, 2);
            double mittlereOberhoehenkurvenExponent = 1.600000;
            double hdom = Math.Pow((aktuellesAlterDesBestandes / (B + C * aktuellesAlterDesBestandes)), mittlereOberhoehenkurvenExponent);
            return hdom;
        }

        protected override int berechneAlter()
        {
            try
            {
                //Repariertes Excel
                int alter = Convert.ToInt32(Math.Round(18.6926 + 45.0684 * DG_cm / Bonitaet + 0.794795 * Grundflaeche - 0.736455 * Bonitaet));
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
                int alter = Convert.ToInt32(Math.Round(96.1932 + 2.584022 * this.DG_cm - 3.974 * this.Bonitaet));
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
            // Age enters with the power 1.4, so diameter grows faster than linearly with age.
            double dg_cm = -29.8232 + 0.0471799 * Math.Pow(AlterSim, 1.4) + 1.5964889 * Bonitaet;
            return dg_cm;
        }

        protected override double berechneGmax()
        {
            double gMax = Math.Exp(Math.Log(DG_cm) * -0.10059 - 0.27307 * Math.Pow(Math.Log(DG_cm), 2)) * 21264.61 * (Math.Pow(DG_cm / 200d, 2) * Math.PI) * Ertragsniveau;
            return gMax;
        }

        protected override double berechneGmax(double dg_cm, double ertragsniveau)
        {
            double gMax = Math.Exp(Math.Log(dg_cm) * -0.10059 - 0.27307 * Math.Pow(Math.Log(dg_cm), 2)) * 21264.61 * (Math.Pow(dg_cm / 200d, 2) * Math.PI) * ertragsniveau;
            return gMax;
        }

        protected override double berechneGh()
        {
            // Gh = exp(IF(DG>0;LN(DG_cm);0) * -0.460231 + (LN(DG_cm)*LN(DG_cm))*-0.234509) * 27277.02 * POTENZ((DG_cm/100);2) * PI() / 4
            double gh = 27277.02 * Math.Pow(Math.E, (-0.460231 * Math.Log(DG_cm) - 0.234509 * Math.Pow(Math.Log(DG_cm), 2))) * Math.Pow((DG_cm / 100), 2) * Math.PI / 4;
            if (gh >= 0)
            {
                return gh;
            }
            else
            {
                throw new ArgumentException(Resources.ExceptionGaNegativMsg);
            }
        }

        public override Double berechneErtragsniveau()
        {
            double nenner = Math.Exp(-0.10059 * Math.Log(DG_cm) - 0.27307 * Math.Pow(Math.Log(DG_cm), 2)) * 21264.61 * Math.Pow(DG_cm / 100, 2) * Math.PI / 4;
            // Relative stocking of the stand against the basal area estimated at yield level 1.
            double brelBest = this.Grundflaeche / nenner;

            double DMin = -13.1349 + (14.9313 * Math.Pow(brelBest, -1.2) + 0.005849 * Math.Pow(40 - DG_cm, 2));
            // Negative minimum values are clamped to 0, so the yield level is never below
            // brelBest.
            if (DMin < 0)
            {
                DMin = 0;
            }
            return (DMin + this.Grundflaeche) / nenner;
        }

        protected override double[] berechneHdomArray(int bonitaet)
        {
            double[] hDomArray = new double[300];

            for (int i = 1; i < hDomArray.Length; i++)
            {
                hDomArray[i] = berechneHdom(bonitaet, i);
            }

            return hDomArray;
        }

        //K.7.4.3.2 Bestimmung der kritischen Bäume (narrow decider)

        protected override STZ_Generierung berechneZBaeume()
        {
            // 120 crop trees for beech against 90 for ash; stands with fewer stems give a negative
            // fraction.
            int N_zBaeume = 120; //3.3.5
            double z_baumanteil = (double)(this.Stammzahl - N_zBaeume) / this.Stammzahl; // Anteil der Bäume, die überprüft werden.
            // Anteilt von BHDs die überprüft werden
            double dmin = 5.4381 + 0.594294 * DG_cm;

            double sdBHD_experiment = 1.873768 + 0.795976 * DG_cm - 0.142745 * Grundflaeche;

            double dmax = 6.894042 + 0.575394 * this.BHD_max - dmin;
            double sd = 2.9;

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
