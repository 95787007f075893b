/*
 * Holds the default colors for the chart curves and a collection of series settings, all set up in
 * the constructor.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace SiWaWa
{
    public class ChartEinstellungen
    {
        /// <summary>
        /// Only the constructor assigns these colors, since their setters are private.
        /// </summary>
        public Color GmaxColor { get; private set; }
        public Color GaColor { get; private set; }
        public Color DdomColor { get; private set; }
        public Color DgColor { get; private set; }
        public Color HdomColor { get; private set; }

        public Color GesamtproduktionColor { get; private set; }
        public Color ZuwachsColor { get; private set; }
        public Color ZuwachsDurchschnittColor { get; private set; }
        public Color ZuwachsProBhdColor { get; private set; }

        public SeriesCollection SeriesSettings { get; set; }

        public ChartEinstellungen()
        {
            GmaxColor = Color.Black;
            GaColor = Color.Gray;
            DdomColor = Color.Green;
            DgColor = Color.Black;
            HdomColor = Color.Orange;

            GesamtproduktionColor = Color.Black;
            ZuwachsColor = Color.Green;
            ZuwachsDurchschnittColor = Color.Black;
            ZuwachsProBhdColor = Color.Green;

            // Only the empty Series collection of a newly created Chart is kept, and callers may
            // replace it through the public setter.
            SeriesSettings = new Chart().Series;
        }
    }
}
