using System;


namespace SiWaWa
{
    public class Fichtenbestand : Bestand
    {
        /// <summary>
        /// Creates a <see cref="Fichtenbestand"/> with given values.
        /// </summary>
        /// <param name="init_bonitaet">desired spruce site class</param>
        /// <param name="init_ertragsniveau">desired yield level</param>
        /// <param name="init_dro">desired dominant height growth</param>
        public Fichtenbestand(int init_bonitaet, double init_ertragsniveau, double init_dro) : base(init_bonitaet, init_ertragsniveau, new Fichte(), Properties.Resources.Fichtenbestand, init_dro) { }
        
        /// <summary>
        /// Creates a <see cref="Fichtenbestand"/> with default values.
        /// </summary>
        public Fichtenbestand() : base(new Fichte(), Properties.Resources.Fichtenbestand) { }

        /// <summary>
        /// Calculates the specific tree number for a stand depending on the quadratic middle tree diameter <see cref="Kennzahlen.dg_cm(double, int)"/>, yield level <see cref="Ertragsniveau"/> and site class <see cref="Bonitaet"/>.
        /// </summary>
        /// <param name="grundflaeche">basal area of the stand <see cref="Bestand.Grundflaeche"/></param>
        /// <param name="stammzahl">tree number of the stand</param>
        /// <param name="ertragsniveau">yield level of the stand <see cref="Ertragsniveau"/></param>
        /// <returns>specific tree number obtained from calculations</returns>
        public override STZ_Generierung berechneSTZverteilung(double grundflaeche, int stammzahl, double ertragsniveau)
        {
            // The basal area, tree number and yield level passed in are used here, not the stand's own
            // DG_cm and Ertragsniveau.
            double dg_cm = Kennzahlen.dg_cm(grundflaeche, stammzahl);
            berechneGmax(dg_cm, ertragsniveau);
            // The first segment of the tree-number distribution, from dg, basal area, site class
            // and yield level.
            double stz_erstes_Segment = 7.136319 + 0.6350255 * dg_cm - 0.0394297 * grundflaeche - 0.174577 * Bonitaet - 4.257342 * ertragsniveau;
            // The second segment is stored as the difference from the first, so the first plus the
            // second gives the full value used in b.
            double stz_zweites_Segment = -4.128949 + 1.061075 * dg_cm + 0.476032 * Math.Sqrt(grundflaeche) + 0.072005 * Bonitaet + 1.130734 * ertragsniveau - stz_erstes_Segment;

            // The divisor can reach zero for some input combinations, which makes b infinite or
            // NaN.
            double b = (stz_erstes_Segment + stz_zweites_Segment) / (1.847968 + 0.349099 * dg_cm + 0.743764 * Math.Sqrt(grundflaeche) - 0.105528 * Bonitaet - 2.811082 * ertragsniveau);
            return new STZ_Generierung(stz_erstes_Segment, stz_zweites_Segment, b, grundflaeche);
        }

        /// <summary>
        /// Calculates the site class of spruces depending on the dominant height and the age.
        /// </summary>
        /// <param name="hdom">dominant height of the stand</param>
        /// <param name="alter">age of the stand</param>
        /// <returns>site class obtained from calculations</returns>
        public override double berechneBonitaet(double hdom, int alter)
        {
            // Solves the dominant height curve of berechneHdom for the site class. Raising both
            // sides to 1/2.3 (10/23) and substituting r1 and r2 gives a quadratic in the site
            // class. Its coefficients are the ones repeated here. A negative discriminant gives
            // NaN, and an age of zero gives infinite terms.
            double diskriminante = Math.Pow((0.01151621 + 0.048682/alter), 2) - 4 * (0.000187107 - 0.00126453 / alter) * (-1 / Math.Pow(hdom, 10.0 / 23) + 0.33392043 + 6.175204 / alter);
            // Takes the minus root of the quadratic. The denominator is 2 * (0.000187107 -
            // 0.00126453 / alter), which is zero near an age of 6.76 and flips sign below that
            // age.
            return ((0.01151621 + 0.048682 / alter) - Math.Sqrt(diskriminante)) / (2 * (0.000187107 - 0.00126453 / alter));
        }

