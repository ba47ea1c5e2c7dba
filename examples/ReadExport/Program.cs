/*
 * Command-line example that reads an ITR or TAB export file and prints its proceeding and claims
 * to the console. Main checks the arguments, builds the matching reader from the file stream and
 * passes the number, file identifier, creation date and claim list to Verfahren. Verfahren walks
 * each claim's creditor, creditor members and representatives. Felder uses reflection to print
 * only the properties whose attributes mark them for the frontend. ITR files also list debtors and
 * voting groups, and any exception ends with its message and exit code 1.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using ExportReader;

namespace ReadExport
{
    /// <summary>
    /// Beispiel: liest eine ITR- oder TAB-Datei und gibt das Verfahren mit seinen Forderungen aus
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            // The encoding writes no byte order mark, so umlauts print correctly and the output
            // has no leading marker bytes.
            Console.OutputEncoding = new UTF8Encoding(false);
            // Exactly two arguments are required, and the mode must be exactly "itr" or "tab"
            // (case-sensitive); anything else prints the usage line and returns 1.
            if (args.Length != 2 || (args[0] != "itr" && args[0] != "tab"))
            {
                Console.WriteLine("Aufruf: ReadExport itr|tab DATEI");
                return 1;
            }
            try
            {
                // The using block closes the file after printing, also when the reader or the
                // output throws.
                using (FileStream stream = File.OpenRead(args[1]))
                {
                    if (args[0] == "itr")
                    {
                        ITR itr = new ITR(stream);
                        // Debtors and voting groups exist only on the ITR reader, so they are
                        // printed only in this branch.
                        Verfahren(itr.VerfahrenNr, itr.Dateikennung, itr.Erstellungsdatum, itr.ForderungsAnmeldungen);
                        foreach (ITR70 debitor in itr.Debitoren)
                        {
                            Console.WriteLine("Debitor: " + debitor.Nachname);
                            foreach (ITR75 vertreter in debitor.Vertreterliste)
                            {
                                Console.WriteLine("  Vertreter: " + vertreter.Nachname);
                            }
                        }
                        foreach (ITR80 gruppe in itr.Abstimmungsgruppen)
                        {
                            Console.WriteLine("Abstimmungsgruppe " + gruppe.AbstimmungsgruppeNr + ": " + gruppe.Bezeichnung);
                        }
                    }
                    else
                    {
                        TAB tab = new TAB(stream);
                        Verfahren(tab.VerfahrenNr, tab.Dateikennung, tab.Erstellungsdatum, tab.ForderungsAnmeldungen);
                    }
                }
            }
            catch (Exception ex)
            {
                // This covers open failures as well as read and runtime binding errors; only the
                // message is shown, not the stack trace.
                Console.WriteLine(ex.Message);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Gibt das Verfahren und jede Forderung (ITR20 oder TAB20) mit Gläubiger, Mitgliedern, Vertretern und Erklärung aus
        /// </summary>
        private static void Verfahren(string verfahrenNr, string dateikennung, DateTime erstellungsdatum, IEnumerable forderungsAnmeldungen)
        {
            Console.WriteLine("Verfahren: " + verfahrenNr + ", Dateikennung: " + dateikennung + ", erstellt am " + erstellungsdatum);
            // With dynamic, one loop serves both ITR20 and TAB20 by member name; a missing member
            // throws at runtime and reaches the catch in Main.
            foreach (dynamic forderung in forderungsAnmeldungen)
            {
                Console.WriteLine();
                Console.WriteLine("Forderung " + forderung.ForderungNr);
                Felder(forderung, "  ");
                Console.WriteLine("  Gläubiger: " + forderung.Glaeubiger.Nachname);
                foreach (dynamic mitglied in forderung.Glaeubiger.MitgliederGlaubigermehrheit)
                {
                    Console.WriteLine("    Mitglied: " + mitglied.ListViewText);
                    foreach (dynamic vertreter in mitglied.Vertreterliste)
                    {
                        Console.WriteLine("      Vertreter: " + vertreter.Nachname);
                    }
                }
                foreach (dynamic vertreter in forderung.Glaeubiger.Vertreterliste)
                {
                    Console.WriteLine("    Vertreter: " + vertreter.Nachname);
                }
                // A declaration number of 0 or less is treated as no declaration, so its fields
                // are skipped.
                if (forderung.Erklaerung.ErklaerungNr > 0)
                {
                    Console.WriteLine("  Erklärung:");
                    Felder(forderung.Erklaerung, "    ");
                }
            }
        }

        /// <summary>
        /// Gibt die Felder eines Datensatzes aus, die im Frontend angezeigt werden, mit ihrem Nicename
        /// </summary>
        private static void Felder(object datensatz, string einzug)
        {
            // Only public properties are returned, and reflection does not guarantee their order.
            foreach (PropertyInfo pi in datensatz.GetType().GetProperties())
            {
                Attributes att = Attributes.GetAttributes(pi);
                if (att.ShowInFrontend)
                {
                    // A null index fits non-indexed properties, and a null value prints as empty
                    // text.
                    Console.WriteLine(einzug + att.Nicename + ": " + pi.GetValue(datensatz, null));
                }
            }
        }
    }
}
