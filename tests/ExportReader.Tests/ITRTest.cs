/*
 * Checks that ITR reads the sample export into header fields, claims, a shared creditor with
 * members and nested representatives, declaration, debtor and voting groups, and that it rejects
 * altered copies with exact messages. Altered copies come from Testdaten.Geaendert, which rewrites
 * the text with regex pairs and hands ITR an in-memory stream. The valid-file test checks
 * properties only after the file stream is disposed, so ITR must do all its reading in its
 * constructor.
 */
using System;
using System.IO;
using System.Linq;
using ExportReader;
using Xunit;

namespace ExportReader.Tests
{
    public class ITRTest
    {
        [Fact]
        public void LiestGueltigeITRDatei()
        {
            ITR itr;
            using (FileStream stream = Testdaten.Oeffnen("Verfahren.itr"))
            {
                itr = new ITR(stream);
            }

            Assert.Equal("12 IN 345/21", itr.VerfahrenNr);
            Assert.Equal("VERW01", itr.Dateikennung);
            Assert.Equal(new DateTime(2021, 9, 13, 14, 30, 0), itr.Erstellungsdatum);

            Assert.Equal(2, itr.ForderungsAnmeldungen.Count);
            ITR20 forderung1 = itr.ForderungsAnmeldungen[0];
            ITR20 forderung2 = itr.ForderungsAnmeldungen[1];
            Assert.Equal(1025.75M, forderung1.BetragGesamt);
            Assert.Equal(200.00M, forderung2.BetragGesamt);
            Assert.Equal("Darlehen; Restschuld", forderung1.HauptforderungGrund);
            // The expected remark keeps the marker text between both lines as written, so the
            // reader must return it unchanged rather than as a real line break.
            Assert.Equal("Zeile eins<neue zeile>Zeile zwei", forderung1.Bemerkungen);
            Assert.Equal("Bl. 12", forderung1.Blattnummer);
            Assert.Equal("Gruppe A", forderung1.AbstimmungsgruppeBezeichnung);
            Assert.Equal("Gruppe B", forderung2.AbstimmungsgruppeBezeichnung);

            // Beide Forderungen gehören zum selben Gläubiger mit zwei Mitgliedern
            Assert.Equal("Müller & Söhne GbR", forderung1.Glaeubiger.Nachname);
            Assert.Equal("Müller & Söhne GbR", forderung2.Glaeubiger.Nachname);
            Assert.Equal("safe-4711", forderung1.Glaeubiger.SafeId);
            // Members are checked in file order through ListViewText; the next line requires the
            // second claim to expose an equal member list, since both claims carry the same
            // creditor.
            Assert.Equal(new[] { "Müller, Hans", "Söhne, Erika" }, forderung1.Glaeubiger.MitgliederGlaubigermehrheit.Select(itr40 => itr40.ListViewText));
            Assert.Equal(forderung1.Glaeubiger.MitgliederGlaubigermehrheit, forderung2.Glaeubiger.MitgliederGlaubigermehrheit);

            // Der Vertreter (55) gehört zum zweiten Mitglied, einmal
            Assert.Empty(forderung1.Glaeubiger.MitgliederGlaubigermehrheit[0].Vertreterliste);
            // Assert.Single fails on zero or several entries, so the type 55 record must be
            // attached to the second member exactly once and not to the first.
            Assert.Equal("Betreuer", Assert.Single(forderung1.Glaeubiger.MitgliederGlaubigermehrheit[1].Vertreterliste).Nachname);

            // Vertreter des Gläubigers auf den Ebenen 1 und 1/1
            Assert.Equal(new[] { "Anwalt", "Kanzlei" }, forderung1.Glaeubiger.Vertreterliste.Select(itr50 => itr50.Nachname));
            // The nested representative reports MaxLevel 2, one more than the representative it
            // sits under.
            Assert.Equal(new[] { 1, 2 }, forderung1.Glaeubiger.Vertreterliste.Select(itr50 => itr50.MaxLevel));
            Assert.Equal("Unterbevollmächtigter", forderung1.Glaeubiger.Vertreterliste[1].VertreterArt);
            Assert.Equal(forderung1.Glaeubiger.Vertreterliste, forderung2.Glaeubiger.Vertreterliste);

            // In this data the declared 800.00 plus the disputed 225.75 add up to the claim total
            // of 1025.75 checked above.
            Assert.Equal(800.00M, forderung1.Erklaerung.BetragGesamt);
            Assert.Equal(225.75M, forderung1.Erklaerung.Bestritten);

            ITR70 debitor = Assert.Single(itr.Debitoren);
            Assert.Equal("Schuldner GmbH", debitor.Nachname);
            Assert.Equal("Muster", Assert.Single(debitor.Vertreterliste).Nachname);
            // Groups come back in file order; the theory shows that a group number without its own
            // group record is rejected.
            Assert.Equal(new[] { "Gruppe A", "Gruppe B" }, itr.Abstimmungsgruppen.Select(itr80 => itr80.Bezeichnung));
        }

        /// <summary>
        /// Ändert die gültige Datei mit Paaren aus Muster und Ersatz und prüft die Fehlermeldung
        /// </summary>
        [Theory]
        [InlineData("Fehler in Zeile 5: Ein Datensatz vom Typ Gläubiger muss genau 35 Felder haben.", "01.000c", "01.000b")]
        [InlineData("Fehler in Zeile 5: Ein Datensatz vom Typ Gläubiger muss genau 36 Felder haben.", ";safe-4711", "")]
        [InlineData("Fehler in Zeile 4: Eine Forderungsanmeldung mit dieser internen Forderungsanmeldungsnummer existiert bereits.", "^20;2;", "20;1;")]
        [InlineData("Fehler in Zeile 5: Der Gläubiger konnte keiner Forderungsanmeldung zugewiesen werden, da es keine Forderungsanmeldung mit der beim Gläubiger vorliegenden internen Nummer gibt.", "^30;1;1;", "30;1;9;")]
        [InlineData("Der Forderungsanmeldung mit der lfd. Nr. 2 wurde kein Gläubiger zugewiesen.", "^20;2;1;", "20;2;9;", "^55;.*\r\n", "")]
        [InlineData("Fehler in Zeile 11: Ungültiges Satzkennzeichen.", "^60;", "61;")]
        [InlineData("Der Vertreter \"Kanzlei\" in der lfd. Nr. 1 mit der internen Vertreternummer 2 kann nicht in die Vertreterstruktur eingegliedert werden. Sind die Vertreter-Level richtig gesetzt?", "^50;2;1;1;1;", "50;2;1;2;1;")]
        [InlineData("Der Vertreter des Gläubigermehrheit-Mitglieds \"Söhne\" in der lfd. Nr. 1 mit der internen Vertreternummer 1 kann nicht in die Vertreterstruktur eingegliedert werden. Sind die Vertreter-Level richtig gesetzt?", "^55;1;2;1;0;", "55;1;2;1;1;")]
        [InlineData("Für die Abstimmungsgruppen-Nummer 2 existiert kein Abstimmungsgruppen-Datensatz.", "^80;2;.*\r\n", "")]
        public void MeldetFehlerInDerDatei(string meldung, params string[] ersetzungen)
        {
            using (MemoryStream stream = Testdaten.Geaendert("Verfahren.itr", ersetzungen))
            {
                // ThrowsAny accepts any exception type, so only the message text is pinned,
                // including the line number it names.
                Exception ex = Assert.ThrowsAny<Exception>(() => new ITR(stream));
                Assert.Equal(meldung, ex.Message);
            }
        }
    }
}