        /// <summary>
        /// Grows the living spruces of this stand in diameter.
        /// </summary>
        protected override void wachse_spez()
        {
            // The SDI divisions need a nonzero SDI. With an SDI of zero, k3 and k2 become infinite
            // or NaN.
            double k3 = -3.863108 + 7.52231 * DRO + 0.0730235 * Bonitaet / SDI - 0.0294656 * Grundflaeche;
            // (Ddom_cm - DG_cm) / DG_cm is the relative lead of the dominant diameter over dg. A
            // DG_cm of zero divides by zero.
            double k2 = -0.268098 + 0.0388935 * DG_cm / SDI + 0.748291 * ((Ddom_cm - DG_cm) / DG_cm);
            // k1 is chosen so that k3 + k1 * x^k2 is zero at the x written here. The three
            // constants are shared by every living tree.
            double k1 = -k3 / (Math.Pow(2.644864 + 0.645716 * Grundflaeche + 0.171395 * Gmax + 0.317096 * DRO * DG_cm, k2));
    

            foreach (Baum baum in Baeume)
            {
                // Only living trees grow. Dead or removed trees keep their diameter.
                if (baum.IstLebendig())
                    baum.WachseInDieBreite(k3, k1, k2);
            }
        }

        /// <summary>
        /// Beginning of an intervention on spruce stands. For each <see cref="Eingriff.Eingriffstypen"/>, the parameters of the removal distribution and the tree-number correction are calculated.
        /// </summary>
        /// <param name="eingriffstyp">type of the intervention <see cref="Eingriff.Eingriffstypen"/></param>
        /// <param name="bhdMinimumZiel">lower diameter bound of the removal</param>
        /// <param name="bhdMaximumZiel">width of the removal above that bound</param>
        /// <param name="zielstaerkebereich">shape of the removal distribution</param>
        /// <param name="nKorrektur">correction of the tree number</param>
        protected override void eingriff_spez(Eingriff.Eingriffstypen eingriffstyp, ref double bhdMinimumZiel, ref double bhdMaximumZiel, ref double zielstaerkebereich, ref double nKorrektur)
        {
            // For any other intervention type, all four ref values keep what the caller passed in.
            switch (eingriffstyp)
            {
                case Eingriff.Eingriffstypen.KlassischeHochdurchforstung:
                    // In both thinning types, the maximum is stored as the width above the minimum,
                    // and the shape divides their sum by a third linear term in DG_cm.
                    bhdMinimumZiel = -0.138317 + 0.454197 * DG_cm;
                    bhdMaximumZiel = 0.829578 + 0.779491 * DG_cm - bhdMinimumZiel;
                    zielstaerkebereich = (bhdMinimumZiel + bhdMaximumZiel) / (-0.615953 + 0.512431 * DG_cm);
                    // Here the correction falls with DG_cm^-2. For example, DG_cm = 30 gives
                    // 9.33097 + 132633 / 900 ≈ 156.7.
                    nKorrektur = 9.33097 + 132633 * Math.Pow(DG_cm, -2);
                    break;
                case Eingriff.Eingriffstypen.SituativeHochdurchforstung:
                    bhdMinimumZiel = -1.444352 + 0.799268 * DG_cm;
                    bhdMaximumZiel = -0.660806 + 1.270787 * DG_cm - bhdMinimumZiel;
                    zielstaerkebereich = (bhdMinimumZiel + bhdMaximumZiel) / (0.271848 + 0.593130 * DG_cm);
                    // Here it falls with DG_cm^-0.5. For example, DG_cm = 25 gives -277.995 +
                    // 2244.58 / 5 ≈ 170.9. Larger DG_cm gives a negative correction.
                    nKorrektur = -277.995 + 2244.58 * Math.Pow(DG_cm, -0.5);
                    break;
            }
        }

