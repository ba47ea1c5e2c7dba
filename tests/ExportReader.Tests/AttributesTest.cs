/*
 * Checks record parsing and attribute metadata with xUnit. A 20-field claim line is rebuilt for
 * each test and edited one column at a time. Invalid values must make the TAB20 constructor throw
 * with a message naming the 1-based column and its display name, while valid and empty values must
 * convert to typed values or defaults. ITR30 must read column 35 only under header version 1000C,
 * and Attributes.GetAttributes must report metadata for both annotated and unannotated properties.
 */
using System;
using System.Linq;
using ExportReader;
using Xunit;

namespace ExportReader.Tests
{
    public class AttributesTest
    {
        /// <summary>
        /// 20 fields. Columns 9 to 12 and 16 to 18 are empty, so they exercise the empty-field
        /// path.
        /// </summary>
        private static string[] Forderung()
        {
            return "20;1;1;02.02.2016;38;1;EU;1000.50;Miete;;;;;1;0;0;;;;0".Split(';');
        }

        [Theory]
        [InlineData(4, "1234567890123456789012345678901", "Der Text in der Spalte 5 (\"Angemeldeter Rang\") ist zu lang. Es sind maximal 30 Zeichen erlaubt.")]
        [InlineData(3, "30.02.2016", "Der Wert in der Spalte 4 (\"Datum der Anmeldung\") ist ungültig für eine Datumsangabe.")]
        [InlineData(5, "1a", "Der Wert in der Spalte 6 (\"Lfd. Nummer\") ist ungültig für eine Ganzzahl.")]
        [InlineData(7, "1000,50", "Der Wert in der Spalte 8 (\"Betrag der Hauptforderung\") ist ungültig für eine Dezimalzahl.")]
        [InlineData(13, "2", "Der Wert in der Spalte 14 (\"Tituliert\") ist ungültig für den Datentyp Boolean.")]
        public void LehntUngueltigeFelderAb(int feld, string wert, string meldung)
        {
            string[] fields = Forderung();
            // Replaces one column. The expected message uses feld + 1, e.g. index 4 is reported as
            // Spalte 5.
            fields[feld] = wert;

            Exception ex = Assert.ThrowsAny<Exception>(() => new TAB20(fields));
            Assert.Equal(meldung, ex.Message);
        }

        [Fact]
        public void WandeltFelderUm()
        {
            TAB20 forderung = new TAB20(Forderung());
            Assert.Equal(new DateTime(2016, 2, 2), forderung.AnmeldungDatum);
            Assert.Equal(1000.50M, forderung.HauptforderungBetrag);
            Assert.True(forderung.Tituliert);

            // Leere Felder
            Assert.Equal(0.00M, forderung.ZinsenBetrag);
            // "20" plus 19 empty strings gives 20 entries, the same count as Forderung().
            TAB20 leer = new TAB20(new[] { "20" }.Concat(Enumerable.Repeat("", 19)).ToArray());
            Assert.Equal(0, leer.ForderungNr);
            Assert.Equal(DateTime.MinValue, leer.AnmeldungDatum);
            Assert.False(leer.Tituliert);
        }

        [Fact]
        public void LiestFeldNurInSeinerVersion()
        {
            // 36 entries, indices 0 to 35. Under 1000C index 35 fills SafeId; under 1000B only 35
            // entries are passed and SafeId stays null.
            string[] fields = new[] { "30" }.Concat(Enumerable.Repeat("", 35)).ToArray();
            fields[35] = "safe-4711";

            Assert.Equal("safe-4711", new ITR30(fields, new ITR { Header = ITR.Version1000C }).SafeId);
            Assert.Null(new ITR30(fields.Take(35).ToArray(), new ITR { Header = ITR.Version1000B }).SafeId);
        }

        [Fact]
        public void BeschreibtFelderFuerEinFrontend()
        {
            Attributes safeId = Attributes.GetAttributes(typeof(ITR30).GetProperty("SafeId"));
            Assert.Equal("SAFE-ID oder De-Mail-Adresse", safeId.Nicename);
            Assert.Equal("Rechtsverbindlicher elektronischer Kommunikationsweg", safeId.Description);
            Assert.Equal("string", safeId.DataType);
            Assert.Equal(100, safeId.Length);
            Assert.True(safeId.ShowInFrontend);
            Assert.Equal(35, safeId.FieldNumber);
            Assert.True(safeId.IsInVersion(ITR.Version1000C));
            Assert.False(safeId.IsInVersion(ITR.Version1000B));

            Attributes glaeubigerNr = Attributes.GetAttributes(typeof(ITR30).GetProperty("GlaeubigerNr"));
            Assert.Equal("Nr. des Gläubigers", glaeubigerNr.Nicename);
            Assert.Equal("int", glaeubigerNr.DataType);
            Assert.Null(glaeubigerNr.Length);
            Assert.False(glaeubigerNr.ShowInFrontend);
            Assert.Equal(2, glaeubigerNr.FieldNumber);
            Assert.True(glaeubigerNr.IsInVersion(ITR.Version1000A));

            // With no attributes, Nicename falls back to the property name, DataType is null and
            // FieldNumber is -1.
            Attributes vertreterliste = Attributes.GetAttributes(typeof(ITR30).GetProperty("Vertreterliste"));
            Assert.Equal("Vertreterliste", vertreterliste.Nicename);
            Assert.Null(vertreterliste.DataType);
            Assert.Equal(-1, vertreterliste.FieldNumber);
        }
    }
}
