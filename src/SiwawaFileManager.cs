using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using SiWaWa.Properties;
using Excel = Microsoft.Office.Interop.Excel;
using System.Net.Mail;

namespace SiWaWa
{
    class SiwawaFileManager
    {
        public const String defaultFilenameSimulationSettings = "siwawa_simlations.xml";
        public const String defaultFilenameExportXml = "siwawa_export.xml";
        public const String defaultFilenameExportXmlTemp = "siwawa_temp_export.xml";
        public const String defaultFilenameExportXls = "siwawa_export.xls";
        

        
        public SiwawaFileManager() 
        {
         
        }

        #region Simulationseinstellungen
        /// <summary>
        /// speichert eine Simulationseinstellung unter dem entsprechendem Filename
        /// </summary>
        /// <param name="einstellung"></param>
        /// <param name="filename"></param>
        public static void saveSimulationSettings(SimulationsEinstellungen einstellung, string filename)
        {
            // Saving appends to whatever the file already holds: the existing list is loaded, the
            // new entry added and the whole list written again, so repeated saves of the same
            // settings produce duplicates.
            List<SimulationsEinstellungen> einstellungen = loadSimulationSettings(filename);
            // loadSimulationSettings returns null when the file does not exist or cannot be read;
            // an unreadable file is left as it is, so its stored settings are not overwritten.
            if (einstellungen == null)
            {
                if (File.Exists(filename))
                {
                    return;
                }
                einstellungen = new List<SimulationsEinstellungen>();
            }
            einstellungen.Add(einstellung);
            serializeSimulationSettings(einstellungen, filename);
        }

        public static void saveSimulationSettings(List<SimulationsEinstellungen> einstellungen, string filename)
        {
            serializeSimulationSettings(einstellungen, filename);
        }


 #region XML-Export inkl. Handler

        /// <summary>
        /// serialisiert die Liste der Simulationseinstellungen mit Hilfe des XML-Writers in einer Datei
        /// </summary>
        /// <param name="einstellungen"></param>
        private static void serializeSimulationSettings(List<SimulationsEinstellungen> einstellungen, string filename)
        {
            try
            {
                // using schließt die Datei auch, wenn das Serialisieren fehlschlägt.
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(filename, Encoding.UTF8))
                {
                    // The extra types list every property type of SimulationsEinstellungen plus the
                    // runtime type of each stand type from Dokument.getBestandestypen(), so subclasses
                    // stored in Bestandestyp can be serialized; loadSimulationSettings builds the
                    // serializer the same way, and the two lists must stay in step or files written
                    // here will not read back.
                    XmlSerializer serializer = new XmlSerializer(einstellungen.GetType(), getPropertyTypes(typeof(SimulationsEinstellungen)).ToArray());
                    serializer.Serialize(xmlTextWriter, einstellungen);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Resources.ExceptionSaveXmlTitle);
            }
        }

        /// <summary>
        /// lädt alle Simulationseinstellungen
        /// 
        /// </summary>
        public static List<SimulationsEinstellungen> loadSimulationSettings(string filename)
        {
            if (File.Exists(filename))
            {
                List<SimulationsEinstellungen> einstellungen = new List<SimulationsEinstellungen>();

                try
                {
                    XmlSerializer mySerializer = new XmlSerializer(typeof(List<SimulationsEinstellungen>), getPropertyTypes(typeof(SimulationsEinstellungen)).ToArray());
                    // Wir benötigen einen XmlTextReader fürs Lesen; using schließt die Datei auch nach einem Fehler:
                    using (XmlTextReader xmlTextReader = new XmlTextReader(filename))
                    {
                        // With no resolver, external entities and DTDs referenced by the file are not
                        // fetched while reading.
                        xmlTextReader.XmlResolver = null;
                        // nun wir deserialisieren das Ganze:
                        einstellungen = (List<SimulationsEinstellungen>)mySerializer.Deserialize(xmlTextReader);
                    }
                }
                catch (InvalidOperationException)
                {
                    MessageBox.Show(Resources.ExceptionLoadSimXmlMsg, Resources.ExceptionLoadXmlTitle);
                    einstellungen = null;
                }
                // After a failed read this is null, as for a missing file, so callers can tell a
                // bad file from an empty one.
                return einstellungen;
            }
            return null;

         }