        /// <summary>
        /// Calculates the minimum dbh depending on the quadratic middle tree diameter.
        /// </summary>
        /// <returns>minimum dbh</returns>
        protected override double getDmin_spez()
        {
            // For example, DG_cm = 30 gives 17.34. Below a DG_cm of about 7.41, the result is
            // negative.
            return -5.6915 + 0.7677 * DG_cm ;
        }

        /// <summary>
        /// Calculates the Hi values from individual dbh <para>(bhd)</para> and quadratic middle tree <para>(dg_cm)</para> and dominant height <para>(hdom)</para> and dominant diameter <para>(Ddom)</para>.
        /// </summary>
        /// <param name="bhd_cm">dbh of a spruce tree</param>
        /// <param name="dg_cm">quadratic middle tree of the stand</param>
        /// <param name="hdom">dominant height of the stand</param>
        /// <param name="ddom">dominant diameter of the stand</param>
        /// <returns>height of the tree</returns>
        protected override double berechneHi(double bhd_cm, double dg_cm, double hdom, double ddom)
        {
            // The dominant diameter arrives in metres and is converted to cm to match bhd_cm. For
            // example, 0.42 becomes 42.
            double ddom_cm = ddom*100;
          
            double alpha = 7.077458 + 0.551548 * Math.Log(dg_cm);
            // Fixes the intercept so that a tree with bhd equal to the dominant diameter gets
            // exactly the dominant height.
            double beta = hdom - alpha * Math.Log(ddom_cm);
            // Heights rise with the log of dbh. The result becomes negative or NaN for very small
            // or zero diameters.
            double hi = beta + alpha * Math.Log(bhd_cm);
            return hi;
        }

        /// <summary>
        /// Not needed for spruce trees, <see cref="Buchenbestand"/> and <see cref="Eschenbestand"/> use this function.
        /// </summary>
        /// <param name="bhd_cm">dbh of a <see cref="Baum"/></param>
        /// <param name="hi">height of the <see cref="Baum"/></param>
        /// <returns>always 0</returns>
        protected override double berechneVb7i(double bhd_cm, double hi)
        {
            // Spruce volume comes from berechneVsi alone, so this always returns 0.
            return 0;
        }

        /// <summary>
        /// Calculates the volume of single spruces tree.
        /// </summary>
        /// <param name="bhd_cm">dbh of a <see cref="Baum"/></param>
        /// <param name="hi">height of the <see cref="Baum"/></param>
        /// <returns>calculated volume of single spruce trees</returns>
        protected override double berechneVsi(double bhd_cm, double hi)
        {
            
            // Volume is exp of a polynomial in log dbh plus a log height term. Dbh or height of
            // zero or below gives NaN or zero before the multiplier is applied.
            double vsi = Math.Exp(2.52647725 * Math.Log(bhd_cm) - 0.11215444 * Math.Pow(Math.Log(bhd_cm), 2) + 1.0487959 * Math.Log(hi));

            double multiplikator = 0.000019905788;
            return multiplikator * vsi;
        }

        /// <summary>
        /// Calculates the dominant height of spruces depending on the site class and the age.
        /// </summary>
        /// <param name="bonitaet">site class of the spruces <see cref="Bonitaet"/></param>
        /// <param name="aktuellesAlterDesBestandes">age of the spruce stand <see cref="AlterSim"/></param>
        /// <returns>dominant height of spruce stand</returns>
        protected override double berechneHdom(int bonitaet, int aktuellesAlterDesBestandes)
        {
            
            double r1 = 6.175204 - 0.048682 * bonitaet - 0.00126453 * Math.Pow(bonitaet, 2);
            double r2 = 0.33392043 - 0.01151621 * bonitaet + 0.000187107 * Math.Pow(bonitaet, 2);
            double PG = 2.3;

            // Inverse of berechneBonitaet: hdom = (age / (r1 + r2 * age))^2.3, with r1 and r2 from
            // the site class passed in.
            return  Math.Pow((aktuellesAlterDesBestandes / (r1 + r2 * aktuellesAlterDesBestandes)), PG);
        }

