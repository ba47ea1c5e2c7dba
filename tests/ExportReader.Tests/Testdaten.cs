using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ExportReader.Tests
{
    /// <summary>
    /// Exportdateien aus dem Ordner Data (Windows-1252, CR LF)
    /// </summary>
    internal static class Testdaten
    {
        private static readonly Encoding Windows1252 = Encoding.GetEncoding(1252);

        public static FileStream Oeffnen(string name)
        {
            return File.OpenRead(Pfad(name));
        }

        /// <summary>
        /// Liest die Datei und ersetzt darin Paare aus Muster (regulärer Ausdruck, ^ am Zeilenanfang) und Ersatz
        /// </summary>
        public static MemoryStream Geaendert(string name, string[] ersetzungen)
        {
            string inhalt = File.ReadAllText(Pfad(name), Windows1252);
            // Entries are pattern/replacement pairs, each applied to the previous result; an odd
            // count throws on the missing replacement.
            for (int i = 0; i < ersetzungen.Length; i += 2)
            {
                // Multiline lets ^ match at every line start; lines end in CR LF, so removing a
                // line needs \r\n in the pattern.
                inhalt = Regex.Replace(inhalt, ersetzungen[i], ersetzungen[i + 1], RegexOptions.Multiline);
            }
            return new MemoryStream(Windows1252.GetBytes(inhalt));
        }

        private static string Pfad(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }
    }
}
