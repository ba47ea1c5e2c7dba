/*
 * Holds one claim record (record type 20) with references to its creditor and declaration. The
 * constructor requires exactly 20 fields. It passes each column index and this instance to
 * Attributes.ValidateAndConvertFieldValue, then casts the result to the backing field's type. Each
 * file column's property carries metadata attributes, and their FieldNumber values match the
 * indices used in the constructor. BetragGesamt is derived from three amounts rather than read
 * from the file.
 */
using System;

namespace ExportReader
{
    public class TAB20
    {
        /// <summary>
        /// Starts as an empty TAB30 placeholder. TAB replaces it when the matching 30 record
        /// arrives and treats GlaeubigerNr &gt; 0 as assigned.
        /// </summary>
        private TAB30 _glaeubiger;
        /// <summary>
        /// Uses the same placeholder scheme for the declaration; TAB tests ErklaerungNr &gt; 0
        /// before replacing it.
        /// </summary>
        private TAB60 _erklaerung;

        private int _satzkennzeichen;
        private int _forderungNr;
        private int _glaeubigerNr;
        private DateTime _anmeldungDatum;
        private string _rang;
        private int _lfdNr;
        private string _waehrung;
        private decimal _hauptforderungBetrag;
        private string _hauptforderungGrund;
        private decimal _zinsenBetrag;
        private string _zinsenGrund;
        private decimal _kostenBetrag;
        private string _kostenGrund;
        private bool _tituliert;
        private bool _titel;
        private bool _ausfall;
        private string _geschaeftszeichen;
        private string _berichtigungen;
        private string _bemerkungen;
        private bool _unerlaubt;