        /// <summary>
        /// Calculates the age of the stand at simulation start depending on the values of quadratic middle tree dg_cm <see cref="Kennzahlen.dg_cm(double, int)"/>, site class <see cref="Bonitaet"/> and basal area <para>(Grundflaeche)</para>.
        /// </summary>
        /// <returns>age of the stand at simulation start obtained from calculations</returns>
        protected override int berechneAlter()
        {

            try
            {
                
                // Math.Round rounds midpoints to the even neighbour. If the expression is NaN or
                // outside the int range, Convert.ToInt32 throws an OverflowException, and the
                // catch below rethrows it with the combined message.
                int alter = Convert.ToInt32(Math.Round(55.0121 + 4.533922 * Math.Pow(DG_cm, 0.8) - 2.536719 * Bonitaet + 0.2230495 * Grundflaeche));

                // A negative age is rejected with an ArgumentException. It is not part of the
                // overflow handling, so it leaves this method unchanged.
                if (alter < 0)
                    throw new ArgumentException(Properties.Resources.ExceptionCalculateAgeMsg);

                return alter;
            }
            catch (OverflowException )
            {
                throw new OverflowException(Properties.Resources.ExceptionCalculateAgeMsg + Properties.Resources.ExceptionCalculateAgeMsg2);
            }
        }

        /// <summary>
        /// Calculates the age of the stand at simulation start depending on the values of quadratic middle tree dg_cm <para>(DG_cm)</para> and site class <para>Bonitaet</para>.
        /// </summary>
        /// <returns>age of the stand at simulation start obtained from calculations</returns>
        protected override int berechneAlterMitDg()
        {
            try
            {
                // Same as berechneAlter but without the basal area term, for cases where only the
                // quadratic middle diameter is known.
                int alter = Convert.ToInt32(Math.Round(58.3591 + 4.805128 * Math.Pow(DG_cm, 0.8) - 2.388142 * Bonitaet));


                if (alter < 0)
                    throw new ArgumentException(Properties.Resources.ExceptionCalculateAgeMsg);
                return alter;
            }
            catch (OverflowException)
            {
                throw new OverflowException(Properties.Resources.ExceptionCalculateAgeMsg + Properties.Resources.ExceptionCalculateAgeMsg2);
            }
        }

        /// <summary>
        /// Calculates the quadratic middle tree diameter dg_cm depending on the age <para>(AlterSim)</para> and site class not given directly for <see cref="Bestand"/>.
        /// </summary>
        /// <returns>quadratic middle tree dg_cm calculated</returns>
        protected override double berechneDG_cm()
        {


            // For example, AlterSim = 100 gives about 22.95 + 0.682 * Bonitaet. Young stands or
            // low site classes can give a negative value.
            return -37.5977 + 4.809446 * Math.Pow(AlterSim, 0.55) + 0.6821145 * Bonitaet;

        }

        /// <summary>
        /// Calculates the maximum density of stocking <para>(Gmax)</para> depending on the quadratic middle tree diameter and the yield level of the stand.
        /// </summary>
        /// <returns>maximum density of stocking <para>(Gmax)</para></returns>
        protected override double berechneGmax()
        {
            // (DG_cm / 200)^2 * PI equals PI / 4 * (DG_cm / 100)^2, the basal area in m² of a tree
            // with diameter DG_cm. It is the same term that berechneErtragsniveau writes in the
            // second form.
            return Math.Exp(Math.Log(DG_cm) * 0.647461 - 0.380165 * Math.Pow(Math.Log(DG_cm), 2)) * 8221.33 * (Math.Pow(DG_cm / 200, 2) * Math.PI) * Ertragsniveau;
        }

