/*
 * Builds file paths in the user's documents, startup and temp folders, and uses reflection to find
 * and instantiate every subclass of Bestand or Baum in the entry assembly.
 * FindDerivedTypesFromAssembly supplies the types that the three lookup methods turn into
 * instances.
 */
using SiWaWa.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace SiWaWa
{
    static class Dokument
    {
        public static string getFullMyDocsPath(string filename)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + filename;
        }

        public static string getFullAppPath(string filename)
        {
            return Application.StartupPath + @"\" + filename;
        }

        public static string getFullTmpPath(string filename)
        {
            return Path.GetTempPath() + @"\" + filename;
        }

        public static List<Bestand> getBestandestypen()
        {
            List<Bestand> bestandsarten = new List<Bestand>();
            Bestand bestand;
            foreach (Type type in FindDerivedTypesFromAssembly(Assembly.GetEntryAssembly(), typeof(Bestand), true))
            {
                // The three zero arguments are boxed ints, so each derived type needs a
                // constructor that accepts three such values, or CreateInstance throws.
                bestand = (Bestand)Activator.CreateInstance(type, 0, 0, 0); // Konstruktor von Bestand, keine Fehlerprüfung durchgeführt
                bestandsarten.Add(bestand);
            }
            bestandsarten = bestandsarten.OrderBy(b => b.Bezeichnung).ToList();
            return bestandsarten;
        }

        public static Bestand getBestandByString(string bestandBezeichnung)
        {
            foreach (Type type in FindDerivedTypesFromAssembly(Assembly.GetEntryAssembly(), typeof(Bestand), true))
            {
                Bestand bestand = (Bestand)Activator.CreateInstance(type, 0, 0, 0); // Konstruktor von Bestand, keine Fehlerprüfung durchgeführt
                // Returns the first type whose instance's ToString equals the name exactly; if
                // none match, the result is null.
                if (bestand.ToString() == bestandBezeichnung)
                    return bestand;
            }
            return null;
        }

        public static List<Baum> getBaumtypen()
        {
            List<Baum> baumarten = new List<Baum>();
            Baum baum;
            foreach (Type type in FindDerivedTypesFromAssembly(Assembly.GetEntryAssembly(), typeof(Baum), true))
            {
                baum = (Baum)Activator.CreateInstance(type);
                baumarten.Add(baum);
            }
            // Unlike getBestandestypen, this list is not sorted and keeps the order of
            // Assembly.GetTypes.
            return baumarten;
        }

        public static IEnumerable<Type> FindDerivedTypesFromAssembly(Assembly assembly, Type baseType, bool classOnly)
        {
            // Because the method uses yield, these argument checks run only when the result is
            // first enumerated, not at the call.
            if (assembly == null) throw new ArgumentNullException("assembly", "Assembly must be defined");
            if (baseType == null) throw new ArgumentNullException("baseType", "Parent Type must be defined");

            foreach (var type in assembly.GetTypes())
            {
                if (classOnly && !type.IsClass) continue;

                // Interfaces are matched by full name through GetInterface; for a class base,
                // IsSubclassOf excludes baseType itself, so only strict descendants are yielded.
                if (baseType.IsInterface)
                {
                    var it = type.GetInterface(baseType.FullName);
                    if (it != null)
                        yield return type;
                }
                else if (type.IsSubclassOf(baseType))
                    yield return type;
            }
        }
    }
}
