/*
 * Builds a typed record from an array of 21 text fields. The constructor checks the count,
 * converts each entry by index through Attributes.ValidateAndConvertFieldValue, and casts the
 * boxed result into a backing field. Each property carries attributes that describe the same
 * column again: display name, description, data type, maximum length, frontend visibility and
 * field index. The index passed in the constructor and the FieldNumber on the matching property
 * must therefore stay in step. Glaeubiger and Erklaerung start as empty linked objects and are not
 * read from the fields. BetragGesamt is computed rather than read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExportReader
{
    /// <summary>
    /// Itr comes from ITRBase. Parsing happens only in the constructor, so an instance built from
    /// fields is either fully converted or not created at all.
    /// </summary>
    public class ITR20 : ITRBase
    {
        /// <summary>
        /// Set to a new, empty ITR30 in the constructor, so Glaeubiger is not null after
        /// construction unless the setter later assigns null.
        /// </summary>
        private ITR30 _glaeubiger;

        /// <summary>
        /// Set to a new, empty ITR60 in the constructor for the same reason; none of the 21 fields
        /// fills it.
        /// </summary>
        private ITR60 _erklaerung;

        /// <summary>
        /// Backing fields for the properties below, filled by the constructor from columns 0 to 20
        /// in order.
        /// </summary>
        private int _satzkennzeichen;
        private int _forderungNr;
        private int _glaeubigerNr;
        private DateTime _anmeldungDatum;
        private String _rang;
        private int _lfdNr;
        private String _waehrung;
        private decimal _hauptforderungBetrag;
        private String _hauptforderungGrund;
        private decimal _zinsenBetrag;
        private String _zinsenGrund;
        private decimal _kostenBetrag;
        private String _kostenGrund;
        private Boolean _tituliert;
        private Boolean _titel;
        private Boolean _ausfall;
        private String _geschaeftszeichen;
        private String _bemerkungen;
        private String _blattnummer;
        private int _abstimmungsgruppeNr;
        /// <summary>
        /// Not among the 21 columns read by the constructor, so it stays null until
        /// AbstimmungsgruppeBezeichnung is assigned.
        /// </summary>
        private String _abstimmungsgruppeBezeichnung;
        private Boolean _unerlaubt;

        /// <summary>
        /// fields must hold exactly 21 entries, indexed 0 to 20. itr is kept in Itr.
        /// </summary>
        public ITR20(String[] fields, ITR itr) 
        {
            // Assigned before the count check and before the conversions, each of which receives
            // this object.
            Itr = itr;

            try
            {
                // 21 matches indices 0 to 20 used below. Adding a column means raising this
                // number, adding a conversion line and adding a property with the next
                // FieldNumber.
                int numOfFields = 21;
                // A line with 20 or 22 fields is rejected here, before any conversion runs.
                if (fields.Length != numOfFields)
                {
                    throw new Exception("Ein Datensatz vom Typ Forderungsanmeldung muss genau " + numOfFields + " Felder haben.");
                }
                else
                {
                    // Placeholders so the linked records are never null after parsing; their
                    // contents do not come from this record.
                    _glaeubiger = new ITR30();
                    _erklaerung = new ITR60();

                    // Each call pairs index i with the property whose FieldNumber is i and returns
                    // a boxed value. The cast must match that property's type, or unboxing throws
                    // InvalidCastException.
                    _satzkennzeichen = (Int32)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
                    _forderungNr = (Int32)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
                    _glaeubigerNr = (Int32)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
                    // Column 3 is a date. An empty value becomes DateTime.MinValue, and an
                    // impossible date such as 30.02.2016 is rejected.
                    _anmeldungDatum = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
                    _rang = (String)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
                    _lfdNr = (Int32)Attributes.ValidateAndConvertFieldValue(fields, 5, this);
                    _waehrung = (String)Attributes.ValidateAndConvertFieldValue(fields, 6, this);
                    // Amounts use a point as the decimal separator: "1000.50" gives 1000.50M,
                    // while "1000,50" is rejected. An empty amount becomes 0.
                    _hauptforderungBetrag = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
                    _hauptforderungGrund = (String)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
                    _zinsenBetrag = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
                    _zinsenGrund = (String)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
                    _kostenBetrag = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
                    _kostenGrund = (String)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
                    // Flags accept "1" as true, and an empty value gives false. Other digits such
                    // as "2" are rejected.
                    _tituliert = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 13, this);
                    _titel = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 14, this);
                    _ausfall = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 15, this);
                    _geschaeftszeichen = (String)Attributes.ValidateAndConvertFieldValue(fields, 16, this);
                    _bemerkungen = (String)Attributes.ValidateAndConvertFieldValue(fields, 17, this);
                    _blattnummer = (String)Attributes.ValidateAndConvertFieldValue(fields, 18, this);
                    // Only the group number is read; the group's name has no column of its own.
                    _abstimmungsgruppeNr = (Int32)Attributes.ValidateAndConvertFieldValue(fields, 19, this);
                    // Index 20 is the last column, matching numOfFields - 1.
                    _unerlaubt = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 20, this);
                    
                }
            }
            catch (Exception e)
            {               
                // Any validation or cast error is passed on to the caller, so no partly filled
                // instance is returned.
                throw e;
            }
        }

        /// <summary>
        /// Has no FieldNumber, so it is tied to no column. The sum is recomputed on every get, e.g.
        /// 1000.50 main claim + 20.00 costs + 5.25 interest = 1025.75.
        /// </summary>
        [Nicename("Gesamtbetrag der Forderung")]
        [Description("Gesamtbetrag der Forderung (berechnet)")]
        [DataTypeAttribute("decimal")]
        [ShowInFrontend(false)]
        public decimal BetragGesamt
        {
            get { return this.HauptforderungBetrag + this.KostenBetrag + this.ZinsenBetrag; }
        }

        /// <summary>
        /// GlaeubigerNr holds the number of the linked creditor, but this class neither looks the
        /// creditor up nor keeps the two values in step.
        /// </summary>
        public ITR30 Glaeubiger
        {
            get { return _glaeubiger; }
            set { _glaeubiger = value; }
        }

        /// <summary>
        /// Linked ITR60 object. It is replaced only through this setter, never by parsing.
        /// </summary>
        public ITR60 Erklaerung
        {
            get { return _erklaerung; }
            set { _erklaerung = value; }
        }

        [Nicename("Satzkennzeichen")]
        [Description("Satzkennzeichen")]
        [DataTypeAttribute("int")]
        [ShowInFrontend(false)]
        [FieldNumber(0)]
        public Int32 Satzkennzeichen
        {
            get { return _satzkennzeichen; }
            set { _satzkennzeichen = value; }
        }

        [Nicename("Nummer der Forderung")]
        [Description("Interne Nummerierung der Forderungsanmeldung (beim Insolvenzverwalter eindeutig innerhalb des Verfahrens")]
        [DataTypeAttribute("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public Int32 ForderungNr
        {
            get { return _forderungNr; }
            set { _forderungNr = value; }
        }

        [Nicename("Nummer des Anmeldegläubigers")]
        [Description("Verweis auf den Anmeldegläubiger")]
        [DataTypeAttribute("int")]
        [ShowInFrontend(false)]
        [FieldNumber(2)]
        public Int32 GlaeubigerNr
        {
            get { return _glaeubigerNr; }
            set { _glaeubigerNr = value; }
        }

        [Nicename("Datum der Anmeldung")]
        [Description("Datum der Anmeldung")]
        [DataTypeAttribute("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
        public DateTime AnmeldungDatum
        {
            get { return _anmeldungDatum; }
            set { _anmeldungDatum = value; }
        }

        /// <summary>
        /// Length(30) caps the text: a 31-character rank makes construction throw.
        /// </summary>
        [Nicename("Angemeldeter Rang")]
        [Description("Angemeldeter Rang")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(4)]
        public String Rang
        {
            get { return _rang; }
            set { _rang = value; }
        }

        [Nicename("Lfd. Nummer")]
        [Description("Auf Verwalterseite vorgenommene Kennzeichnung der Forderung innerhalb des Ranges (nicht eindeutig)")]
        [DataTypeAttribute("int")]
        [ShowInFrontend(true)]
        [FieldNumber(5)]
        public Int32 LfdNr
        {
            get { return _lfdNr; }
            set { _lfdNr = value; }
        }

        /// <summary>
        /// Length(2) caps the text at two characters, so longer currency codes fail validation.
        /// </summary>
        [Nicename("Währung")]
        [Description("DM oder EU (Euro)")]
        [DataType("string")]
        [Length(2)]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
        public String Waehrung
        {
            get { return _waehrung; }
            set { _waehrung = value; }
        }

        [Nicename("Betrag der Hauptforderung")]
        [Description("Betrag der Hauptforderung")]
        [DataTypeAttribute("decimal")]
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
        public String HauptforderungGrund
        {
            get { return _hauptforderungGrund; }
            set { _hauptforderungGrund = value; }
        }

        [Nicename("Betrag der Zinsen")]
        [Description("Betrag der Zinsen")]
        [DataTypeAttribute("decimal")]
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
        public String ZinsenGrund
        {
            get { return _zinsenGrund; }
            set { _zinsenGrund = value; }
        }

        [Nicename("Betrag der Kosten")]
        [Description("Betrag der Kosten")]
        [DataTypeAttribute("decimal")]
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
        public String KostenGrund
        {
            get { return _kostenGrund; }
            set { _kostenGrund = value; }
        }

        [Nicename("Tituliert")]
        [Description("Angabe, ob der Forderung ein vollstreckbarer Titel (z.B. Urteil) zugrunde liegt")]
        [DataTypeAttribute("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(13)]
        public Boolean Tituliert
        {
            get { return _tituliert; }
            set { _tituliert = value; }
        }

        [Nicename("Titel bei der Akte")]
        [Description("Angabe, ob der vollstreckbare Titel zu den Akten gereicht worden ist oder nicht")]
        [DataTypeAttribute("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(14)]
        public Boolean Titel
        {
            get { return _titel; }
            set { _titel = value; }
        }

        [Nicename("Für den Ausfall")]
        [Description("Angabe, ob die Forderung für den Ausfall angemeldet wird")]
        [DataTypeAttribute("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(15)]
        public Boolean Ausfall
        {
            get { return _ausfall; }
            set { _ausfall = value; }
        }

        [Nicename("Geschäftszeichen der Forderung")]
        [Description("Geschäftszeichen der Forderungsanmeldung")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(16)]
        public String Geschaeftszeichen
        {
            get { return _geschaeftszeichen; }
            set { _geschaeftszeichen = value; }
        }

        [Nicename("Bemerkungen")]
        [Description("Textfeld für Bemerkungen")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(17)]
        public String Bemerkungen
        {
            get { return _bemerkungen; }
            set { _bemerkungen = value; }
        }

        /// <summary>
        /// The Description is empty, so any frontend reading it gets no explanatory text for this
        /// column.
        /// </summary>
        [Nicename("Blattnummer der Anmeldung")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(18)]
        public String Blattnummer
        {
            get { return _blattnummer; }
            set { _blattnummer = value; }
        }

        /// <summary>
        /// Hidden in the frontend, while AbstimmungsgruppeBezeichnung below is shown, even though
        /// only this number is read from the record.
        /// </summary>
        [Nicename("Nummer der Abstimmungsgruppe")]
        [Description("Verweis auf die Gruppe, der die Forderung bzgl. der Abstimmung über den Insolvenzplan zugeordnet ist")]
        [DataTypeAttribute("int")]
        [ShowInFrontend(false)]
        [FieldNumber(19)]
        public Int32 AbstimmungsgruppeNr
        {
            get { return _abstimmungsgruppeNr; }
            set { _abstimmungsgruppeNr = value; }
        }

        /// <summary>
        /// Has no FieldNumber, so the constructor never fills it.
        /// </summary>
        [Nicename("Bezeichnung der Abstimmungsgruppe")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        public String AbstimmungsgruppeBezeichnung
        {
            get { return _abstimmungsgruppeBezeichnung; }
            set { _abstimmungsgruppeBezeichnung = value; }
        }

        /// <summary>
        /// Uses DataType("bool") where the other flags use DataTypeAttribute("bool"). By C#'s
        /// Attribute suffix rule, both name the same attribute class.
        /// </summary>
        [Nicename("Unerlaubte Handlung")]
        [Description("Angabe, ob der Forderung eine vorsätzlich begangene unerlaubte Handlung ( § 174 InsO) zugrunde liegt")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(20)]
        public Boolean Unerlaubt
        {
            get { return _unerlaubt; }
            set { _unerlaubt = value; }
        }

    }
}
