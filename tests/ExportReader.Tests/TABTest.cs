/*
 * Checks that TAB reads the sample export, including the checksum from the end record and claims
 * with creditors, members, representatives and declarations, and that altered copies fail with
 * exact messages. Altered copies come from Testdaten.Geaendert, whose regex pairs rewrite the text
 * before TAB parses it from memory.
 */
using System;
using System.IO;
using ExportReader;
using Xunit;

namespace ExportReader.Tests
{
    public class TABTest
    {
        [Fact]
        public void LiestGueltigeTABDatei()
        {
            TAB tab;
            using (FileStream stream = Testdaten.Oeffnen("Verfahren.tab"))
            {
                tab = new TAB(stream);
            }

            Assert.Equal("7 IN 12/16", tab.VerfahrenNr);
            Assert.Equal("TAB01", tab.Dateikennung);
            Assert.Equal(new DateTime(2021, 9, 13, 10, 15, 0), tab.Erstellungsdatum);
            // The checksum is exposed as text taken from the end record.
            Assert.Equal("511", tab.CheckSum);

            Assert.Equal(2, tab.ForderungsAnmeldungen.Count);
            TAB20 forderung1 = tab.ForderungsAnmeldungen[0];
            TAB20 forderung2 = tab.ForderungsAnmeldungen[1];
            Assert.Equal(1625.50M, forderung1.BetragGesamt);
            Assert.Equal(300.00M, forderung2.BetragGesamt);
            Assert.Equal("Bäcker KG", forderung1.Glaeubiger.Nachname);
            Assert.Equal("Schmidt", forderung2.Glaeubiger.Nachname);

            Assert.Equal("Bäcker, Bernd", Assert.Single(forderung1.Glaeubiger.MitgliederGlaubigermehrheit).ListViewText);
            Assert.Empty(forderung2.Glaeubiger.MitgliederGlaubigermehrheit);
            Assert.Equal("Recht", Assert.Single(forderung1.Glaeubiger.Vertreterliste).Nachname);

            Assert.Equal(1000.00M, forderung1.Erklaerung.BetragGesamt);
            Assert.Equal(625.50M, forderung1.Erklaerung.Bestritten);
            // Reading ErklaerungNr requires a declaration object even for the second claim; its
            // number is 0 here.
            Assert.Equal(0, forderung2.Erklaerung.ErklaerungNr);
        }

        [Fact]
        public void VertreterGehoertZuJederForderungDesGlaeubigers()
        {
            // Changes the second claim's line from 20;2;2; to 20;2;1;, deletes the line starting
            // 30;2; and changes the end-record checksum along with the edit, because a checksum
            // that does not match fails with the message tested below. The single representative
            // of the remaining creditor must then appear under this claim too.
            using (MemoryStream stream = Testdaten.Geaendert("Verfahren.tab", new[] { "^20;2;2;", "20;2;1;", "^30;2;.*\r\n", "", "^99;511;", "99;431;" }))
            {
                TAB tab = new TAB(stream);
                Assert.Equal("Recht", Assert.Single(tab.ForderungsAnmeldungen[1].Glaeubiger.Vertreterliste).Nachname);
            }
        }

        /// <summary>
        /// Ändert die gültige Datei mit Paaren aus Muster und Ersatz und prüft die Fehlermeldung
        /// </summary>
        [Theory]
        [InlineData("Die Prüfsumme im Endekennsatz ist ungültig.", "^99;511;", "99;512;")]
        [InlineData("Fehler in Zeile 8: Ein Datensatz vom Typ Erlärung muss genau 13 Felder haben.", "^60;", "60;;")]
        [InlineData("Fehler in Zeile 6: Ungültiges Satzkennzeichen.", "^40;", "41;")]
        [InlineData("Der Vertreter \"Recht\" in der lfd. Nr. 1 mit der internen Vertreternummer 1 kann nicht in die Vertreterstruktur eingegliedert werden. Sind die Vertreter-Level richtig gesetzt?", "^50;1;1;1;0;", "50;1;1;0;1;")]
        public void MeldetFehlerInDerDatei(string meldung, params string[] ersetzungen)
        {
            using (MemoryStream stream = Testdaten.Geaendert("Verfahren.tab", ersetzungen))
            {
                // A wrong end-record checksum is reported without a line number, unlike the
                // field-count and record-type errors.
                Exception ex = Assert.ThrowsAny<Exception>(() => new TAB(stream));
                Assert.Equal(meldung, ex.Message);
            }
        }
    }
}
