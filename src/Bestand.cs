/*
 * Models a stand as a list of Baum objects, with the species-specific formulas left to subclasses
 * through the abstract members at the end. Operations change the Zustand of individual trees:
 * growth, Gmax-driven displacement, Weibull-shaped thinning, manual harvest and clean-ups below a
 * diameter gap or below d_min. Most of them then call aktualisiereKennzahlen, which recomputes the
 * cached stand figures from the living trees and re-sorts Baeume by ascending Bhd_cm through
 * berechneGcum. Several later steps rely on that ascending order. The remaining methods are
 * read-only queries that filter by Zustand and group trees into diameter classes as XY_Values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace SiWaWa
{
    /// <summary>
    /// Fields of the first group are fixed by a constructor. Those of the second group are caches
    /// that only aktualisiereKennzahlen and setAlterSim overwrite.
    /// </summary>
    public abstract class Bestand
    {
        private readonly Baum baumart;
        private readonly String bezeichnung;
        private readonly int bonitaet;
        private readonly double ertragsniveau;
        private readonly double dro;

        /// <summary>
        /// Cached figures are computed from living trees only. They stay stale after
        /// eingriffManuell or eingriffManuellRestore until aktualisiereKennzahlen runs again.
        /// </summary>
        private double grundflaeche;
        private int stammzahl;
        private int alterBerechnet;
        /// <summary>
        /// Starts at 0 and is seeded from alterBerechnet on the first refresh. After that it only
        /// changes through wachse (plus one per call) or setAlterSim.
        /// </summary>
        private int alterSim;
        private double dg_cm;
        private double ddom;
        /// <summary>
        /// Built once in a constructor from bonitaet and indexed by stand age in
        /// aktualisiereBaumKennzahlen, so AlterSim must stay inside its bounds.
        /// </summary>
        private double[] hdom;
        private double gmax;
        private double gh;
        private double bhd_max;

        /// <summary>
        /// berechneGcum, bhdLueckenBereinigung and dminBereinigung replace this with a newly sorted
        /// list, so a list reference taken earlier is not the one the stand uses afterwards.
        /// </summary>
        public List<Baum> Baeume { get; set; }

        public Baum Baumart { get { return baumart; } }
        public String Bezeichnung { get { return bezeichnung; } }
        public int Bonitaet { get { return bonitaet; } }
        public double Ertragsniveau { get { return ertragsniveau; } }
        public double DRO { get { return dro; } }
        public double Grundflaeche { get { return grundflaeche; } }
        public int Stammzahl { get { return stammzahl; } }
        /// <summary>
        /// Both values are 0 until the first aktualisiereKennzahlen, so this yields NaN in double
        /// arithmetic rather than throwing.
        /// </summary>
        public double SDI { get { return Grundflaeche / Gmax; } }
        public int AlterBerechnet { get { return alterBerechnet; } }
        public int AlterSim { get { return alterSim; } }
        public double DG_cm { get { return dg_cm; } }
        public double Ddom { get { return ddom; } }
        /// <summary>
        /// ddom is an average of Bhd_m, so it is in metres; for example 0.42 becomes 42 cm.
        /// </summary>
        public double Ddom_cm { get { return ddom * 100.0; } }
        public double[] Hdom { get { return hdom; } }
        public double Gmax { get { return gmax; } }
        public double Gh { get { return gh; } }
        public double BHD_max { get { return bhd_max; } }
        /// <summary>
        /// Truncates, so 37.8 gives class 37; eingriffModell uses this as the highest class it
        /// examines.
        /// </summary>
        public int BHD_max_klasse { get { return (int)bhd_max; } }

        public Bestand(int init_bonitaet, double init_ertragsniveau, Baum init_baumart, String init_bezeichnung, double init_dro)
        {
            this.bezeichnung = init_bezeichnung;
            this.baumart = init_baumart;
            this.bonitaet = init_bonitaet;
            this.ertragsniveau = init_ertragsniveau;
            // The abstract override runs before any subclass constructor body and before dro is
            // assigned, so it can rely on bonitaet but sees dro as 0.
            this.hdom = this.berechneHdomArray(bonitaet);
            this.dro = init_dro;
            this.Baeume = new List<Baum>();
        }

        /// <summary>
        /// Uses the defaults bonitaet 25, ertragsniveau 1.0 and dro 1.0.
        /// </summary>
        public Bestand(Baum init_baumart, String init_bezeichnung)
        {
            this.bezeichnung = init_bezeichnung;
            this.baumart = init_baumart;
            this.bonitaet = 25;
            this.ertragsniveau = 1.0;
            this.hdom = this.berechneHdomArray(bonitaet);
            this.dro = 1.0;
            this.Baeume = new List<Baum>();
        }

        //liefert eine Liste aller Bestandestypen
        public static List<Type> getBestandestypen()
        {
            // Only types whose direct base is Bestand are listed, so a class deriving from a
            // subclass is left out.
            Type bestandestyp = typeof(Bestand);
            return Assembly.GetAssembly(typeof(Bestand))
                                    .GetTypes()
                                    .Where(t => t.BaseType == bestandestyp)
                                    .ToList();
        }

        /// <summary>
        /// Order matters: the subclass grows the trees first, then age advances, so the refresh
        /// computes figures for the new state and year.
        /// </summary>
        public void wachse()
        {
            this.wachse_spez();

            this.alterSim++;

            this.aktualisiereKennzahlen();
        }

        /// <summary>
        /// Displaces trees from the start of Baeume, which the last refresh left sorted by
        /// ascending Bhd_cm, until the removed Grundflaeche reaches the excess over Gmax. Example:
        /// excess 2.0 and living trees of 0.5 each gives removed totals of 0.5, 1.0, 1.5 and 2.0,
        /// and the loop stops at 2.0, so four trees go. The last tree taken may push the removed
        /// total past the excess.
        /// </summary>
        public void mortalitaet()
        {
            double ueberschussDifferenz = 0;
            double verschwundenerMaterialvorrat = 0;

            // At or below Gmax the excess stays 0, the loop body never runs, and only the refresh
            // happens.
            if (Grundflaeche > Gmax)
            {
                ueberschussDifferenz = Grundflaeche - Gmax;
            }

            for (int i = 0; ueberschussDifferenz > verschwundenerMaterialvorrat; i++)
            {
                Baum b = Baeume[i];
                if (b.IstLebendig())
                {
                    verschwundenerMaterialvorrat += b.Grundflaeche;
                    b.WerdeVerdraengt();
                }
            }

            this.aktualisiereKennzahlen();
        }

        /// <summary>
        /// showException is shared by reference so the warning appears at most once: after showing
        /// it, the flag is cleared for the caller's later calls. An Eingriffstyp not listed in the
        /// switch leaves the stand unchanged.
        /// </summary>
        public void eingriff(Eingriff eingriff_input,ref bool showException)
        {
            switch (eingriff_input.Eingriffstyp)
            {
                case Eingriff.Eingriffstypen.KlassischeHochdurchforstung:
                    {
                        // Both Hochdurchforstung types use the same model path; the subclass
                        // distinguishes them inside eingriff_spez.
                        this.eingriffModell(eingriff_input.Eingriffstyp, eingriff_input.Eingriffsstaerke);
                    }
                    break;
                case Eingriff.Eingriffstypen.SituativeHochdurchforstung:
                    {
                        this.eingriffModell(eingriff_input.Eingriffstyp, eingriff_input.Eingriffsstaerke);
                    }
                    break;
                case Eingriff.Eingriffstypen.ManuellerEingriff:
                    {
                        // This branch does not call aktualisiereKennzahlen, so stand figures stay
                        // as they were before the harvest.
                        List<Baum> geernteteBaeume=eingriffManuell(eingriff_input);

                        // A shorter result means the diameter class held fewer living trees than
                        // requested.
                        if (geernteteBaeume.Count < eingriff_input.AnzahlBaeume)
                        {
                            if (showException)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                       Properties.Resources.ExceptionEingriffeManuellMsg
                                        +" ==> "+Properties.Resources.Year+": "+eingriff_input.SimJahr, 
                                              Properties.Resources.ExceptionTitleWarning);
                                showException = false;
                            }
                        }
                    }
                    break;
            }
        }

        //gibt die geernteteteBaeume Liste zurück
        public List<Baum> eingriffManuell(Eingriff eingriff_input)
        {
            List<Baum> geernteteBaeume = new List<Baum>();

            List<Baum> matchingBaeume = getBaeume(Baum.Baumzustand.lebendig, eingriff_input.BhdKlasse, eingriff_input.BhdKlasse + 1).ToList();
            int n = eingriff_input.AnzahlBaeume;
            if (matchingBaeume.Count < eingriff_input.AnzahlBaeume)
            {
                n = matchingBaeume.Count;
            }
            for (int i = 0; i < n; i++)
            {
                matchingBaeume[i].WerdeGeerntet();
                geernteteBaeume.Add(matchingBaeume[i]);
            }
            return geernteteBaeume;
        }
        /// <summary>
        /// Mirror of eingriffManuell that turns geerntet trees of the same class back to lebendig.
        /// It takes the first such trees in list order, not necessarily those harvested by one
        /// particular eingriffManuell call, and it does not refresh the stand figures.
        /// </summary>
        public List<Baum> eingriffManuellRestore(Eingriff eingriff_input)
        {
            List<Baum> restoredBaeume = new List<Baum>();

            List<Baum> matchingBaeume = getBaeume(Baum.Baumzustand.geerntet, eingriff_input.BhdKlasse, eingriff_input.BhdKlasse + 1).ToList();
            int n = eingriff_input.AnzahlBaeume;
            if (matchingBaeume.Count < eingriff_input.AnzahlBaeume)
            {
                n = matchingBaeume.Count;
            }
            for (int i = 0; i < n; i++)
            {
                matchingBaeume[i].WerdeWiederLebendig();
                restoredBaeume.Add(matchingBaeume[i]);
            }
            return restoredBaeume;
        }

        /// <summary>
        /// The subclass supplies the Weibull location a, scale b, shape c and tree count N.
        /// Expected removals per 1-cm class are derived from them and scaled to the requested
        /// strength. Living trees are then harvested class by class.
        /// </summary>
        private void eingriffModell(Eingriff.Eingriffstypen eingriffstyp, double eingriffsstaerke)
        {
            double a = 0.0, b = 0.0, c = 0.0, N = 0.0;
            // a, b, c and N are pure outputs here; their starting zeros only matter if the
            // override leaves them unset.
            this.eingriff_spez(eingriffstyp, ref a, ref b, ref c, ref N);

            //Stuetzstellen berechnen
            double[] n_support_temp = new double[BHD_max_klasse + 1];
            double GStd_support = 0.0;
            for (int i = 1; i <= BHD_max_klasse; i++)
            {
                // 0.25 times the three-parameter Weibull density evaluated at the class midpoint i
                // + 0.5 cm.
                double wert = (0.25 * (((c / b) * Math.Pow((((i + 0.5) - a) / b), (c - 1.0))) * Math.Exp(-Math.Pow((((i + 0.5) - a) / b), c))));
                // Classes below the location a, and densities under the cutoff, get no removals.
                if (a > i || wert < 0.00024)
                {
                    wert = 0;
                }
                n_support_temp[i] = (wert * N);
                // Adds rounded tree counts times the circle area of the midpoint diameter in m².
                // Example: i = 30 gives π·(30.5/200)² ≈ 0.0731 m² per tree.
                GStd_support += (Math.PI * Math.Pow((i + 0.5) / 200.0, 2.0) * (int)Math.Round(n_support_temp[i]));
            }

            // Support strength as a percentage of the current stand Grundflaeche. A strength of 0
            // adopts it, which makes the scale ratio below exactly 1.
            double eingriffsstaerke_support = GStd_support / this.Grundflaeche * 100.0;
            if (eingriffsstaerke == 0.0)
            {
                eingriffsstaerke = eingriffsstaerke_support;
            }

            for (int i = 1; i <= BHD_max_klasse; i++)
            {
                // Example: support count 3.4 with strength 20 against support 10 gives
                // Math.Round(6.8) = 7. Math.Round rounds .5 to even by default.
                int fallzahl = (int)Math.Round(n_support_temp[i] * (eingriffsstaerke / eingriffsstaerke_support));
                if (fallzahl > 0)
                {
                    // Takes the first living trees with Bhd_cm at least i in list order, so it can
                    // reach into larger classes. Trees harvested for an earlier class are no
                    // longer lebendig and are skipped.
                    List<Baum> geernteteBaeume = this.Baeume.Where((baum) => (baum.Zustand == Baum.Baumzustand.lebendig) && baum.Bhd_cm >= i).Take(fallzahl).ToList();
                    foreach (Baum baum in geernteteBaeume)
                    {
                        baum.WerdeGeerntet();
                    }
                }
            }

            this.aktualisiereKennzahlen();
        }

        /// <summary>
        /// Finds the first gap of at least lueckenGroesse cm between consecutive living trees and
        /// displaces all living trees below it. Example: living 8, 9, 15 and 16 cm with a gap size
        /// of 5 finds 15 − 9 = 6 at index 2, so the 8 and 9 cm trees go. With no gap nothing is
        /// displaced. With a gap size of 0 or less, the smallest living tree alone goes whenever
        /// there are two or more living trees.
        /// </summary>
        public void bhdLueckenBereinigung(int lueckenGroesse)
        {
            //Bäume nach Bhd sortieren
            Baeume = Baeume.OrderBy(b => b.Bhd_cm).ToList();
        
            //lebendige Bäume ermitteln
            List<Baum> lebendigeBaeume = Baeume.Where(baum => baum.Zustand == Baum.Baumzustand.lebendig).ToList();

            //bhd-Lücke finden
            int startIndex = 0;
            for (int i = 1; i < lebendigeBaeume.Count; i++)
            {
                if (lebendigeBaeume[i].Bhd_cm - lebendigeBaeume[i - 1].Bhd_cm >= lueckenGroesse)
                {
                    startIndex = i;
                    break;
                }
            }

            //alle Bäume bis zur gefundenen bhd-Lücke sind zu verdrängen.
            if (startIndex > 0)
            {
                // Every living tree below the gap is displaced.
                for (int i = 0; i < startIndex; i++)
                {
                    lebendigeBaeume[i].WerdeVerdraengt();
                }
            }

            this.aktualisiereKennzahlen();
        }

        /// <summary>
        /// Displaces every living tree strictly below the subclass threshold d_min; a tree exactly
        /// at d_min stays.
        /// </summary>
        public void dminBereinigung()
        {
            double dmin_cm = this.getDmin_spez();

            //Bäume nach Bhd sortieren
            Baeume = Baeume.OrderBy(b => b.Bhd_cm).ToList();

            //lebendige Bäume ermitteln
            List<Baum> lebendigeBaeume = Baeume.Where(baum => baum.Zustand == Baum.Baumzustand.lebendig).ToList();

            //Bäume bis zur Grenze d_min verdrängen
            foreach (Baum b in lebendigeBaeume)
            {
                if (b.Bhd_cm < dmin_cm)
                {
                    b.WerdeVerdraengt();
                }
            }

            this.aktualisiereKennzahlen();
        }

        /// <summary>
        /// Stammzahl and Grundflaeche are stored first because Kennzahlen.dg_cm reads them through
        /// the properties. The subclass formulas called next therefore see the new values. getDdom
        /// throws InvalidOperationException when no tree is alive, so this refresh fails on a stand
        /// without living trees.
        /// </summary>
        public void aktualisiereKennzahlen()
        {
            this.stammzahl = this.getStammzahl(Baum.Baumzustand.lebendig);
            this.grundflaeche = this.getGrundflaeche(Baum.Baumzustand.lebendig);
            this.ddom = this.getDdom(Baum.Baumzustand.lebendig);
            this.dg_cm = Kennzahlen.dg_cm(this.Grundflaeche, this.Stammzahl);
            this.gmax = this.berechneGmax();
            this.gh = this.berechneGh();
            this.bhd_max = this.getBhdMax(Baum.Baumzustand.lebendig);
            this.alterBerechnet = this.berechneAlter();
            // Seeds the simulated age only while it is still unset or non-positive, so later
            // refreshes never overwrite the advancing age.
            if (this.alterSim <= 0)
            {
                this.alterSim = this.alterBerechnet;
            }

            // Must come last: it re-sorts Baeume, and it uses the Grundflaeche just stored.
            this.berechneGcum();
        }

        /// <summary>
        /// Uses Hdom at index AlterSim, so the age must lie within the array. Height is set before
        /// the volumes because both volume formulas read b.Hoehe_m.
        /// </summary>
        public void aktualisiereBaumKennzahlen()
        {
            foreach (Baum b in this.Baeume)
            {
                if (b.IstLebendig())
                {
                    b.setHoehe(this.berechneHi(b.Bhd_cm, this.DG_cm, this.Hdom[this.AlterSim], this.Ddom));
                    b.setVolumenB7_m3(this.berechneVb7i(b.Bhd_cm, b.Hoehe_m));
                    b.setVolumenS0_m3(this.berechneVsi(b.Bhd_cm, b.Hoehe_m));
                }
            }
        }

        /// <summary>
        /// Gives each living tree the Grundflaeche of the living trees after it in ascending Bhd
        /// order. Example: 0.1, 0.2 and 0.3 with a total of 0.6 give 0.5, 0.3 and 0.0. Clamping at
        /// 0 absorbs floating-point residue on the last tree; non-living trees keep their old GCum.
        /// </summary>
        private void berechneGcum()
        {
            this.Baeume = this.Baeume.OrderBy((b) => { return b.Bhd_cm; }).ToList();

            double gRest = this.Grundflaeche;

            for (int i = 0; i < this.Baeume.Count; i++)
            {
                if (this.Baeume[i].IstLebendig())
                {
                    gRest -= this.Baeume[i].Grundflaeche;
                    if (gRest >= 0)
                    {
                        this.Baeume[i].GCum = gRest;
                    }
                    else
                    {
                        this.Baeume[i].GCum = 0;
                    }
                }
            }
        }

        public void setAlterSim(int alter)
        {
            this.alterSim = alter;
        }

        public int getStammzahl(Baum.Baumzustand baum_zustand)
        {
            var baeume = from baum in this.Baeume
                         where baum.Zustand == baum_zustand
                         select baum;
            return baeume.Count<Baum>();
        }

        /// <summary>
        /// Class keys are lower bounds: Bhd 37.8 with size 5 gives 37 / 5 = 7 and X = 35. Empty
        /// classes produce no entry, and groups appear in first-occurrence order of Baeume. A size
        /// of 0 or less becomes 1 to avoid dividing by zero.
        /// </summary>
        public List<XY_Values> getStammzahl(Baum.Baumzustand baum_zustand, int bhdKlassenGroesse)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var stammzahlKlassen = (from baum in this.Baeume
                                    where baum.Zustand == baum_zustand
                                    group baum by (int)baum.Bhd_cm / bhdKlassenGroesse into bhdGroup
                                    select new XY_Values(bhdGroup.Key * bhdKlassenGroesse, bhdGroup.Count())).ToList<XY_Values>();
            return stammzahlKlassen;
        }

        public List<Baum> getBaeume(Baum.Baumzustand baum_zustand)
        {
            var qryBaeume = from baum in this.Baeume
                            where baum.Zustand == baum_zustand
                            select baum;
            return qryBaeume.ToList<Baum>();
        }

        /// <summary>
        /// Half-open range: a tree exactly at bhdMax is excluded.
        /// </summary>
        public List<Baum> getBaeume(Baum.Baumzustand baum_zustand, double bhdMin, double bhdMax)
        {
            var qryBaeume = from baum in this.Baeume
                            where baum.Zustand == baum_zustand && baum.Bhd_cm >= bhdMin && baum.Bhd_cm < bhdMax
                            select baum;
            return qryBaeume.ToList<Baum>();
        }

        public List<Baum> getBaeume(Baum.Baumzustand baum_zustand, Baum.Baumzustand baum_zustand2, double bhdMin, double bhdMax)
        {
            var qryBaeume = from baum in this.Baeume
                            where (baum.Zustand == baum_zustand || baum.Zustand == baum_zustand2) && baum.Bhd_cm >= bhdMin && baum.Bhd_cm < bhdMax
                            select baum;
            return qryBaeume.ToList<Baum>();
        }

        public List<Baum> getBaeume(double bhdMin, double bhdMax)
        {
            var qryBaeume = from baum in this.Baeume
                            where baum.Bhd_cm >= bhdMin && baum.Bhd_cm < bhdMax
                            select baum;
            return qryBaeume.ToList<Baum>();
        }

        /// <summary>
        /// Sums over all trees whatever their Zustand.
        /// </summary>
        public double getGrundflaeche()
        {
            return (from baum in this.Baeume
                    select baum.Grundflaeche).Sum();
        }

        public double getGrundflaeche(Baum.Baumzustand baum_zustand)
        {
            return (from baum in this.Baeume
                    where baum.Zustand == baum_zustand
                    select baum.Grundflaeche).Sum();
        }

        public List<XY_Values> getGrundflaeche(Baum.Baumzustand baum_zustand, int bhdKlassenGroesse)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var grundflaecheKlassen = (from baum in this.Baeume
                                       where baum.Zustand == baum_zustand
                                       group baum by (int)baum.Bhd_cm / bhdKlassenGroesse into bhdGroup
                                       select 
                                       new XY_Values(bhdGroup.Key * bhdKlassenGroesse
                                                 , (from b in bhdGroup select b.Grundflaeche).Sum()
                                                    )).ToList<XY_Values>();
            return grundflaecheKlassen;
        }

        /// <summary>
        /// Mean height of up to the 100 tallest living trees. Average on an empty sequence throws
        /// InvalidOperationException, which is not caught here.
        /// </summary>
        public double getHdomSim()
        {
            var domHoehe = (from baum in
                                (from baum in this.Baeume where baum.Zustand == Baum.Baumzustand.lebendig orderby baum.Hoehe_m descending select baum).
                                Take(100)
                            select baum.Hoehe_m).Average();

            return domHoehe;
        }

        /// <summary>
        /// Mean of up to the 100 largest Bhd_m values; with fewer trees all are used. An empty
        /// selection's exception is rethrown with a resource message.
        /// </summary>
        public double getDdom(Baum.Baumzustand baum_zustand)
        {
            try
            {
                var domDurchmesser = (from baum in
                                        (from baum in this.Baeume
                                         where baum.Zustand == baum_zustand
                                         orderby baum.Bhd_m descending
                                         select baum).
                                        Take(100)
                                      select baum.Bhd_m).Average();

                return domDurchmesser;
            }
            catch (InvalidOperationException)
            {
                throw new InvalidOperationException(Properties.Resources.DdomNoTreesException);
            }
        }

        public double getDg(Baum.Baumzustand baum_zustand)
        {
            return Kennzahlen.dg_cm(this.getGrundflaeche(baum_zustand), this.getStammzahl(baum_zustand));
        }

        public double getVolumen(Baum.Baumzustand baum_zustand)
        {
            return (from baum in this.Baeume
                    where baum.Zustand == baum_zustand
                    select baum.VolumenS0_m3).Sum();
        }

        /// <summary>
        /// Max on an empty double sequence throws, so no matching tree yields 0.0. The catch-all
        /// also turns any other exception into 0.0.
        /// </summary>
        public double getBhdMax(Baum.Baumzustand baum_zustand)
        {
            try
            {
                return (from baum in
                            (from baum in this.Baeume where baum.Zustand == baum_zustand select baum)
                        select baum.Bhd_cm).Max();
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Same as getBhdMax with Min: no matching tree yields 0.0.
        /// </summary>
        public double getBhdMin(Baum.Baumzustand baum_zustand)
        {
            try
            {
                return (from baum in
                            (from baum in this.Baeume where baum.Zustand == baum_zustand select baum)
                        select baum.Bhd_cm).Min();
            }
            catch
            {
                return 0.0;
            }
        }

        public double[] getBhdArray(Baum.Baumzustand baum_zustand)
        {
            var qryBhdArray = from baum in this.Baeume
                              where baum.Zustand == baum_zustand
                              select baum.Bhd_cm;

            double[] bhdArray = qryBhdArray.ToArray<double>();

            return bhdArray;
        }

        /// <summary>
        /// Groups by truncated Hoehe_m, not by diameter, so the class width is in metres.
        /// </summary>
        public List<XY_Values> getHoehenKlassen(Baum.Baumzustand baum_zustand, int bhdKlassenGroesse)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var hoehenKlassen = (from baum in this.Baeume
                                where baum.Zustand == baum_zustand
                                group baum by (int)baum.Hoehe_m / bhdKlassenGroesse into bhdGroup
                                select new XY_Values(bhdGroup.Key * bhdKlassenGroesse, bhdGroup.Count())).ToList<XY_Values>();
            return hoehenKlassen;
        }

        /// <summary>
        /// The list index of N_pro_bhd_klasse serves as the diameter X, each count is scaled by
        /// 0.25, and the values are then summed into classes of the requested width.
        /// </summary>
        public List<XY_Values> getZBaeume(Baum.Baumzustand baum_zustand, int bhdKlassenGroesse)
        {
            STZ_Generierung zBaeume = berechneZBaeume();
            List<XY_Values> klassen = new List<XY_Values>();
            for (int i = 0; i < zBaeume.N_pro_bhd_klasse.Count; i++)
            {
                klassen.Add(new XY_Values(i, 0.25 * zBaeume.N_pro_bhd_klasse[i]));
            }
            

            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var stammzahlKlassen = (from klasse in klassen
                                    group klasse by (int)klasse.X / bhdKlassenGroesse into bhdGroup
                                    select new XY_Values(bhdGroup.Key * bhdKlassenGroesse, bhdGroup.Sum(g => g.Y))).ToList<XY_Values>();
            return stammzahlKlassen;
        }

        /// <summary>
        /// Considers every tree whatever its Zustand; the overload below filters by Zustand.
        /// </summary>
        public List<XY_Values> getBhdDurchschnitt(int bhdKlassenGroesse)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var durchschnittlicherBhdklassen = (from baum in Baeume
                                       group baum by (int)baum.Bhd_cm / bhdKlassenGroesse into bhdGroup
                                       select new XY_Values(bhdGroup.Key * bhdKlassenGroesse
                                                 , (from b in bhdGroup select b.Bhd_cm).Average()
                                                    )).ToList<XY_Values>();
            return durchschnittlicherBhdklassen;
        }

        public List<XY_Values> getBhdDurchschnitt(int bhdKlassenGroesse, Baum.Baumzustand baum_zustand)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var durchschnittlicherBhdklassen = (from baum in Baeume
                                                where baum.Zustand==baum_zustand
                                                group baum by (int)baum.Bhd_cm / bhdKlassenGroesse into bhdGroup
                                                select new XY_Values(bhdGroup.Key * bhdKlassenGroesse
                                                          , (from b in bhdGroup select b.Bhd_cm).Average()
                                                             )).ToList<XY_Values>();
            return durchschnittlicherBhdklassen;
        }

        /// <summary>
        /// Average Zuwachs per diameter class; the Min and Max variants below group identically.
        /// </summary>
        public List<XY_Values> getZuwachsDurchschnittProBhdKlasse(Baum.Baumzustand baum_zustand, int bhdKlassenGroesse)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var zuwachsKlassen = (from baum in Baeume
                                  where baum.Zustand == baum_zustand
                                  group baum by (int)baum.Bhd_cm / bhdKlassenGroesse into bhdGroup
                                  select new XY_Values(bhdGroup.Key * bhdKlassenGroesse
                                            , (from b in bhdGroup select b.Zuwachs).Average()
                                               )).ToList<XY_Values>();
            return zuwachsKlassen;
        }

        public List<XY_Values> getZuwachsMinProBhdKlasse(Baum.Baumzustand baum_zustand, int bhdKlassenGroesse)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var zuwachsKlassen = (from baum in Baeume
                                  where baum.Zustand == baum_zustand
                                  group baum by (int)baum.Bhd_cm / bhdKlassenGroesse into bhdGroup
                                  select new XY_Values(bhdGroup.Key * bhdKlassenGroesse
                                            , (from b in bhdGroup select b.Zuwachs).Min()
                                               )).ToList<XY_Values>();
            return zuwachsKlassen;
        }

        public List<XY_Values> getZuwachsMaxProBhdKlasse(Baum.Baumzustand baum_zustand, int bhdKlassenGroesse)
        {
            if (bhdKlassenGroesse <= 0) { bhdKlassenGroesse = 1; }

            var zuwachsKlassen = (from baum in Baeume
                                  where baum.Zustand == baum_zustand
                                  group baum by (int)baum.Bhd_cm / bhdKlassenGroesse into bhdGroup
                                  select new XY_Values(bhdGroup.Key * bhdKlassenGroesse
                                            , (from b in bhdGroup select b.Zuwachs).Max()
                                               )).ToList<XY_Values>();
            return zuwachsKlassen;
        }

        /// <summary>
        /// wachse calls this before the age advances and before the refresh.
        /// </summary>
        protected abstract void wachse_spez();
        /// <summary>
        /// Fills the Weibull parameters and tree count that eingriffModell uses for the given
        /// intervention type.
        /// </summary>
        protected abstract void eingriff_spez(Eingriff.Eingriffstypen eingriffstyp, ref double a, ref double b, ref double c, ref double nKorrektur);
        protected abstract double getDmin_spez();
        protected abstract int berechneAlter();
        protected abstract int berechneAlterMitDg();
        protected abstract double berechneDG_cm();
        protected abstract double berechneHi(double bhd_cm, double dg_cm, double hdom, double ddom);
        protected abstract double berechneVb7i(double bhd_cm, double hi);
        protected abstract double berechneVsi(double bhd_cm, double hi);
        protected abstract double berechneHdom(int bonitaet, int aktuellesAlterDesBestandes);
        protected abstract double berechneGmax();
        protected abstract double berechneGmax(double dg_cm, double ertragsniveau);
        protected abstract double berechneGh();
        protected abstract double[] berechneHdomArray(int bonitaet);
        protected abstract STZ_Generierung berechneZBaeume();
        public abstract STZ_Generierung berechneSTZverteilung(double grundflaeche, int stammzahl, double ertragsniveau);
        public abstract double berechneBonitaet(double hdom, int alter);
        public abstract double berechneErtragsniveau();
    }
}
