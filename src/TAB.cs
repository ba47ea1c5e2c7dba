/*
 * Parses a semicolon-separated export file into a list of claim records. Each claim gets its
 * creditor, creditor-majority members, representatives and declaration attached. The stream
 * constructor reads the file line by line and chooses a handler by the first field. Each handler
 * links the new record to records already read. Claims (20) must therefore come before the
 * creditor (30), member (40), representative (50) and declaration (60) lines that refer to them.
 * After reading, it checks that every claim has a creditor and that every representative fits the
 * level hierarchy. It then compares a character-count checksum with the end record, and any
 * failure aborts construction with an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ExportReader
{
    public class TAB
    {
        private string _header;
        private string _verfahrenNr;
        private string _dateikennung;
        private DateTime _erstellungsdatum;
        /// <summary>
        /// Holds the end record's checksum as raw text. It is compared with a plain decimal string,
        /// so leading zeros or spaces in the file make the check fail.
        /// </summary>
        private string _checkSum;
        /// <summary>
        /// Claims in file order. Every later record type is attached by searching this list, and
        /// the 20 handler keeps ForderungNr unique within it.
        /// </summary>
        private List<TAB20> _forderungsAnmeldungen;

        /// <summary>
        /// Leaves the header values unset and the claim list empty; no parsing or validation runs.
        /// </summary>
        public TAB() {
            _forderungsAnmeldungen = new List<TAB20>();
        }

        public TAB(Stream fStream)
        {
            _forderungsAnmeldungen = new List<TAB20>();

            // Encoding.Default depends on the runtime: the system ANSI code page on .NET
            // Framework, UTF-8 on .NET Core. This changes how non-ASCII text is decoded and how
            // many characters the checksum counts.
            var data = new StreamReader(fStream, Encoding.Default);
            // Raw lines are kept, without their line breaks, for the checksum computed after
            // parsing.
            var dataLines = new List<string>();
            string line = String.Empty;
            // 1-based number of the line being processed, used in error messages. It is reused
            // later to hold the computed checksum.
            int linecount = 0;
            while (!data.EndOfStream)
            {
                line = data.ReadLine();
                dataLines.Add(line);
                linecount++;

                // Splitting is purely positional with no quoting, so a semicolon inside a text
                // value shifts every later field.
                string[] fields = line.Split(';');   
                // Any failure in a line is rewrapped below with the line number. This includes an
                // index out of range on a short line and a conversion format error.
                try
                {
                    switch (fields[0])
                    {
                        // Header record: only positions 2 and 3 are read, and nothing requires the
                        // record to be present.
                        case "11":
                            this.VerfahrenNr = fields[2];
                            this.Dateikennung = fields[3];
                            break;
                        case "20":
                            TAB20 insertTAB20 = new TAB20(fields);
                            // A second claim with the same ForderungNr is rejected, which lets the
                            // 60 handler find at most one claim.
                            if (ForderungsAnmeldungen.Where(tab20 => tab20.ForderungNr == insertTAB20.ForderungNr).Count() > 0)
                            {
                                throw new Exception("Eine Forderungsanmeldung mit dieser internen Forderungsanmeldungsnummer existiert bereits.");
                            }
                            ForderungsAnmeldungen.Add(insertTAB20);
                            break;
                        case "30":
                            // Several claims may name the same creditor number, so one creditor
                            // line fills all of them.
                            int glaeubigerNr = Convert.ToInt32(fields[1]);
                            IEnumerable<TAB20> forderungsAnmeldungen = ForderungsAnmeldungen.Where(tab20 => tab20.GlaeubigerNr == glaeubigerNr);
                            
                            if (forderungsAnmeldungen.Count() == 0)
                            {
                                throw new Exception("Der Gläubiger konnte keiner Forderungsanmeldung zugewiesen werden, da es keine Forderungsanmeldung mit der beim Gläubiger vorliegenden internen Nummer gibt.");
                            }
                            foreach (TAB20 tab20 in forderungsAnmeldungen)
                            {
                                // Claims start with an empty TAB30 placeholder. An assigned
                                // creditor is therefore recognised by GlaeubigerNr > 0 rather than
                                // by null.
                                if (tab20.Glaeubiger != null && tab20.Glaeubiger.GlaeubigerNr > 0)
                                {
                                    throw new Exception("Dieser Forderungsanmeldung wurde bereits ein Gläubiger zugewiesen.");
                                }
                                else
                                {
                                    // Each claim gets its own TAB30 built from the same fields.
                                    // Later 40 and 50 records are therefore added to every copy.
                                    tab20.Glaeubiger = new TAB30(fields);
                                }
                            }
                            break;
                        case "40":
                            // Field 2 must match the GlaeubigerNr of a creditor already attached,
                            // so a 40 line that comes before its 30 line fails here.
                            int glaeubigerMehrheitNr = Convert.ToInt32(fields[2]);
                            if (ForderungsAnmeldungen.Where(tab20 => tab20.Glaeubiger != null && tab20.Glaeubiger.GlaeubigerNr == glaeubigerMehrheitNr).Count() == 0)
                            {
                                throw new Exception("Das Gläubigermehrheits-Mitglied konnte keiner Gläubigermehrheit zugewiesen werden, da es keine Gläubigermehrheit mit der vorliegenden internen Nummer gibt.");
                            }
                            TAB40 insertTAB40 = new TAB40(fields);
                            foreach (TAB30 tab30 in ForderungsAnmeldungen.Where(tab20 => tab20.Glaeubiger != null && tab20.Glaeubiger.GlaeubigerNr == insertTAB40.GlaeubigerNr).Select(tab20 => tab20.Glaeubiger))
                            {
                                // Duplicates are checked per creditor copy, so a repeated member
                                // number fails on the first matching claim.
                                if ((tab30.MitgliederGlaubigermehrheit.Where(tab40 => tab40.GlaeubigerMehrheitNr == insertTAB40.GlaeubigerMehrheitNr).Count() > 0))
                                {
                                    throw new Exception("Ein Gläubigermehrheits-Mitglied mit dieser internen Nummer existiert bereits.");
                                }
                                tab30.MitgliederGlaubigermehrheit.Add(insertTAB40);
                            }
                            break;
                        case "50":
                            TAB50 insertTAB50 = new TAB50(fields);
                            IEnumerable<TAB30> glaeubigerForVertreter = ForderungsAnmeldungen.Where(tab20 => tab20.Glaeubiger != null && tab20.Glaeubiger.GlaeubigerNr == insertTAB50.GlaeubigerNr)
                                .Select(tab20 => tab20.Glaeubiger);
                            // First() throws InvalidOperationException when no creditor with this
                            // number is attached yet. The catch below turns that into a line
                            // error.
                            TAB30 tab30v = glaeubigerForVertreter.First();
                            // The duplicate check looks only at the first copy. The single TAB50
                            // instance is then shared by the lists of all copies.
                            if (tab30v.Vertreterliste.Where(tab50 => tab50.VertreterNr == insertTAB50.VertreterNr).Count() > 0)
                            {
                                throw new Exception("Ein Vertreter mit dieser internen Nummer existiert bereits.");
                            }
                            //Every claim of the creditor has its own creditor object.
                            foreach (TAB30 tab30 in glaeubigerForVertreter)
                            {
                                tab30.Vertreterliste.Add(insertTAB50);
                            }
                            break;
                        case "60":
                            // Because ForderungNr is unique, at most one claim matches.
                            int forderungNr = Convert.ToInt32(fields[2]);
                            IEnumerable<TAB20> tab20s = ForderungsAnmeldungen.Where(tab20 => tab20.ForderungNr == forderungNr);
                            if (tab20s.Count() == 0)
                            {
                                throw new Exception("Die Erklärung konnte keiner Forderungsanmeldung zugewiesen werden, da es keine Forderungsanmeldung mit der in der Erklärung vorliegenden internen Nummer gibt.");
                            }
                            foreach (TAB20 tab20 in tab20s)
                            {
                                if (tab20.Erklaerung != null && tab20.Erklaerung.ErklaerungNr > 0)
                                {
                                    throw new Exception("Dieser Forderungsanmeldung wurde bereits eine Erklärung zugewiesen.");
                                }
                                else
                                {
                                    tab20.Erklaerung = new TAB60(fields);
                                    // The disputed amount is the claim total minus the declared
                                    // total. For example, a claim of 1,000.00 with 600.00 declared
                                    // gives 400.00. A declared amount above the claim gives a
                                    // negative value.
                                    tab20.Erklaerung.Bestritten = tab20.BetragGesamt - tab20.Erklaerung.BetragGesamt;
                                }
                            }
                            break;
                        case "99":
                            // Date and time come from separate fields. They are joined with a
                            // space and parsed with the current culture.
                            this._erstellungsdatum = Convert.ToDateTime(fields[2] + " " + fields[3]);
                            // Stored as text; it is checked only after all lines are read.
                            this._checkSum = fields[1];
                            break;
                        default:
                            // An unknown or empty first field aborts parsing; a blank line
                            // produces an empty first field.
                            throw new Exception("Ungültiges Satzkennzeichen.");
                    }
				}
				catch (Exception e)
				{
					// The line number is 1-based. Only the message of the original exception is
					// carried over, not its type or stack trace.
					throw new Exception("Fehler in Zeile " + linecount + ": " + e.Message);
				}
            }

            //Creditor checking.
            foreach (TAB20 tab20 in ForderungsAnmeldungen)
            {
                // This runs after all lines are read, so it catches claims whose creditor line
                // never came. Glaeubiger is non-null here because TAB20 starts every claim with a
                // placeholder.
                if (tab20.Glaeubiger.GlaeubigerNr <= 0)
                {
                    throw new Exception("Der Forderungsanmeldung mit der lfd. Nr. " + tab20.LfdNr + " wurde kein Gläubiger zugewiesen.");
                }
                foreach (TAB50 t50 in tab20.Glaeubiger.Vertreterliste)
                {
                    // A representative is accepted if it is top-level (MaxLevel 1 with Level1 >
                    // 0), or if another entry in the same list shares its Level1 to
                    // Level(MaxLevel-1) prefix. For example, MaxLevel 3 with Level1 2 and Level2 4
                    // needs another entry with Level1 2 and Level2 4; that entry's own MaxLevel is
                    // not compared. A MaxLevel outside 1 to 5 is never accepted.
                    bool isInserted = false;
                    if (t50.MaxLevel == 1 && t50.Level1 > 0)
                    {
                        isInserted = true;
                    }
                    else if (tab20.Glaeubiger.Vertreterliste.Where(t50c => (((t50.MaxLevel == 2 && t50.Level1 == t50c.Level1)
                        || (t50.MaxLevel == 3 && t50.Level1 == t50c.Level1 && t50.Level2 == t50c.Level2)
                        || (t50.MaxLevel == 4 && t50.Level1 == t50c.Level1 && t50.Level2 == t50c.Level2 && t50.Level3 == t50c.Level3)
                        || (t50.MaxLevel == 5 && t50.Level1 == t50c.Level1 && t50.Level2 == t50c.Level2 && t50.Level3 == t50c.Level3 && t50.Level4 == t50c.Level4))
                        && t50 != t50c)).ToList().Count > 0)
                    {
                        isInserted = true;
                    }
                    if (!isInserted) 
                    {
                        throw new Exception("Der Vertreter \"" + t50.Nachname + "\" in der lfd. Nr. " + tab20.LfdNr + " mit der internen Vertreternummer " + t50.VertreterNr + " kann nicht in die Vertreterstruktur eingegliedert werden. Sind die Vertreter-Level richtig gesetzt?");
                    }
                }
            }

            //Calculation of the checksum.
            //The last line (Dateiendesatz) is excluded.
            dataLines.RemoveAt(dataLines.Count - 1);

            //Calculate sum of all lines without the Dateiendesatz.
            StringBuilder sb = new StringBuilder();
            foreach (string l in dataLines)
            {
                sb.Append(l);
            }
            // The checksum is the total character count of all other lines, without line breaks.
            // For example, two lines of 40 and 60 characters give 100.
            linecount = sb.Length;
            
            //Compare calulated Checksum against checksum in the File.
            if (_checkSum != linecount.ToString())
            {
                throw new Exception("Die Prüfsumme im Endekennsatz ist ungültig.");
            }
        }

        public string Header 
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Filled from the 11 record; it stays null when the file has none.
        /// </summary>
        public string VerfahrenNr
        {
            get { return _verfahrenNr; }
            set { _verfahrenNr = value; }
        }

        public string Dateikennung
        {
            get { return _dateikennung; }
            set { _dateikennung = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue after the parameterless constructor. The stream constructor
        /// cannot finish without a 99 record, because the checksum check fails.
        /// </summary>
        public DateTime Erstellungsdatum
        {
            get { return _erstellungsdatum; }
            set { _erstellungsdatum = value; }
        }

        public string CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }

        public List<TAB20> ForderungsAnmeldungen
        {
            get { return _forderungsAnmeldungen; }
            set { _forderungsAnmeldungen = value; }
        }
    }
}