        private static List<Type> getPropertyTypes(Type myType)
        {
            List<Type> extraTypes = new List<Type>();

            foreach (PropertyInfo property in myType.GetProperties())
            {
                extraTypes.Add(property.PropertyType);
                // Bestandestyp is declared with a base type, so the concrete stand classes have to
                // be announced to the serializer separately.
                if (property.Name == "Bestandestyp")
                {
                    List<Bestand> bestaende = Dokument.getBestandestypen();
                    foreach (Bestand bestand in bestaende)
                    {
                        extraTypes.Add(bestand.GetType());
                    }
                }
            }

            return extraTypes;
        }
 #endregion
 #endregion

 #region Bestände exportieren
        public static void exportBestandesliste(List<Bestand> bestaende)
        {
            exportBestandesliste(bestaende, null);
        }

        /// <summary>
        /// exportiert die Bestandesparameter der übergebenen Bestände in dem übergebenen File
        /// </summary>
        /// <param name="bestaende">bestand</param>
        /// <param name="filename">filename</param>
        public static void exportBestandesliste(List<Bestand> bestaende, String filename)
        {
            if (filename == null)
            {
                FileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "xml";
                saveFileDialog.Filter = "XML-Files|*.xml";
                saveFileDialog.ShowDialog();
                filename = saveFileDialog.FileName;
            }

            // An empty name means the save dialog was cancelled; nothing is written in that case.
            if (filename.Length > 0)
            {
                try
                {
                    XmlTextWriter xmlTextWriter = new XmlTextWriter(filename, Encoding.UTF8);

                    xmlTextWriter.WriteStartElement("SiWaWa-Export");

                    xmlTextWriter.WriteStartElement("Simulationseinstellungen");
                        // Settings are taken from the first stand, so an empty list throws here
                        // and is reported as an export error; Simulationsdauer is the number of
                        // simulated years, one less than the stands, e.g. 11 stands give 10.
                        xmlTextWriter.WriteElementString(encodeLocalName(Resources.Ausgangsalter), bestaende[0].AlterBerechnet.ToString());
                        xmlTextWriter.WriteElementString(encodeLocalName(Resources.Simulationsdauer), (bestaende.Count - 1).ToString());
                        xmlTextWriter.WriteElementString(encodeLocalName(Resources.Bonitaet), bestaende[0].Bonitaet.ToString());
                        xmlTextWriter.WriteElementString(encodeLocalName(Resources.Ertragsniveau), bestaende[0].Ertragsniveau.ToString());
                        xmlTextWriter.WriteElementString(encodeLocalName(Resources.Dro), bestaende[0].DRO.ToString());
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteStartElement("Bestände");
                    foreach (Bestand bestand in bestaende)
                    {
                        exportBestand(xmlTextWriter, bestand);
                    }
                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.Close();
                }
                catch (Exception e)
                {
                    // The original exception is wrapped with only its message, so callers see the
                    // localized export message plus the cause text but not the stack.
                    throw new Exception(Resources.ExceptionExportXmlMsg + "\n\n" + e.Message);
                }
                
            }
        }

        public static void exportBaumlisten(List<Bestand> bestaende)
        {
            exportBaumlisten(bestaende, null);
        }

        public static void exportBaumlisten(List<Bestand> bestaende, String filename)
        {
            if (filename == null)
            {
                FileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "xml";
                saveFileDialog.Filter = "XML-Files|*.xml";
                saveFileDialog.ShowDialog();
                filename = saveFileDialog.FileName;
            }

            if (filename.Length > 0)
            {
                try
                {
                    XmlTextWriter xmlTextWriter = new XmlTextWriter(filename, Encoding.UTF8);

                    xmlTextWriter.WriteStartElement("SiWaWa-Export");

                    for (int i = 0; i < bestaende.Count; i++)
                    {
                        // Tree IDs restart at 1 for every stand, so they are unique only within
                        // one "Bäume" element; the stand age written with each tree tells the
                        // blocks apart.
                        int baumId = 1;

                        xmlTextWriter.WriteStartElement("Bäume");
                        foreach (Baum baum in bestaende[i].Baeume)
                        {
                            exportBaum(xmlTextWriter, baum, baumId, bestaende[i].AlterSim);
                            baumId++;
                        }
                        xmlTextWriter.WriteEndElement();
                    }

                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.Close();
                }
                catch (Exception e)
                {
                    throw new Exception(Resources.ExceptionExportXmlMsg + "\n\n" + e.Message);
                }

            }
        }

