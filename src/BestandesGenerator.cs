using System;

namespace SiWaWa
{
    /// <summary>
    /// Klasse zur generierung von Bestands-Objekten
    /// </summary>
    static class BestandesGenerator
    {
        /// <summary>
        /// 1. Variante, an DRO nimmt, um Bereich flächendeckend anhand STZ zu verteilen
        /// Erste Methode: aus STZ
        /// </summary>
        /// <param name="bestandestyp"></param>
        /// <param name="stammzahl"></param>
        /// <param name="grundflaeche"></param>
        /// <param name="ertragsniveau"></param>
        /// <param name="bonitaet"></param>
        /// <param name="dro"></param>
        /// <returns></returns>
        public static Bestand generiereBestand(Bestand bestandestyp, int stammzahl, double grundflaeche, double ertragsniveau, int bonitaet, double dro)
        {
            // The stand type must have a constructor taking (int, double, double) in that order,
            // or CreateInstance throws.
            Bestand erzeugterBestand = (Bestand)Activator.CreateInstance(bestandestyp.GetType(), bonitaet, ertragsniveau, dro);

            // Berechne BHD-Klassen-Verteilung anhand von Erhebungsdaten: Kapitel 11.2.3.1
            STZ_Generierung stze = erzeugterBestand.berechneSTZverteilung(grundflaeche, stammzahl, ertragsniveau);

            // wir brauchen einen counter -> foreach geht da nicht da wir den index auch brauchen
            int counter = 0;

            // für jede bhd-klasse schauen wir uns mal an ob die schon "voll"ist,
            // "voll" heißt das wir die verteilung die wir uns aus dem excel-feld NiBHD geholt haben einhalten
            for (int i = 0; i < stze.N_pro_bhd_klasse.Count; i++)
            {
                // j * schritt lies in [0,1), so the trees of class i are spread evenly from i cm
                // up to just below i+1 cm; for example 4 trees in class 10 get 10, 10.25, 10.5 and
                // 10.75.
                for (int j = 0; j < stze.N_pro_bhd_klasse[i]; j++)
                {
                    // generiert die liste für den nächsten Bereich
                    double schritt = 1 / stze.N_pro_bhd_klasse[i];

                    // wir fügen dem bestand einen neuen baum hinzu
                    erzeugterBestand.Baeume.Add((Baum)Activator.CreateInstance(erzeugterBestand.Baumart.GetType()));
                    // setze den bhd vom aktuellen baum auf die bhd-klasse plus bruchteil innerhalb der klasse
                    erzeugterBestand.Baeume[counter].Bhd_cm = i + (j * schritt);
                    // unsere hilfsvariablen werden wieder hochgezählt
                    counter++;
                }
                // der durchlauf ist dann fertig als die bhd-klasse "voll" ist
            }

            // Stand figures have to be updated before the tree figures, which may depend on them.
            erzeugterBestand.aktualisiereKennzahlen();
            erzeugterBestand.aktualisiereBaumKennzahlen();
            return erzeugterBestand;
        }


        /// <summary>
        /// 2. Variante, Erzeugen eines Bestandes aus anderem Bestand
        /// Einen Bestand aus einem anderen generieren. Die letzte Generierung muss dafür der aktuelle Simulationszeitpunkt
        /// sein
        /// </summary>
        /// <param name="alterBestand"></param>
        /// <returns></returns>
        public static Bestand generiereBestand(Bestand alterBestand)
        {
            // Erstellung des Ausgabebestands
            Bestand erzeugterBestand = (Bestand)Activator.CreateInstance(alterBestand.GetType(), alterBestand.Bonitaet, alterBestand.Ertragsniveau, alterBestand.DRO);

            // Age is carried over unchanged here; any yearly aging happens elsewhere.
            erzeugterBestand.setAlterSim(alterBestand.AlterSim);

            foreach (Baum alterBaum in alterBestand.Baeume)
            {
                if (alterBaum.IstLebendig())
                {
                    erzeugterBestand.Baeume.Add((Baum)Activator.CreateInstance(erzeugterBestand.Baumart.GetType()));
                    // The new tree is created first and then filled, so the copy lands on the tree
                    // just appended.
                    alterBaum.KopiereNach(erzeugterBestand.Baeume[erzeugterBestand.Baeume.Count-1]);
                }
                    
            }

            // Berechnet alle Werte/Eigenschaften basierend auf den Bäumen
            erzeugterBestand.aktualisiereKennzahlen();

            return erzeugterBestand;
        }
    }
}
