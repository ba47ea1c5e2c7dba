/*
 * Parses a semicolon-separated exchange file, whose header line carries one of three version
 * strings, into an object tree. Escaped backslashes and semicolons are masked before splitting,
 * and a trailing backslash joins a physical line to the next. Each record is then sorted by the
 * type code in its first field. Records that point to other records by number must come after
 * them: claims before creditors, creditors before members and representatives, debtors before
 * their representatives. After all records are read, claims receive their voting-group names, the
 * representative level structure is checked, and a CRC32 in the last field is compared, with a
 * message box shown on mismatch. Every parsing failure is rethrown as a plain Exception carrying
 * the logical line number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace ExportReader
{
    /// <summary>
    /// Holds one parsed file: the version header, the case data from the 11 record, the timestamp
    /// from the 99 record and three top-level lists. Creditors, members, representatives and
    /// declarations hang beneath the claims rather than in lists of their own.
    /// </summary>
    public class ITR
    {
        #region Konstanten
        /// <summary>
        /// Entwertungsplatzhalter für Semikolon
        /// </summary>
        public const string EntwertungsplatzhalterSemikolon = "{,.}";
        /// <summary>
        /// Entwertungsplatzhalter für Zeilenumbruch
        /// </summary>
        public const string EntwertungsplatzhalterZeilenumbruch = "{cr-lf}";
        /// <summary>
        /// Entwertungsplatzhalter für Backslash (muss escaped werden, falls volle Zeile)
        /// </summary>
        public const string EntwertungsplatzhalterBackslash = "{bs}";
        /// <summary>
        /// ITR-Version 1.000a
        /// </summary>
        public const string Version1000A = "BLK-InsO-Austauschformat-(01.000a)-";
        /// <summary>
        /// ITR-Version 1.000b
        /// </summary>
        public const string Version1000B = "BLK-InsO-Austauschformat-(01.000b)-";
        /// <summary>
        /// ITR-Version 1.000c
        /// </summary>
        public const string Version1000C = "BLK-InsO-Austauschformat-(01.000c)-";
        #endregion

        #region Membervariablen
        /// <summary>
        /// Set from the first field of a line that equals one of the three version constants; a
        /// later matching line overwrites it.
        /// </summary>
        private string _header;
        private string _verfahrenNr;
        private string _dateikennung;
        /// <summary>
        /// Written only by the 99 record, so it stays DateTime.MinValue when the file has none.
        /// </summary>
        private DateTime _erstellungsdatum;
        private List<ITR20> _forderungsAnmeldungen;
        private List<ITR70> _debitoren;
        private List<ITR80> _abstimmungsgruppen;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Erzeugt ein neues ITR-Objekt
        /// </summary>
        public ITR()
        {
            // Only the claims list is created here; Debitoren and Abstimmungsgruppen stay null
            // until assigned through their setters.
            _forderungsAnmeldungen = new List<ITR20>();
        }
        /// <summary>
        /// Erzeugt ein neues ITR-Objekt aus einem Stream
        /// </summary>
        /// <param name="fStream">Der Stream der ITR-Datei</param>
        public ITR(Stream fStream)
        {
            // All three lists must exist before the loop, because the duplicate checks below query
            // them from the first record on.
            _forderungsAnmeldungen = new List<ITR20>();
            _debitoren = new List<ITR70>();
            _abstimmungsgruppen = new List<ITR80>();

            // Counts logical lines after continuation lines are joined, so the number in error
            // messages can be lower than the physical line in the file.
            int zaehlerZeilen = 0;
            string[] fields;
            List<string> lines = new List<string>();
            // Liest die komplette Datei ein und stellt erstmal Zeilen wieder her, falls doch Zeilenumbrueche in meinem Feld eingegeben worden sind
            using (StreamReader reader = new StreamReader(fStream, Encoding.Default))
            {
                string zeile = "";
                while (!reader.EndOfStream)
                {
                    // When the previous physical line ended in a continuation backslash, this
                    // appends the next physical line to the text already gathered.
                    zeile += reader.ReadLine();
                    // Escaped backslashes are masked first, so in "\\;" the pair becomes a
                    // placeholder and the semicolon stays a real separator. The replacements run
                    // again over the whole gathered text on each pass, which does no harm because
                    // the placeholders contain no backslash.
                    zeile = zeile.Replace(@"\\", EntwertungsplatzhalterBackslash);
                    zeile = zeile.Replace(@"\;", EntwertungsplatzhalterSemikolon);
                    // After masking, this is true only when the single remaining backslash is the
                    // last character, e.g. "abc\" gives IndexOf 3 and Length-1 3. An empty line
                    // gives -1 on both sides and also takes this branch, so with nothing gathered
                    // it is dropped.
                    if (zeile.IndexOf(@"\") == zeile.Length - 1) // Falls der letzte Charakter ein \ ist, wurde hier fuer einen Zeilenumbruch gesorgt
                    {
                        // The trailing backslash becomes the line-break placeholder and zeile is
                        // kept, so the next physical line is appended to it.
                        zeile = zeile.Replace(@"\", EntwertungsplatzhalterZeilenumbruch);
                    }
                    else
                    {
                        // A complete logical line is stored with its placeholders still in place,
                        // so the split on ';' below sees only real separators.
                        lines.Add(zeile);
                        zeile = "";
                    }
                }
                StringBuilder bodySb = new StringBuilder();
                // Jede Zeile durchgehen und die Felder in Tempelarrays packen, welche man von den verschiedenen Zeilenarten schon kennt
                foreach (string line in lines)
                {
                    bodySb.Append(line);
                    zaehlerZeilen++;
                    fields = line.Split(';');

                    // Entwertungsplatzhalter zurueck in die ITR wandeln
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // Placeholders become a literal semicolon, the text "<neue zeile>" and a
                        // backslash, so field values never contain a real line break.
                        fields[i] = fields[i].Replace(EntwertungsplatzhalterSemikolon, ";").Replace(EntwertungsplatzhalterZeilenumbruch, "<neue zeile>").Replace(EntwertungsplatzhalterBackslash, @"\");
                    }

                    // Any failure while handling a record is caught and rethrown with the line
                    // counter, including conversion errors and empty lookups. This ends parsing of
                    // the whole file.
                    try
                    {
                        #region Datensatz einlesen
                        // The first field is the record type. For the header line, the first field
                        // must equal one of the version strings exactly.
                        switch (fields[0])
                        {
                            case "11":

                                // The case number and sender id come from the third and fourth
                                // fields; the second field is not read.
                                VerfahrenNr = fields[2];
                                Dateikennung = fields[3];
                                break;
                            case Version1000A:
                                Header = fields[0];
                                break;
                            case Version1000B:
                                Header = fields[0];
                                break;
                            case Version1000C:
                                Header = fields[0];
                                break;
                            case "20":
                                // Claims are keyed by ForderungNr; a second claim with the same
                                // number aborts parsing.
                                ITR20 insertITR20 = new ITR20(fields, this);
                                // Speichern, falls die Forderungsanmeldung noch nicht enthalten ist
                                if (ForderungsAnmeldungen.Where(itr20 => itr20.ForderungNr == insertITR20.ForderungNr).Count() > 0)
                                {
                                    throw new Exception("Eine Forderungsanmeldung mit dieser internen Forderungsanmeldungsnummer existiert bereits.");
                                }
                                ForderungsAnmeldungen.Add(insertITR20);
                                break;
                            case "30":
                                // The third field is the creditor number that claims refer to, so
                                // a 30 record must follow the 20 records that name this creditor.
                                int glaeubigerNr = Convert.ToInt32(fields[2]);
                                IEnumerable<ITR20> forderungsAnmeldungenForGlaubiger = ForderungsAnmeldungen.Where(itr20 => itr20.GlaeubigerNr == glaeubigerNr);
                                if (forderungsAnmeldungenForGlaubiger.Count() == 0)
                                {
                                    throw new Exception("Der Gläubiger konnte keiner Forderungsanmeldung zugewiesen werden, da es keine Forderungsanmeldung mit der beim Gläubiger vorliegenden internen Nummer gibt.");
                                }
                                // Each matching claim gets its own new ITR30 built from the same
                                // fields. A creditor with three claims therefore yields three
                                // separate objects, and later records update them in parallel.
                                foreach (ITR20 itr20 in forderungsAnmeldungenForGlaubiger)
                                {
                                    // Glaeubiger hinzufuegen
                                    if (itr20.Glaeubiger != null && itr20.Glaeubiger.GlaeubigerNr > 0)
                                    {
                                        throw new Exception("Dieser Forderungsanmeldung wurde bereits ein Gläubiger zugewiesen.");
                                    }
                                    itr20.Glaeubiger = new ITR30(fields, this);
                                }
                                break;
                            case "40":
                                // Members of a creditor majority are matched by their third field
                                // against the creditor numbers already attached to claims.
                                int glaeubigerMehrheitNr = Convert.ToInt32(fields[2]);
                                if (ForderungsAnmeldungen.Where(itr20 => itr20.Glaeubiger != null && itr20.Glaeubiger.GlaeubigerNr == glaeubigerMehrheitNr).Count() == 0)
                                {
                                    throw new Exception("Das Gläubigermehrheits-Mitglied konnte keiner Gläubigermehrheit zugewiesen werden, da es keine Gläubigermehrheit mit der vorliegenden internen Nummer gibt.");
                                }
                                ITR40 insertITR40 = new ITR40(fields, this);
                                // The same ITR40 instance is added to every creditor object with
                                // that number, so the copies of one creditor share their member
                                // objects. Finding the member number on any copy throws.
                                foreach (ITR30 itr30 in ForderungsAnmeldungen.Where(itr20 => itr20.Glaeubiger != null && itr20.Glaeubiger.GlaeubigerNr == insertITR40.GlaeubigerNr).Select(itr20 => itr20.Glaeubiger))
                                {
                                    if (itr30.MitgliederGlaubigermehrheit.Where(itr40 => itr40.GlaeubigerMehrheitNr == insertITR40.GlaeubigerMehrheitNr).Count() > 0)
                                    {
                                        throw new Exception("Ein Gläubigermehrheits-Mitglied mit dieser internen Nummer existiert bereits.");
                                    }
                                    itr30.MitgliederGlaubigermehrheit.Add(insertITR40);
                                }
                                break;
                            case "50":
                                ITR50 insertITR50 = new ITR50(fields, this);
                                IEnumerable<ITR30> glaeubigerForVertreter = ForderungsAnmeldungen.Where(itr20 => itr20.Glaeubiger != null && itr20.Glaeubiger.GlaeubigerNr == insertITR50.GlaeubigerNr).Select(itr20 => itr20.Glaeubiger);
                                // First throws when no creditor has this number, and the catch
                                // below reports that with the line number. Only the first copy is
                                // checked for a duplicate representative, because all copies
                                // receive the same instances.
                                ITR30 itr30Vertreter = glaeubigerForVertreter.First();
                                if (itr30Vertreter.Vertreterliste.Where(itr50 => itr50.VertreterNr == insertITR50.VertreterNr).Count() > 0)
                                {
                                    throw new Exception("Ein Vertreter mit dieser internen Nummer existiert bereits.");
                                }
                                // Jede Forderung des Glaeubigers hat ein eigenes Glaeubiger-Objekt
                                foreach (ITR30 itr30 in glaeubigerForVertreter)
                                {
                                    // One shared ITR50 instance is added to every copy of the
                                    // creditor.
                                    itr30.Vertreterliste.Add(insertITR50);
                                }
                                break;
                            case "55":
                                ITR55 insertITR55 = new ITR55(fields, this);
                                // Every claim's creditor is dereferenced here, so 55 records rely
                                // on each claim already having its 30 record.
                                foreach (ITR20 itr20 in ForderungsAnmeldungen)
                                {
                                    // Within one claim, the representative goes to the first
                                    // member whose GlaeubigerMehrheitNr equals the record's
                                    // GlaeubigerNr and which does not yet hold this instance. The
                                    // break then moves on to the next claim.
                                    foreach (ITR40 itr40Vertreter in itr20.Glaeubiger.MitgliederGlaubigermehrheit.Where(itr40 => itr40.GlaeubigerMehrheitNr == insertITR55.GlaeubigerNr && !itr40.Vertreterliste.Contains(insertITR55)))
                                    {
                                        if (itr40Vertreter.Vertreterliste.Where(itr55 => itr55.VertreterNr == insertITR55.VertreterNr).Count() > 0)
                                        {
                                            throw new Exception("Ein Vertreter mit dieser internen Nummer existiert bereits.");
                                        }
                                        itr40Vertreter.Vertreterliste.Add(insertITR55);
                                        break;
                                    }
                                }
                                break;
                            case "60":
                                // Declarations are matched to claims by the third field, the claim
                                // number; each matching claim gets its own ITR60.
                                int forderungNr = Convert.ToInt32(fields[2]);
                                IEnumerable<ITR20> forderungsAnmeldungenForErklaerung = ForderungsAnmeldungen.Where(itr20 => itr20.ForderungNr == forderungNr);
                                if (forderungsAnmeldungenForErklaerung.Count() == 0)
                                {
                                    throw new Exception("Die Erklärung konnte keiner Forderungsanmeldung zugewiesen werden, da es keine Forderungsanmeldung mit der in der Erklärung vorliegenden internen Nummer gibt.");
                                }
                                foreach (ITR20 itr20 in forderungsAnmeldungenForErklaerung)
                                {
                                    // Erklaerung hinzufuegen
                                    if (itr20.Erklaerung != null && itr20.Erklaerung.ErklaerungNr > 0)
                                    {
                                        throw new Exception("Dieser Forderungsanmeldung wurde bereits eine Erklärung zugewiesen.");
                                    }
                                    itr20.Erklaerung = new ITR60(fields, this);
                                    // The disputed amount is the claim total minus the declaration
                                    // total, e.g. 1000.00 claimed and 600.00 in the declaration
                                    // leaves 400.00 in Bestritten.
                                    itr20.Erklaerung.Bestritten = itr20.BetragGesamt - itr20.Erklaerung.BetragGesamt;
                                }
                                break;
                            case "70":
                                ITR70 insertITR70 = new ITR70(fields, this);
                                // Debtors are keyed by DebitorNr; a repeated number aborts
                                // parsing.
                                if (Debitoren.Where(itr70 => itr70.DebitorNr == insertITR70.DebitorNr).Count() > 0)
                                {
                                    throw new Exception("Ein Debitor mit dieser internen Debitorennummer existiert bereits.");
                                }
                                Debitoren.Add(insertITR70);
                                break;
                            case "75":
                                ITR75 insertITR75 = new ITR75(fields, this);
                                // A debtor representative is attached only to the first debtor
                                // with the number, and the duplicate check covers that debtor's
                                // list alone.
                                IEnumerable<ITR70> debitorenForVertreter = Debitoren.Where(itr70 => itr70.DebitorNr == insertITR75.DebitorNr);
                                if (debitorenForVertreter.Count() > 0)
                                {
                                    if (debitorenForVertreter.First().Vertreterliste.Where(itr75 => itr75.VertreterNr == insertITR75.VertreterNr).Count() > 0)
                                    {
                                        throw new Exception("Ein Vertreter mit dieser internen Nummer existiert für diesen Debitor bereits.");
                                    }
                                    debitorenForVertreter.First().Vertreterliste.Add(insertITR75);
                                }
                                else
                                {
                                    throw new Exception("Der Vertreter konnte keinem Debitor zugewiesen werden, da es keinen Debitor mit der im Vertreter-Datensatz vorliegenden internen Nummer gibt.");
                                }
                                break;
                            case "80":
                                ITR80 insertITR80 = new ITR80(fields, this);
                                // Speichern, falls die Abstimmungsgruppe noch nicht enthalten ist
                                if (Abstimmungsgruppen.Where(itr80 => itr80.AbstimmungsgruppeNr == insertITR80.AbstimmungsgruppeNr).Count() > 0)
                                {
                                    throw new Exception("Eine Abstimmungsgruppe mit dieser internen Nummer existiert bereits.");
                                }
                                Abstimmungsgruppen.Add(insertITR80);
                                break;
                            case "99":
                                // Date and time come from the second and third fields joined by a
                                // space. Convert.ToDateTime parses them with the current culture's
                                // rules.
                                _erstellungsdatum = Convert.ToDateTime(fields[1] + " " + fields[2]);
                                break;
                            default:
                                // Any other type code, including an empty first field, stops
                                // parsing.
                                throw new Exception("Ungültiges Satzkennzeichen.");
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Only the message survives: the original exception type and stack trace
                        // are dropped, and the new text starts with the logical line number.
                        throw new Exception("Fehler in Zeile " + zaehlerZeilen.ToString() + ": " + ex.Message);
                    }
                }

                // AbstimmungsgruppeBezeichnung des ITR20-Datensatzes ergaenzen
                foreach (ITR20 i20 in ForderungsAnmeldungen.Where(i20 => i20.AbstimmungsgruppeNr > 0).ToList())
                {
                    try
                    {
                        // Claims with a group number above zero take the name of the first 80
                        // record with that number; those with zero or less keep theirs. When no 80
                        // record matches, First throws, and this is turned into a message naming
                        // the missing group number.
                        i20.AbstimmungsgruppeBezeichnung = Abstimmungsgruppen.Where(i80 => i80.AbstimmungsgruppeNr == i20.AbstimmungsgruppeNr).Select(i80 => i80.Bezeichnung).First();
                    }
                    catch (Exception)
                    {
                        throw new Exception("Für die Abstimmungsgruppen-Nummer " + i20.AbstimmungsgruppeNr + " existiert kein Abstimmungsgruppen-Datensatz.");
                    }
                }

                // Prufe Integritaet der Datei
                foreach (ITR20 itr20 in ForderungsAnmeldungen)
                {
                    // Every claim must end up with a creditor that has a positive number.
                    if (itr20.Glaeubiger.GlaeubigerNr <= 0)
                    {
                        throw new Exception("Der Forderungsanmeldung mit der lfd. Nr. " + itr20.LfdNr + " wurde kein Gläubiger zugewiesen.");
                    }
                    foreach (ITR50 itr50Glaeubiger in itr20.Glaeubiger.Vertreterliste)
                    {
                        bool vertreterIntegritaetOk = false;
                        // Representatives form a tree addressed by Level1 to Level4, with MaxLevel
                        // giving their depth. A top-level one needs only a positive Level1. One at
                        // depth n, from 2 to 5, needs another entry in the same list, not itself,
                        // whose first n-1 levels match. For example, MaxLevel 3 with Level1 2 and
                        // Level2 1 passes if another entry also has Level1 2 and Level2 1. Any
                        // other MaxLevel fails, and && binding tighter than || keeps the first
                        // alternative grouped.
                        if (itr50Glaeubiger.MaxLevel == 1 && itr50Glaeubiger.Level1 > 0)
                        {
                            vertreterIntegritaetOk = true;
                        }
                        else if(itr20.Glaeubiger.Vertreterliste.Where(i50c => 
                                    (itr50Glaeubiger.MaxLevel == 2 && itr50Glaeubiger.Level1 == i50c.Level1
                                        || (itr50Glaeubiger.MaxLevel == 3 && itr50Glaeubiger.Level1 == i50c.Level1 && itr50Glaeubiger.Level2 == i50c.Level2)
                                        || (itr50Glaeubiger.MaxLevel == 4 && itr50Glaeubiger.Level1 == i50c.Level1 && itr50Glaeubiger.Level2 == i50c.Level2 && itr50Glaeubiger.Level3 == i50c.Level3)
                                        || (itr50Glaeubiger.MaxLevel == 5 && itr50Glaeubiger.Level1 == i50c.Level1 && itr50Glaeubiger.Level2 == i50c.Level2 && itr50Glaeubiger.Level3 == i50c.Level3 && itr50Glaeubiger.Level4 == i50c.Level4))
                                    && !ReferenceEquals(itr50Glaeubiger, i50c)).ToList().Count > 0)
                        {
                            vertreterIntegritaetOk = true;
                        }

                        if (!vertreterIntegritaetOk)
                        {
                            // The message names the representative, the claim's running number and
                            // the representative number to help locate the bad level data.
                            throw new Exception("Der Vertreter \"" + itr50Glaeubiger.Nachname + "\" in der lfd. Nr. " + itr20.LfdNr + " mit der internen Vertreternummer " + itr50Glaeubiger.VertreterNr + " kann nicht in die Vertreterstruktur eingegliedert werden. Sind die Vertreter-Level richtig gesetzt?");
                        }
                    }
                    foreach (ITR40 itr40GlaeubigerMehrheit in itr20.Glaeubiger.MitgliederGlaubigermehrheit)
                    {
                        foreach (ITR55 itr55GlaeubigerMehrheit in itr40GlaeubigerMehrheit.Vertreterliste)
                        {
                            bool vertreterIntegritaetOk = false;
                            // Representatives of creditor-majority members go through the same
                            // level test, compared only within that member's own list.
                            if (itr55GlaeubigerMehrheit.MaxLevel == 1 && itr55GlaeubigerMehrheit.Level1 > 0)
                            {
                                vertreterIntegritaetOk = true;
                            }
                            else if (itr40GlaeubigerMehrheit.Vertreterliste.Where(i55c =>
                                        (itr55GlaeubigerMehrheit.MaxLevel == 2 && itr55GlaeubigerMehrheit.Level1 == i55c.Level1
                                            || (itr55GlaeubigerMehrheit.MaxLevel == 3 && itr55GlaeubigerMehrheit.Level1 == i55c.Level1 && itr55GlaeubigerMehrheit.Level2 == i55c.Level2)
                                            || (itr55GlaeubigerMehrheit.MaxLevel == 4 && itr55GlaeubigerMehrheit.Level1 == i55c.Level1 && itr55GlaeubigerMehrheit.Level2 == i55c.Level2 && itr55GlaeubigerMehrheit.Level3 == i55c.Level3)
                                            || (itr55GlaeubigerMehrheit.MaxLevel == 5 && itr55GlaeubigerMehrheit.Level1 == i55c.Level1 && itr55GlaeubigerMehrheit.Level2 == i55c.Level2 && itr55GlaeubigerMehrheit.Level3 == i55c.Level3 && itr55GlaeubigerMehrheit.Level4 == i55c.Level4))
                                        && !ReferenceEquals(itr55GlaeubigerMehrheit, i55c)).ToList().Count > 0)
                            {
                                vertreterIntegritaetOk = true;
                            }
                            
                            if (!vertreterIntegritaetOk)
                            {
                                throw new Exception("Der Vertreter des Gläubigermehrheit-Mitglieds \"" + itr40GlaeubigerMehrheit.Nachname + "\" in der lfd. Nr. " + itr20.LfdNr + " mit der internen Vertreternummer " + itr55GlaeubigerMehrheit.VertreterNr + " kann nicht in die Vertreterstruktur eingegliedert werden. Sind die Vertreter-Level richtig gesetzt?");
                            }
                        }
                    }
                    // This loop sits inside the per-claim loop, so every debtor is checked once
                    // per claim, and not at all when the file holds no claims.
                    foreach (ITR70 itr70Debitor in Debitoren)
                    {
                        foreach (ITR75 itr75Debitor in itr70Debitor.Vertreterliste)
                        {
                            bool vertreterIntegritaetOk = false;
                            // Debtor representatives use the same level rule, compared within each
                            // debtor's own list.
                            if (itr75Debitor.MaxLevel == 1 && itr75Debitor.Level1 > 0)
                            {
                                vertreterIntegritaetOk = true;
                            }
                            else if (itr70Debitor.Vertreterliste.Where(i75c =>
                                        (itr75Debitor.MaxLevel == 2 && itr75Debitor.Level1 == i75c.Level1
                                            || (itr75Debitor.MaxLevel == 3 && itr75Debitor.Level1 == i75c.Level1 && itr75Debitor.Level2 == i75c.Level2)
                                            || (itr75Debitor.MaxLevel == 4 && itr75Debitor.Level1 == i75c.Level1 && itr75Debitor.Level2 == i75c.Level2 && itr75Debitor.Level3 == i75c.Level3)
                                            || (itr75Debitor.MaxLevel == 5 && itr75Debitor.Level1 == i75c.Level1 && itr75Debitor.Level2 == i75c.Level2 && itr75Debitor.Level3 == i75c.Level3 && itr75Debitor.Level4 == i75c.Level4))
                                        && !ReferenceEquals(itr75Debitor, i75c)).ToList().Count > 0)
                            {
                                vertreterIntegritaetOk = true;
                            }

                            if (!vertreterIntegritaetOk)
                            {
                                throw new Exception("Der Vertreter des Debitors \"" + itr70Debitor.Nachname + "\" mit der internen Vertreternummer " + itr75Debitor.VertreterNr + " kann nicht in die Vertreterstruktur eingegliedert werden. Sind die Vertreter-Level richtig gesetzt?");
                            }
                        }
                    }
                }
                #region Pruefsumme
                // Pruefsumme (CRC32) checken (fuzzy)
                fStream.Position = 0;
                // The stream is read again from its start, which needs a seekable stream. Every
                // line is ended with CRLF again, so the checksum is the same whether the file used
                // CRLF or LF alone.
                StringBuilder allButLastLSb = new StringBuilder();
                // Disposing this reader also closes fStream, so nothing can read the stream after
                // this block.
                using (StreamReader pruefsummenReader = new StreamReader(fStream, Encoding.Default))
                {
                    while (!pruefsummenReader.EndOfStream)
                    {
                        allButLastLSb.Append(pruefsummenReader.ReadLine() + "\r\n");
                    }
                }
                string allButLastLine = allButLastLSb.ToString();
                int lastOccuranceOfSeparator = allButLastLine.LastIndexOf(';');
                // Everything up to and including the last semicolon is hashed, so the checksum
                // field itself is left out.
                string sigString = allButLastLine.Remove(lastOccuranceOfSeparator + 1);
                // The stored checksum is the text after the last semicolon without the final CRLF.
                // For example, with the last ';' at index 40 and a length of 49
                // ("...;123456\r\n"), Substring(41, 49-40-3=6) yields "123456".
                string originalSignatureString = allButLastLine.Substring(lastOccuranceOfSeparator + 1, allButLastLine.Length - lastOccuranceOfSeparator - 3); // 3=2 zeilenumbruechen + 1 Index
                // The hash covers the code page 1252 bytes of the prefix, line breaks included,
                // and is compared as its unsigned decimal text.
                uint calculatedSignature = CRC32.CalculateCRC32(Encoding.GetEncoding(1252).GetBytes(sigString));
                if (calculatedSignature.ToString() != originalSignatureString)
                {
                    // A mismatch only shows a message box; the constructor still completes and the
                    // parsed data is kept.
                    MessageBox.Show("Die Prüfsumme im Endekennsatz ist ungültig. Möglicherweise wurden unerlaubte Änderungen an der Datei vorgenommen.");
                }
                #endregion
            }
        }
        #endregion

        #region Properties
        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }
        [Nicename("Gerichtliches Aktenzeichen")]
        [Description("Gerichtliches Aktenzeichen")]
        [DataType("string")]
        [Length(100)]
        public string VerfahrenNr
        {
            get
            {
                return _verfahrenNr;
            }
            set
            {
                _verfahrenNr = value;
            }
        }
        [Nicename("Absenderkennung")]
        [Description("Absenderkennung")]
        [DataType("string")]
        [Length(10)]
        public string Dateikennung
        {
            get
            {
                return _dateikennung;
            }
            set
            {
                _dateikennung = value;
            }
        }
        public DateTime Erstellungsdatum
        {
            get
            {
                return _erstellungsdatum;
            }
            set
            {
                _erstellungsdatum = value;
            }
        }
        /// <summary>
        /// The list is returned by reference, so callers can add or remove claims without going
        /// through the setter.
        /// </summary>
        public List<ITR20> ForderungsAnmeldungen
        {
            get
            {
                return _forderungsAnmeldungen;
            }
            set
            {
                _forderungsAnmeldungen = value;
            }
        }
        public List<ITR70> Debitoren
        {
            get
            {
                return _debitoren;
            }
            set
            {
                _debitoren = value;
            }
        }
        public List<ITR80> Abstimmungsgruppen
        {
            get
            {
                return _abstimmungsgruppen;
            }
            set
            {
                _abstimmungsgruppen = value;
            }
        }
        #endregion
    }

    #region Zeilenobjekt
    /// <summary>
    /// Abstract base for record objects, holding a back-reference to the owning ITR. The protected
    /// constructor leaves Itr unset, so it has to be assigned through the property.
    /// </summary>
    public abstract class ITRBase
    {
        public ITR Itr { get; set; }

        protected ITRBase()
        {
        }
    }
    #endregion
}