        public static void exportBestand(XmlTextWriter writer, Bestand bestand)
        {
            writer.WriteStartElement(encodeLocalName(Resources.Bestand));

            writer.WriteElementString(encodeLocalName(Resources.Bestandesalter), bestand.AlterSim.ToString());
            writer.WriteElementString(encodeLocalName(Resources.Grundflaeche), bestand.Grundflaeche.ToString());
            writer.WriteElementString(encodeLocalName(Resources.Stammzahl), bestand.Stammzahl.ToString());
            writer.WriteElementString(encodeLocalName(Resources.Vorrat), bestand.getVolumen(Baum.Baumzustand.lebendig).ToString());
            // These element names are fixed literals rather than resource strings, so they stay
            // the same in every UI language.
            writer.WriteElementString("dg", bestand.DG_cm.ToString());
            writer.WriteElementString("hdom", bestand.getHdomSim().ToString());
            writer.WriteElementString("ddom", bestand.Ddom_cm.ToString());
            writer.WriteElementString("GA", bestand.Gh.ToString());
            writer.WriteElementString("Gmax", bestand.Gmax.ToString());

            // Element names built from resources can contain spaces or dots, which encodeLocalName
            // turns into underscores before escaping, e.g. "Vorrat-geerntet" stays as is while
            // "Grundfl. geerntet" becomes "Grundfl__geerntet".
            writer.WriteElementString(encodeLocalName(Resources.Grundflaeche + "-" + Resources.Geerntet), bestand.getGrundflaeche(Baum.Baumzustand.geerntet).ToString());
            writer.WriteElementString(encodeLocalName(Resources.Stammzahl + "-" + Resources.Geerntet), bestand.getStammzahl(Baum.Baumzustand.geerntet).ToString());
            writer.WriteElementString(encodeLocalName(Resources.Vorrat + "-" + Resources.Geerntet), bestand.getVolumen(Baum.Baumzustand.geerntet).ToString());
            // Unlike the neighbouring names, this one is not passed through encodeLocalName, so
            // the Geerntet resource must already be a valid XML name part.
            writer.WriteElementString("dg-" + Resources.Geerntet, bestand.getDg(Baum.Baumzustand.geerntet).ToString());

            writer.WriteElementString(encodeLocalName(Resources.Grundflaeche + "-" + Resources.Verdraengt), bestand.getGrundflaeche(Baum.Baumzustand.verdraengt).ToString());
            writer.WriteElementString(encodeLocalName(Resources.Stammzahl + "-" + Resources.Verdraengt), bestand.getStammzahl(Baum.Baumzustand.verdraengt).ToString());
            writer.WriteElementString(encodeLocalName(Resources.Vorrat + "-" + Resources.Verdraengt), bestand.getVolumen(Baum.Baumzustand.verdraengt).ToString());
            writer.WriteElementString("dg-" + Resources.Verdraengt, bestand.getDg(Baum.Baumzustand.verdraengt).ToString());

            writer.WriteEndElement();
        }

        public static void exportBaum(XmlTextWriter writer, Baum baum, int baum_id, int bestandesalter)
        {
            writer.WriteStartElement("Baum");

                writer.WriteElementString(encodeLocalName(Resources.Bestandesalter), bestandesalter.ToString());
                writer.WriteElementString("Baum_ID", baum_id.ToString());
                writer.WriteElementString(encodeLocalName(Resources.Bhd) + "_cm", baum.Bhd_cm.ToString());
                writer.WriteElementString(encodeLocalName(Resources.Grundflaeche) + "_m2", baum.Grundflaeche.ToString());
                writer.WriteElementString(encodeLocalName(Resources.Hoehe) + "_m", baum.Hoehe_m.ToString());
                writer.WriteElementString(encodeLocalName(Resources.Volumen) + "_S0_m3", baum.VolumenS0_m3.ToString());
                writer.WriteElementString(encodeLocalName(Resources.Zustand), baum.Zustand.ToString());
                writer.WriteElementString("gcum_m2", baum.GCum.ToString());
                
            writer.WriteEndElement();
        }
 #endregion

        /// <summary>
        /// Spaces and dots are replaced by hand first; XmlConvert.EncodeLocalName would otherwise
        /// escape them as _x0020_-style sequences, which are hard to read in Excel column headers.
        /// </summary>
        private static String encodeLocalName(String localName)
        {
            // bestimmte Zeichen ersetzen (XmlConvert.EncodeName übernimmt das nicht automatisch)
            localName = localName.Replace(" ", "_");
            localName = localName.Replace(".", "_");

            return XmlConvert.EncodeLocalName(localName);
        }  