        /// <summary>
        /// Calculates the maximum density of stocking <para>(Gmax)</para> depending on the given quadratic middle tree diameter and yield level.
        /// </summary>
        /// <param name="dg_cm">quadratic middle tree diameter that corresponds to the DG</param>
        /// <param name="ertragsniveau">yield level of trees <see cref="Ertragsniveau"/></param>
        /// <returns>maximum density of stocking <para>(Gmax)</para> depending on quadratic middle tree and yield level</returns>
        protected override double berechneGmax(double dg_cm, double ertragsniveau)
        {
            // Same formula as berechneGmax(), but driven by the arguments instead of DG_cm and
            // Ertragsniveau.
            return Math.Exp(Math.Log(dg_cm) * 0.647461 - 0.380165 * Math.Pow(Math.Log(dg_cm), 2)) * 8221.33 * (Math.Pow(dg_cm / 200, 2) * Math.PI) * ertragsniveau;
        }

        /// <summary>
        /// Gets the median basal area <para>(Gh)</para> depending on the quadratic middle tree <para>(dg_cm)</para>.
        /// </summary>
        /// <returns> median basal area <para>(Gh)</para> calculated from formulae</returns>
        /// <exception cref="ArgumentException">thrown when the calculated basal area is negative</exception> 
        protected override double berechneGh()
        {
            // Math.Pow(Math.E, x) is exp(x), so this has the same shape as Gmax with other
            // coefficients and no yield level. Any DG_cm of zero or below makes the result NaN or
            // zero rather than negative. NaN fails the check below and throws.
            double gh = 6510.0679*Math.Pow(Math.E,0.508152*Math.Log(DG_cm)-0.342688*Math.Pow(Math.Log(DG_cm),2))*Math.Pow(DG_cm/100,2)*Math.PI/4;

            if (gh >= 0)
                return gh;
            else
                throw new ArgumentException(Properties.Resources.ExceptionGaNegativMsg);
        }

        /// <summary>
        /// Calculates the yield level depending on the quadratic middle tree dg_cm and basal area <see cref="Grundflaeche"/>.
        /// </summary>
        /// <returns>yield level</returns>
        public override double berechneErtragsniveau()
        {
            // This is the Gmax curve at a yield level of 1, so the return value scales basal area
            // against that curve.
            double ac = Math.Exp(0.647461*Math.Log(DG_cm) - 0.380165*Math.Pow(Math.Log(DG_cm),2))*8221.33 * Math.Pow(DG_cm/100, 2) * Math.PI / 4;

            double brelBest = Grundflaeche / ac;
            // A correction term that grows as basal area falls relative to ac, and as DG_cm moves
            // away from 20.
            double ds = -8.199558 + (11.9895 * Math.Pow(brelBest, -2) + 0.003572 * Math.Pow(20 - DG_cm, 2));

            // Clamping keeps the yield level from falling below Grundflaeche / ac.
            if (ds < 0)
                ds = 0;
            return (ds + Grundflaeche) / ac;

          
        }

        /// <summary>
        /// Calculates the dominant height array for each age depending on the site class.
        /// </summary>
        /// <param name="bonitaet">site class</param>
        /// <returns>dominant height array</returns>
        protected override double[] berechneHdomArray(int bonitaet)
        {

             // Index 0 stays 0, so the array holds dominant heights for ages 1 to 299 at the index
             // equal to the age.
             double[] hDomArray = new double[300];

             for (int j = 1; j < hDomArray.Length; j++)
             {
                 hDomArray[j] = berechneHdom(bonitaet, j);
             }
            return hDomArray;

            
        }

        /// <summary>
        /// Calculates the scc values depending on the quadratic middle tree dg_cm.
        /// </summary>
        /// <returns>scc values</returns>
        protected override STZ_Generierung berechneZBaeume()
        {
            // The second value is stored as the difference from the first, matching the layout
            // passed to STZ_Generierung in berechneSTZverteilung. Here b is fixed at 2.2.
            double scc1 = -27.0692 + 15.349292 * Math.Log(DG_cm);
            double scc2 = -33.315291 + 20.114075 * Math.Log(DG_cm) - scc1;
            double b = 2.2;

            return new STZ_Generierung(scc1, scc2, b, Grundflaeche);
        }

    }
}