        public TAB20(string[] fields)
        {
			// The count includes the record type in position 0, so a valid line has 19 values
			// after it.
			int expectedFields = 20;
            if (fields.Length != expectedFields)
            {
                throw new Exception("Ein Datensatz vom Typ Forderungsanmeldung muss genau " + expectedFields.ToString() + " Felder haben.");
            }
            // Placeholders are created first, so both references are non-null once construction
            // succeeds.
            _glaeubiger = new TAB30();
            _erklaerung = new TAB60();
            // Each cast unboxes the returned object, so the converter must return exactly the
            // field's type for that column. Any other type throws InvalidCastException, which TAB
            // reports with the line number. The indices here must stay in step with the
            // FieldNumber attributes below.
            _satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
            _forderungNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
            _glaeubigerNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
            _anmeldungDatum = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
            _rang = (string)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
            // Not unique within the file; TAB uses it only to identify the claim in error
            // messages.
            _lfdNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 5, this);
            _waehrung = (string)Attributes.ValidateAndConvertFieldValue(fields, 6, this);
            _hauptforderungBetrag = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
            _hauptforderungGrund = (string)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
            _zinsenBetrag = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
            _zinsenGrund = (string)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
            _kostenBetrag = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
            _kostenGrund = (string)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
            _tituliert = (bool)Attributes.ValidateAndConvertFieldValue(fields, 13, this);
            _titel = (bool)Attributes.ValidateAndConvertFieldValue(fields, 14, this);
            _ausfall = (bool)Attributes.ValidateAndConvertFieldValue(fields, 15, this);
            _geschaeftszeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 16, this);
            _berichtigungen = (string)Attributes.ValidateAndConvertFieldValue(fields, 17, this);
            _bemerkungen = (string)Attributes.ValidateAndConvertFieldValue(fields, 18, this);
            _unerlaubt = (bool)Attributes.ValidateAndConvertFieldValue(fields, 19, this);
        }
        
        /// <summary>
        /// The sum of principal, costs and interest, for example 1,000.00 + 50.00 + 25.00 =
        /// 1,075.00. It is recomputed on every read, so changes to the three amounts show at once.
        /// TAB subtracts the declared total from it to get the disputed amount. It has no
        /// FieldNumber because it is not a file column.
        /// </summary>
        [Nicename("Gesamtbetrag der Forderung")]
        [Description("BetragGesamt")]
        [DataType("decimal")]
        [ShowInFrontend(false)]
        public decimal BetragGesamt
        {
            get { return this.HauptforderungBetrag + this.KostenBetrag + this.ZinsenBetrag; }
        }
        /// <summary>
        /// TAB's final creditor check reads Glaeubiger.GlaeubigerNr without a null test, so this
        /// must stay non-null for claims parsed by TAB.
        /// </summary>
        public TAB30 Glaeubiger
        {
            get { return _glaeubiger; }
            set { _glaeubiger = value; }

        }

        /// <summary>
        /// TAB sets this from a 60 record and then writes the disputed amount into the new object.
        /// </summary>
        public TAB60 Erklaerung
        {
            get { return _erklaerung; }
            set { _erklaerung = value; }
        }

        /// <summary>
        /// Always 20 for claims built by TAB, which calls this constructor only for lines whose
        /// first field is 20.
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
        /// TAB rejects a second claim with the same number and uses it to attach 60 declarations.
        /// </summary>
        [Nicename("Nr. der Forderung")]
        [Description("Interne Nummerierung der Forderungsanmeldung (beim Insolvenzverwalter eindeutig innerhalb des Verfahrens")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public int ForderungNr
        {
            get { return _forderungNr; }
            set { _forderungNr = value; }
        }

        /// <summary>
        /// Matched against field 1 of 30 records. Several claims may share one creditor, and each
        /// then gets its own TAB30 copy.
        /// </summary>
        [Nicename("Nr. des Anmeldegläubigers")]
        [Description("Verweis auf den Anmeldegläubiger")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(2)]
        public int GlaeubigerNr
        {
            get { return _glaeubigerNr; }
            set { _glaeubigerNr = value; }
        }

        /// <summary>
        /// ShowInFrontend(true) marks display columns. The record type, claim number and creditor
        /// number above are flagged false.
        /// </summary>
        [Nicename("Datum der Anmeldung")]
        [Description("Datum der Anmeldung")]
        [DataType("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
        public DateTime AnmeldungDatum
        {
            get { return _anmeldungDatum; }
            set { _anmeldungDatum = value; }
        }

        /// <summary>
        /// Length gives the declared size of this text column; numeric, date and flag columns carry
        /// none.
        /// </summary>
        [Nicename("Angemeldeter Rang")]
        [Description("Angemeldeter Rang")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(4)]
        public string Rang
        {
            get { return _rang; }
            set { _rang = value; }
        }

        [Nicename("Lfd. Nummer")]
        [Description("Auf Verwalterseite vorgenommene Kennzeichnung der Forderung innerhalb des Ranges (nicht eindeutig)")]
        [DataType("int")]
        [ShowInFrontend(true)]
        [FieldNumber(5)]
        public int LfdNr
        {
            get { return _lfdNr; }
            set { _lfdNr = value; }
        }

        [Nicename("Währung")]
        [Description("DM oder EU (Euro)")]
        [DataType("string")]
        [Length(2)]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
        public string Waehrung
        {
            get { return _waehrung; }
            set { _waehrung = value; }
        }

        /// <summary>
        /// This amount, the interest and the costs are the three terms of BetragGesamt.
        /// </summary>
        [Nicename("Betrag der Hauptforderung")]
        [Description("Betrag der Hauptforderung")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(7)]
        public decimal HauptforderungBetrag
        {
            get { return _hauptforderungBetrag; }
            set { _hauptforderungBetrag = value; }
        }

        [Nicename("Grund der Hauptforderung")]
        [Description("Grund der Hauptforderung")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(8)]
        public string HauptforderungGrund
        {
            get { return _hauptforderungGrund; }
            set { _hauptforderungGrund = value; }
        }

        [Nicename("Betrag der Zinsen")]
        [Description("Betrag der Zinsen")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(9)]
        public decimal ZinsenBetrag
        {
            get { return _zinsenBetrag; }
            set { _zinsenBetrag = value; }
        }

        [Nicename("Grund der Zinsen")]
        [Description("Grund der Zinsen")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(10)]
        public string ZinsenGrund
        {
            get { return _zinsenGrund; }
            set { _zinsenGrund = value; }
        }

        [Nicename("Betrag der Kosten")]
        [Description("Betrag der Kosten")]
        [DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(11)]
        public decimal KostenBetrag
        {
            get { return _kostenBetrag; }
            set { _kostenBetrag = value; }
        }

        [Nicename("Grund der Kosten")]
        [Description("Grund der Kosten")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(12)]
        public string KostenGrund
        {
            get { return _kostenGrund; }
            set { _kostenGrund = value; }
        }

        [Nicename("Tituliert")]
        [Description("Angabe, ob der Forderung ein vollstreckbarer Titel (z.B. Urteil) zugrunde liegt")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(13)]
        public bool Tituliert
        {
            get { return _tituliert; }
            set { _tituliert = value; }
        }

        [Nicename("Titel bei der Akte")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(14)]
        public bool Titel
        {
            get { return _titel; }
            set { _titel = value; }
        }

        [Nicename("Für den Ausfall")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(15)]
        public bool Ausfall
        {
            get { return _ausfall; }
            set { _ausfall = value; }
        }

        [Nicename("Geschäftszeichen der Forderung")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(16)]
        public string Geschaeftszeichen
        {
            get { return _geschaeftszeichen; }
            set { _geschaeftszeichen = value; }
        }

        [Nicename("Berichtigungen")]
        [Description("")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(17)]
        public string Berichtigungen
        {
            get { return _berichtigungen; }
            set { _berichtigungen = value; }
        }

        [Nicename("Bemerkungen")]
        [Description("")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(18)]
        public string Bemerkungen
        {
            get { return _bemerkungen; }
            set { _bemerkungen = value; }
        }

        /// <summary>
        /// The last file column, index 19, matching the 20-field count checked in the constructor.
        /// </summary>
        [Nicename("Unerlaubte Handlung")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(19)]
        public bool Unerlaubt
        {
            get { return _unerlaubt; }
            set { _unerlaubt = value; }
        }
    }
}
