using System;
using System.Linq;

namespace ExportReader
{
    /// <summary>
    /// Klasse stellt einen Datensatz vom Typ Erklärung dar.
    /// </summary>
    public class ITR60 : ITRBase
    {
        // ist nicht Teil des ITR! Wird berechnet.
        private decimal _bestritten;

        /// <summary>
        /// These fields follow the file's field order, index 0 through 8, the same as the
        /// FieldNumber attributes below.
        /// </summary>
        private int _satzkennzeichen;
        private int _erklaerungNr;
        private int _forderungNr;
        private string _rang;
        private bool _vorlBestritten;
        private decimal _festg;
        private decimal _festgAusfall;
        private decimal _festgAufsch;
        private decimal _festgAufl;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ITR60()
        {

        }

        /// <summary>
        /// Konstruktor für ITR-Repräsentation. Der String wird in einzelnen Felder zerlegt, überprüft und konvertiert
        /// </summary>
        /// <param name="fields">Die einzelnen Felder des ITR-Datensatzes als Array aus Strings</param>
        /// <param name="itr">Der ITR, zu dem der Datensatz gehört</param>
        public ITR60(string[] fields, ITR itr)
        {
            this.Itr = itr;

            // The record must have exactly nine fields, one for each FieldNumber from 0 to 8. Any
            // other count rejects the whole record, and Count() on a null array throws
            // ArgumentNullException.
            int countFields = 9;
            if (fields.Count() != countFields)
                throw new Exception("Ein Datensatz vom Typ Erklärung muss genau " + countFields.ToString() + " Felder haben.");

            // Überprüfen, ob Inhalt der einzelnen Felder - type-safety!
            _satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields, 0, this); // int
            // Each index passed here must match the FieldNumber on the property it fills. The
            // casts unbox the converted value, so a result whose type differs from the property's
            // DataType throws InvalidCastException.
            _erklaerungNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this); // int
            _forderungNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 2, this); // int
            _rang = (string)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
            _vorlBestritten = (bool)Attributes.ValidateAndConvertFieldValue(fields, 4, this); // bool
            _festg = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 5, this); // decimal
            _festgAusfall = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 6, this);  // decimal
            _festgAufsch = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 7, this);  // decimal
            _festgAufl = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 8, this);  // decimal
        }

        /// <summary>
        /// Errechnete die Summe der festgestellten Beträge
        /// </summary>
        public decimal BetragGesamt
        {
            get
            {
                // Sums the four determined amounts. For example, Festg 100, FestgAufl 0,
                // FestgAufsch 20 and FestgAusfall 5 give 125. Bestritten is not included, and
                // decimal addition throws OverflowException if the total exceeds decimal.MaxValue.
                return (this.Festg + this.FestgAufl + this.FestgAufsch + this.FestgAusfall);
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
            // The field constructor never sets this, so it stays 0 until a caller assigns it.
            get { return _bestritten; }
            set { _bestritten = value; }
        }

        /// <summary>
        /// Das Satzkennzeichen erläutert den Inhalt eines Datensatzes für den Empfänger.
        /// </summary>
        [Nicename("Satzkennzeichen")]
        [Description("Satzkennzeichen")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(0)]
        public int Satzkennzeichen
        {
            get { return _satzkennzeichen; }
            set { _satzkennzeichen = value; }
        }

        /// <summary>
        /// Nummer der Erklärung
        /// </summary>
        [Nicename("Nr. der Erklärung")]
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
        /// Nummer der Forderung
        /// </summary>
        [Nicename("Nr. der Forderungsanmeldung")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(2)]
        public int ForderungNr
        {
            get { return _forderungNr; }
            set { _forderungNr = value; }
        }

        /// <summary>
        /// Rang
        /// </summary>
        [Nicename("Neuer Rang")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
        public string Rang
        {
            get { return _rang; }
            set { _rang = value; }
        }

        /// <summary>
        /// VorlBestritten
        /// </summary>
        [Nicename("Vorläufig bestritten")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(4)]
        public bool VorlBestritten
        {
            get { return _vorlBestritten; }
            set { _vorlBestritten = value; }
        }

        /// <summary>
        /// Festg
        /// </summary>
        [Nicename("Festgestellter Betrag")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(5)]
        public decimal Festg
        {
            get { return _festg; }
            set { _festg = value; }
        }

        /// <summary>
        /// FestgAusfall
        /// </summary>
        [Nicename("Festgestellter Betrag für den Ausfall")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
        public decimal FestgAusfall
        {
            get { return _festgAusfall; }
            set { _festgAusfall = value; }
        }

        /// <summary>
        /// FestgAufsch
        /// </summary>
        [Nicename("Festgestellter Betrag als aufschiebend bedingt")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(7)]
        public decimal FestgAufsch
        {
            get { return _festgAufsch; }
            set { _festgAufsch = value; }
        }

        /// <summary>
        /// FestgAuflö
        /// </summary>
        [Nicename("Festgestellter Betrag als auflösend bedingt")]
        [Description("")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(8)]
        public decimal FestgAufl
        {
            get { return _festgAufl; }
            set { _festgAufl = value; }
        }
    }
}
