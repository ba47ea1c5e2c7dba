/*
 * Holds one record of a text export as typed values, built from a 13-element string array or left
 * empty through the parameterless constructor. The array constructor checks the field count and
 * converts each field by its position through Attributes.ValidateAndConvertFieldValue, passing the
 * index and the instance itself. Each property's FieldNumber attribute matches the index used for
 * its field, and its DataType attribute matches the cast applied to the converted value.
 * Bestritten has no field number and is filled only through its setter, while BetragGesamt is
 * derived on each read from four of the amounts.
 */
using System;

namespace ExportReader
{
    public class TAB60
    {
        #region Konstruktoren

        /// <summary>
        /// parameterloser Konstruktor
        /// </summary>
        public TAB60()
        {
        }

        /// <summary>
        /// Konstruktor mit Wertübergabe
        /// </summary>
        /// <param name="fields"></param>
        public TAB60(string[] fields)
        {
            // One field per FieldNumber from 0 to 12; Bestritten is not counted because it has no
            // position in the record.
            int nrOfFields = 13;

            // Arrays of 12 or 14 elements fail here, while a null array throws a
            // NullReferenceException on Length before this check is reached.
            if (fields.Length != nrOfFields)
                throw new Exception("Ein Datensatz vom Typ Erlärung muss genau " + nrOfFields.ToString() + " Felder haben.");

            // Each cast unboxes the helper's object result, so the cast type must exactly match
            // the DataType attribute of the property with that index; a mismatch throws
            // InvalidCastException at runtime.
            _satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
            _erklaerungNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
            _forderungNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
            // A null result would throw here and at the other value-type casts, whereas the string
            // casts for fields 4 to 6 and 8 accept null.
            _datumErklaerung = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
            _erklaerender = (string)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
            _zusatzErklaerender = (string)Attributes.ValidateAndConvertFieldValue(fields, 5, this);
            _rang = (string)Attributes.ValidateAndConvertFieldValue(fields, 6, this);
            _vorlBestritten = (bool)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
            _waehrung = (string)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
            // Fields 9 to 12 are the four amounts that BetragGesamt adds together.
            _festg = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
            _festgAusfall = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
            _festgAufsch = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
            _festgAufl = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
        }

        #endregion

        #region Member

        /// <summary>
        /// Neither constructor assigns this field, so it stays 0 until the Bestritten setter is
        /// called.
        /// </summary>
        private decimal _bestritten;
        private int _satzkennzeichen;
        private int _erklaerungNr;
        private int _forderungNr;
        private DateTime _datumErklaerung;
        private string _erklaerender;
        private string _zusatzErklaerender;
        private string _rang;
        private bool _vorlBestritten;
        private string _waehrung;
        private decimal _festg;
        private decimal _festgAusfall;
        private decimal _festgAufsch;
        private decimal _festgAufl;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Erklärungssumme
        /// </summary>
        public decimal BetragGesamt
        {
            get
            {
                // Reads through the properties, so values changed by setters after construction
                // are included; for example Festg 100, FestgAufl 0, FestgAufsch 20 and
                // FestgAusfall 30 give 150, and a sum beyond the decimal range throws
                // OverflowException.
                return Festg + FestgAufl + FestgAufsch + FestgAusfall;
            }
        }

