using System;

namespace SiWaWa
{
    static class Kennzahlen
    {
        /// <summary>
        /// Durchmesser des Grundflächenmittelstamms in cm aus Grundfläche und Stammzahl
        /// </summary>
        /// <param name="G"></param>
        /// <param name="N"></param>
        /// <returns></returns>
        public static double dg_cm(double G, int N)
        {
            // An empty stand or zero basal area returns 0 instead of dividing by zero.
            if (G == 0 || N == 0)
                return 0;

            // Circle diameter from the mean basal area per tree; for example G=30 m² and N=600
            // give about 25.2 cm.
            return Math.Sqrt(G / N / Math.PI) * 2 * 100;
        }
    }
}