 #region Excel
        /// <summary>
        /// öffnet die angegebene XML- Datei in Excel (Excel muss installiert sein...)
        /// </summary>
        /// <param name="filename">filename</param>
        public static void openXmlInExcel(String filename)
        {
            try
            {
                // Startet eine neue Instanz von Excel
                Excel.Application excelApp = new Excel.Application();

                // Stellt das Programmfenster von Excel sichtbar dar
                excelApp.Visible = true;
                // With alerts off, Excel does not ask questions while importing the XML into a
                // list.
                excelApp.DisplayAlerts = false;

                var workbooks = excelApp.Workbooks;

                // Workbook laden
                workbooks.OpenXML(filename, Type.Missing, Excel.XlXmlLoadOption.xlXmlLoadImportToList);

                // Collecting twice, with finalizers drained each time, releases the COM wrappers
                // still held by this method so Excel is not kept alive by them; the visible Excel
                // window stays open for the user.
                GC.WaitForPendingFinalizers();
                GC.Collect();

                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Resources.ExceptionErrorTitle);
            }
        }

        public static void createExcelFileFromDataSet(DataSet ds)
        {
            createExcelFileFromDataSet(ds, null);
        }

        /// <summary>
        /// erstellt eine Excel- Datei anhand des übergebenen Datensatzes
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="filename">Pfad und Dateiname</param>
        public static void createExcelFileFromDataSet(DataSet ds, string filename)
        {
            if (filename == null)
            {
                FileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "xls";
                saveFileDialog.Filter = "XLS-Files|*.xls";
                saveFileDialog.ShowDialog();
                filename = saveFileDialog.FileName;
            }

            if (filename.Length > 0)
            {
                try
                {
                    Excel.Application xlApp = new Excel.Application();
                    xlApp.Visible = false;
                    xlApp.DisplayAlerts = false;                
             
                    Excel.Workbook xlWorkBook = xlApp.Workbooks.Add(Type.Missing);
                    Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlWorkBook.ActiveSheet;
                    xlWorkSheet.Name = "SiWaWa-Export";

                    // rowCounter is the sheet row offset of the current table and tableCounter the
                    // number of rows it used (header plus data); adding it plus one before each table
                    // leaves one blank row between tables. For example the first table starts with
                    // its header on row 3, and a table with 2 data rows moves the next header down
                    // by 3 rows plus the gap.
                    int rowCounter = 1;
                    int tableCounter = 0;
                    foreach (DataTable dt in ds.Tables)            
                    {
                        rowCounter += tableCounter + 1;
                        tableCounter = 1;
                        
                        foreach (DataRow dr in dt.Rows)
                        {
                            tableCounter ++;
                            for (int i = 1; i < dt.Columns.Count + 1; i++)
                            {
                                // Titel der Spalte schreiben
                                if (tableCounter == 2)
                                {
                                    xlWorkSheet.Cells[1 + rowCounter, i] = dt.Columns[i - 1].ColumnName;
                                }
                                
                                // Wert eintragen
                                xlWorkSheet.Cells[tableCounter + rowCounter, i] = dr[i - 1].ToString();
                            }
                        }
                    }

                    // Dropping the references before Quit and the collection below lets the COM
                    // objects be released so the hidden Excel process can exit.
                    xlWorkSheet = null;

                    // Datei im Excel- Format speichern
                    xlWorkBook.SaveAs(filename, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing,
                        Excel.XlSaveAsAccessMode.xlExclusive,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing);
                    xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);

                    xlWorkBook = null;

                    xlApp.Quit();

                    xlApp = null;

                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Resources.ExceptionErrorTitle);
                }
            }
        }


        /// <summary>
        /// erstellt eine Excel-Datei anhand des übergebenen DataSets
        /// </summary>
        /// <param name="dataSet">Dataset</param>
        /// <param name="isShowExcle">ist der flag für das Anzeigen des Excel- Programms</param>
        /// <param name="fileName">wohin soll exportiert werden</param>
        /// <returns>true, falls alles gut gelaufen ist</returns>
        public static bool DataSetToExcel(System.Data.DataSet dataSet, bool isShowExcle, string fileName)
        {
            // hole die Datatable aus dem Dataset
            System.Data.DataTable dataTable = dataSet.Tables[0];

            // zähle die Zeilen in der Tabelle
            int rowCount = dataTable.Rows.Count;

            // zähle die Spalten in der Tabelle
            int colCount = dataTable.Columns.Count;

            // Zaehler fuer die Spalten Ueberschriften
            int colIndex = 0;

            // falls keine Zeile vorhanden sind
            if (rowCount == 0)
            {
                // No workbook is created for an empty first table; callers get false instead of an
                // empty file.
                return false;
            }

            // öffne Excel
            Excel.Application excelApp = new Excel.Application();

            // erzeuge ein neues Workbook
            Excel.Workbook excelWorkBook = excelApp.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);

            // hole das erste Worksheet im Workbook
            Excel.Worksheet excelWorkSheet = (Excel.Worksheet)excelWorkBook.Worksheets[1];

            // Excel-Worksheet erhält den aktuellen Zeitstempel als Namen
            excelWorkSheet.Name = System.DateTime.Now.ToString().Replace(":", "").Replace("-", "").Replace(" ", "");

            // mache die erzeugte Excel Datei sichtbar oder nicht
            excelApp.Visible = isShowExcle;

            // zeichne die Spalten Ueberschriften
            foreach (System.Data.DataColumn dataColumn in dataTable.Columns)
            {
                colIndex = colIndex + 1;
                // Cells is taken from the application, which addresses the active sheet; here that
                // is the sheet of the new workbook.
                excelApp.Cells[1, colIndex] = dataColumn.ColumnName;
            }

            // erstelle ein Object Array und fuege darin die Werte der Tabelle ein
            object[,] objData = new object[rowCount, colCount];
            // Values are copied into one two-dimensional array so the whole block is written to
            // Excel in a single call instead of one COM call per cell.
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < colCount; c++)
                {
                    objData[r, c] = dataTable.Rows[r][c];
                }
            }

            // hole die Zellen 
            Excel.Range range = excelWorkSheet.Range[excelApp.Cells[2, 1], excelApp.Cells[rowCount + 1, colCount]];

            // formatiere die Zellen als Text				
            range.NumberFormat = "@";

            // kopiere das Object Array in die markierten Zellen
            range.Value2 = objData;

            // The first column is reformatted as date and time after the text format was applied
            // to the whole range, so its values are shown as dates.
            excelWorkSheet.Range[excelApp.Cells[2, 1], excelApp.Cells[rowCount + 1, 1]].NumberFormat = "yyyy-m-d h:mm";

            // Arbeitsmappe speichern
            excelWorkBook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // Programm schliessen
            excelWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
            // Only the collection releases the interop references here; the workbook is closed
            // without saving again since SaveAs already wrote the file.
            excelApp.Quit();
            GC.Collect();

            return true;
        }

        /// <summary>
        /// versendet eine E-Mail über Outlook
        /// </summary>
        /// <param name="simSettings">enthält die Simulationsparameter</param>
        /// <param name="name">Name, der im E-Mail- Text übergeben werden soll</param>
        /// <param name="comments">Anmerkung in Form des E-Mail- Texts</param>
        public static void sendEMailThroughOutlook(SimulationsEinstellungen simSettings, string name, string comments)
        {
            try {
            // Outlook aktivieren
            Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();
            
            // Email- Objekt erzeugen
            Microsoft.Office.Interop.Outlook.MailItem mail = (Microsoft.Office.Interop.Outlook.MailItem)app.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            // Recipient hinzufügen (von app.settings)
            Microsoft.Office.Interop.Outlook.Recipient oRecip = mail.Recipients.Add(Properties.Settings.Default.EmailAddressProblemReport);
            // Resolving checks the address from the settings against the Outlook address book
            // before sending.
            oRecip.Resolve();
                
            mail.Subject = "SiWaWa Simulation File (Problem Report)";
            mail.Body = "Name: " + name + "\n\nComments: " + comments;

            // speichere das Simulationfile temporär
            string fileName= DateTime.Now.Year + "" + DateTime.Now.Month + "" + DateTime.Now.Day + "_SiWaWa_SimulationSettings.xml";
            if(File.Exists(Dokument.getFullTmpPath(fileName)))
                File.Delete(Dokument.getFullTmpPath(fileName));
            saveSimulationSettings(simSettings, Dokument.getFullTmpPath(fileName));

            const string DISPLAY_NAME = "Simulationsfile";
            // The attachment position is placed just after the body text.
            int position = mail.Body.Length + 1;
            int attachType = (int)Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue;
                
            // Anhang hinzufügen
            mail.Attachments.Add(Dokument.getFullTmpPath(fileName), attachType, position, DISPLAY_NAME);
            // Saving before Send keeps a copy of the item in Outlook.
            mail.Save();
            mail.Send();

            // Speicher freigeben
            oRecip = null;
            // Clearing the references lets the Outlook COM objects be released; no garbage
            // collection is forced here.
            mail = null;
            app = null; }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, Resources.ExceptionTitleWarning);
            }
        }
    }
 #endregion
}