        /// <summary>
        /// Bestritten
        /// </summary>
        [Nicename("Bestritten")]
        [Description("Berechneter Wert (nicht in der Datei vorhanden) aus der Differenz zwischen den Beträgen der Forderung und dazugehöriger Erklärung.")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        public decimal Bestritten
        {
            // Plain accessor with no recalculation; any value computed from the related claim's
            // amounts must be assigned from outside this class.
            get { return _bestritten; }
            set { _bestritten = value; }
        }

        /// <summary>
        /// Satzkennzeichen
        /// </summary>
        [Nicename("Satzkennzeichen")]
        [Description("Satzkennzeichen")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(0)]
        public int Satzkennzeichen
        {
            // Fields 0 to 2 are the only ones marked ShowInFrontend(false); every other property,
            // including Bestritten, is marked true.
            get { return _satzkennzeichen; }
            set { _satzkennzeichen = value; }
        }

        /// <summary>
        /// Nummer der Erklärung
        /// </summary>
        [Nicename("Nummer der Erklärung")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public int ErklaerungNr
        {
            get { return _erklaerungNr; }
            set { _erklaerungNr = value; }
        }

        /// <summary>
        /// Nummer der Forderungsanmeldung
        /// </summary>
        [Nicename("Nummer der Forderungsanmeldung")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(2)]
        public int ForderungNr
        {
            // Identifies the claim this record belongs to, and per the Bestritten description that
            // claim's amount is compared with this record's amounts.
            get { return _forderungNr; }
            set { _forderungNr = value; }
        }

        /// <summary>
        /// Datum der Erklärung
        /// </summary>
        [Nicename("Datum der Erklärung")]
        [Description("")]
        [DataType("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
        public DateTime DatumErklaerung
        {
            get { return _datumErklaerung; }
            // The parameterless constructor leaves this at DateTime.MinValue until set.
            set { _datumErklaerung = value; }
        }

        /// <summary>
        /// Der Erklärende
        /// </summary>
        [Nicename("Erklärender")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(4)]
        public string Erklaerender
        {
            get { return _erklaerender; }
            set { _erklaerender = value; }
        }

        /// <summary>
        /// Zusatz zum Erklärenden
        /// </summary>
        [Nicename("Zusatz zum Erklärenden")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(5)]
        public string ZusatzErklaerender
        {
            get { return _zusatzErklaerender; }
            set { _zusatzErklaerender = value; }
        }

        /// <summary>
        /// Neuer Rang
        /// </summary>
        [Nicename("Neuer Rang")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
        public string Rang
        {
            get { return _rang; }
            set { _rang = value; }
        }

        /// <summary>
        /// Vorläufig bestrittene Forderung
        /// </summary>
        [Nicename("Vorläufig bestritten")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(7)]
        public bool VorlBestritten
        {
            // Field 7 is the only bool in the record, so its text must convert to a bool for the
            // unboxing cast in the constructor to succeed.
            get { return _vorlBestritten; }
            set { _vorlBestritten = value; }
        }

        /// <summary>
        /// Währung
        /// </summary>
        [Nicename("Währung")]
        [Description("")]
        [DataType("string")]
        [Length(2)]
        [ShowInFrontend(true)]
        [FieldNumber(8)]
        public string Waehrung
        {
            // Unlike the three 50-character text fields, this one carries Length(2).
            get { return _waehrung; }
            set { _waehrung = value; }
        }

        /// <summary>
        /// Festgestellter Betrag
        /// </summary>
        [Nicename("Festgestellter Betrag")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(9)]
        public decimal Festg
        {
            get { return _festg; }
            // Changing any of the four amount setters immediately changes the next BetragGesamt
            // result, since the total is not stored.
            set { _festg = value; }
        }

        /// <summary>
        /// Festg. Betrag f. Ausfall
        /// </summary>
        [Nicename("Festgestellter Betrag für den Ausfall")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(10)]
        public decimal FestgAusfall
        {
            get { return _festgAusfall; }
            set { _festgAusfall = value; }
        }

        /// <summary>
        /// Festg. Betrag aufschiebend bedingt
        /// </summary>
        [Nicename("Festgestellter Betrag als aufschiebend bedingt")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(11)]
        public decimal FestgAufsch
        {
            get { return _festgAufsch; }
            set { _festgAufsch = value; }
        }

        /// <summary>
        /// Festg. Betrag auflösend bedingt
        /// </summary>
        [Nicename("Festgestellter Betrag als auflösend bedingt")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(12)]
        public decimal FestgAufl
        {
            // Field 12 is the last index, matching the required count of 13 fields.
            get { return _festgAufl; }
            set { _festgAufl = value; }
        }

        #endregion
    }
}
