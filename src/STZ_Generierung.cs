/*
 * Builds a stem-count distribution over 1 cm diameter classes from Weibull parameters and a stand
 * basal area G. For each class i, the Weibull density at the class midpoint gives that class's
 * basal-area share, and weibull_ni turns the share times G into a rounded tree count. Both lists
 * are indexed by class number, so index i always describes class i.
 */
using System;
using System.Collections.Generic;

namespace SiWaWa
{
    public class STZ_Generierung
    {
        public List<double> N_pro_bhd_klasse { get; private set; }
        public List<double> G_PRZ_pro_bhd_klasse { get; private set; }

        public STZ_Generierung(double weibull_a, double weibull_b, double weibull_c, double G)
        {
            N_pro_bhd_klasse = new List<double>();
            G_PRZ_pro_bhd_klasse = new List<double>();

            bool nGroesserNull = false;
            bool stop = false;
            int i = 0;
            // Generation ends at the first zero count after a nonzero one. Leading zero classes
            // stay in the lists so that indices keep matching class numbers.
            while (!nGroesserNull || !stop)
            {
                G_PRZ_pro_bhd_klasse.Add(weibull_gi(i, weibull_a, weibull_b, weibull_c));
                N_pro_bhd_klasse.Add(weibull_ni(G_PRZ_pro_bhd_klasse[i], G, i));
                if (!nGroesserNull && N_pro_bhd_klasse[i] != 0)
                {
                    nGroesserNull = true;
                }
                if (nGroesserNull && N_pro_bhd_klasse[i] == 0)
                {
                    stop = true;
                }
                // If counts never drop back to zero, the constructor returns after class 501,
                // leaving 502 entries.
                if (i > 500)
                {
                    return;
                }
                i++;
            }
        }

        public double weibull_gi(int BHD_Klasse, double a, double b, double c)
        {
            double result = 0;
            // Classes below the location parameter a get share 0, so the power term never sees a
            // negative base.
            if (BHD_Klasse < a)
            {
                result = 0;
            }
            else
            {
                result = berechneWeibull(BHD_Klasse + 0.5, a, b, c);
            }
            return result;
        }

        static double weibull_ni(double gi, double grundflaeche, int bhdKlasse)
        {
            // bhd in m
            return Math.Round((gi * grundflaeche) / (Math.Pow(((bhdKlasse + 0.5)) / 200.0, 2) * Math.PI));

        }
        public static double berechneWeibull(double x, double a, double b, double c)
        {
            // Three-parameter Weibull density with location a, scale b and shape c.
            return c / b * Math.Pow((x - a) / b, c - 1) * Math.Exp(-Math.Pow((x - a) / b, c));
        }

      
    }
}
