/*
 * Turns one record, already split into a string array, into a typed object with one property per
 * field and a list of ITR75 objects attached to it. The parsing constructor first checks the field
 * count against the header version of the given ITR. It then converts each field by index through
 * Attributes.ValidateAndConvertFieldValue and casts the result into the matching backing field.
 * Every field property carries attributes for display name, data type, frontend visibility and a
 * FieldNumber equal to the index read in the constructor, and string properties add a Length.
 * SafeId belongs only to records under ITR.Version1000C.
 */
using System;
using System.Collections.Generic;

namespace ExportReader
{
    /// <summary>
    /// Itr is not declared here but inherited through ITRBase, and the parsing constructor sets it
    /// before reading any field.
    /// </summary>
    public class ITR70 : ITRBase
    {   
        /// <summary>
        /// Null after the parameterless constructor and empty after the parsing one; nothing in
        /// this class adds entries, so the ITR75 records belonging to this one have to be put in
        /// through Vertreterliste.
        /// </summary>
        private List<ITR75> _vertreterliste;
        /// <summary>
        /// The backing fields follow the input layout: each is filled from the index named by the
        /// FieldNumber of its property, 0 to 25 here, and among them only Postempfaenger is a bool.
        /// </summary>
        private int _satzkennzeichen;
        private int _debitorNr;
        private string _anrede;
        private string _titel;
        private string _vorname;
        private string _nachname;
        private string _namenszusatz;
        private string _strasse;
        private string _hausnummer;
        private string _landeskennzeichen;
        private string _land;
        private string _plz;
        private string _ort;
        private string _plzPostfach;
        private string _bezeichnungPostfach;
        private string _nummerPostfach;
        private string _zusatzAnschrift;
        private string _telefon;
        private string _fax;
        private string _email;
        private string _zustellungsart;
        private string _geschaeftzeichen;
        private string _beruf;
        private string _geburtsname;
        private string _uebertragungsweg;
        private bool _postempfaenger;

        /// <summary>
        /// Filled from index 26, the one field that the length check admits only when the header is
        /// ITR.Version1000C.
        /// </summary>
        private string _safeId;

        /// <summary>
        /// Leaves Itr unset, strings null, both ints zero, Postempfaenger false and Vertreterliste
        /// null, so code using such an instance must not assume the list exists.
        /// </summary>
        public ITR70()
        {
        }

        /// <summary>
        /// Validates the count before touching any field, so a record of the wrong length throws
        /// before any conversion has run.
        /// </summary>
        public ITR70(string[] fields, ITR itr)
        {            
            // Itr is assigned before the conversions that receive this instance; a null itr cannot
            // get past the header checks below, which dereference it and throw
            // NullReferenceException.
            Itr = itr;
            // This is the count without SafeId. Under ITR.Version1000C the record must have 26 + 1
            // = 27 fields; under any other header it must have exactly 26, and there both 25 and
            // 27 fields throw.
            int fieldCount = 26;
            // The two checks exclude each other, since one tests Header equal to Version1000C and
            // the other unequal, so exactly one count applies; each throws a plain Exception whose
            // message states that count.
            if (itr.Header == ITR.Version1000C && fields.Length != (fieldCount + 1))
                throw new Exception("Ein Datensatz vom Typ Debitor muss genau " + (fieldCount + 1).ToString() + " Felder haben.");
            if (itr.Header != ITR.Version1000C && fields.Length != fieldCount)
                throw new Exception("Ein Datensatz vom Typ Debitor muss genau " + (fieldCount).ToString() + " Felder haben.");
            // Created only after the count checks pass, and left empty, because the constructor
            // reads no ITR75 data.
            _vertreterliste = new List<ITR75>();

            // The index in each call must stay equal to the FieldNumber of the property with the
            // same name, so moving or inserting a field means changing both places.
            _satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
            // The int and bool casts unbox, so they throw InvalidCastException if the converter
            // returns another type and NullReferenceException if it returns null; the string casts
            // accept null.
            _debitorNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
            _anrede = (string)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
            _titel = (string)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
            _vorname = (string)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
            _nachname = (string)Attributes.ValidateAndConvertFieldValue(fields, 5, this);
            _namenszusatz = (string)Attributes.ValidateAndConvertFieldValue(fields, 6, this);
            _strasse = (string)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
            _hausnummer = (string)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
            _landeskennzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
            _land = (string)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
            _plz = (string)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
            _ort = (string)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
            _plzPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 13, this);
            _bezeichnungPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 14, this);
            _nummerPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 15, this);
            _zusatzAnschrift = (string)Attributes.ValidateAndConvertFieldValue(fields, 16, this);
            _telefon = (string)Attributes.ValidateAndConvertFieldValue(fields, 17, this);
            _fax = (string)Attributes.ValidateAndConvertFieldValue(fields, 18, this);
            _email = (string)Attributes.ValidateAndConvertFieldValue(fields, 19, this);
            _zustellungsart = (string)Attributes.ValidateAndConvertFieldValue(fields, 20, this);
            _geschaeftzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 21, this);
            _beruf = (string)Attributes.ValidateAndConvertFieldValue(fields, 22, this);
            _geburtsname = (string)Attributes.ValidateAndConvertFieldValue(fields, 23, this);
            _uebertragungsweg = (string)Attributes.ValidateAndConvertFieldValue(fields, 24, this);
            // Field 25 is the last field common to every header version.
            _postempfaenger = (bool)Attributes.ValidateAndConvertFieldValue(fields, 25, this);
            _safeId = (string)Attributes.ValidateAndConvertFieldValue(fields, 26, this);
        }

        // derived

        public List<ITR75> Vertreterliste
        {
            // Assigning through the setter replaces the whole list; the property has no
            // attributes, so it has no FieldNumber and stands outside the parsed layout.
            get { return _vertreterliste; }
            set { _vertreterliste = value; }
        }

        // fields

        [Nicename("Satzkennzeichen")]
        [Description("Satzkennzeichen")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(0)]
        public int Satzkennzeichen
        {
            // Holds field 0 exactly as the converter returned it; nothing in this class checks its
            // value.
            get { return _satzkennzeichen; }
            set { _satzkennzeichen = value; }
        }

        /// <summary>
        /// ITR75 has a DebitorNr property too, read from its field 2.
        /// </summary>
        [Nicename("Nr. des Debitors")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public int DebitorNr
        {
            get { return _debitorNr; }
            set { _debitorNr = value; }
        }

        /// <summary>
        /// From this property on, every one is shown in the frontend; only the two int fields above
        /// are hidden.
        /// </summary>
        [Nicename("Anrede")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(2)]
        public string Anrede
        {
            get { return _anrede; }
            set { _anrede = value; }
        }

        [Nicename("Titel")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
        public string Titel
        {
            get { return _titel; }
            set { _titel = value; }
        }

        [Nicename("Vorname")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(4)]
        public string Vorname
        {
            get { return _vorname; }
            set { _vorname = value; }
        }

        /// <summary>
        /// Length 255 is the largest limit in this record.
        /// </summary>
        [Nicename("Nachname")]
        [Description("")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(5)]
        public string Nachname
        {
            get { return _nachname; }
            set { _nachname = value; }
        }

        [Nicename("Namenszusatz")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
        public string Namenszusatz
        {
            get { return _namenszusatz; }
            set { _namenszusatz = value; }
        }

        [Nicename("Strasse")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(7)]
        public string Strasse
        {
            get { return _strasse; }
            set { _strasse = value; }
        }

        [Nicename("Hausnummer")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(8)]
        public string Hausnummer
        {
            get { return _hausnummer; }
            set { _hausnummer = value; }
        }

        /// <summary>
        /// Length 5 is the smallest limit in this record.
        /// </summary>
        [Nicename("Landeskennzeichen")]
        [Description("")]
        [DataType("string")]
        [Length(5)]
        [ShowInFrontend(true)]
        [FieldNumber(9)]
        public string Landeskennzeichen
        {
            get { return _landeskennzeichen; }
            set { _landeskennzeichen = value; }
        }

        [Nicename("Land")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(10)]
        public string Land
        {
            get { return _land; }
            set { _land = value; }
        }

        /// <summary>
        /// The postal code is typed as a string with Length 10, not as an int.
        /// </summary>
        [Nicename("Postleitzahl")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(11)]
        public string Plz
        {
            get { return _plz; }
            set { _plz = value; }
        }

        [Nicename("Ort")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(12)]
        public string Ort
        {
            get { return _ort; }
            set { _ort = value; }
        }

        /// <summary>
        /// Kept apart from Plz; the postbox address has its own code, name and number in fields 13
        /// to 15.
        /// </summary>
        [Nicename("Postleitzahl für Postfach")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(13)]
        public string PlzPostfach
        {
            get { return _plzPostfach; }
            set { _plzPostfach = value; }
        }

        [Nicename("Bezeichnung des Postfachs")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(14)]
        public string BezeichnungPostfach
        {
            get { return _bezeichnungPostfach; }
            set { _bezeichnungPostfach = value; }
        }

        [Nicename("Nummer des Postfachs")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(15)]
        public string NummerPostfach
        {
            get { return _nummerPostfach; }
            set { _nummerPostfach = value; }
        }

        [Nicename("Zusatz zu Anschrift")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(16)]
        public string ZusatzAnschrift
        {
            get { return _zusatzAnschrift; }
            set { _zusatzAnschrift = value; }
        }

        [Nicename("Telefonnummer")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(17)]
        public string Telefon
        {
            get { return _telefon; }
            set { _telefon = value; }
        }

        [Nicename("Telefaxnummer")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(18)]
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        [Nicename("Email Adresse")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(19)]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        [Nicename("Zustellungsart")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(20)]
        public string Zustellungsart
        {
            get { return _zustellungsart; }
            set { _zustellungsart = value; }
        }

        [Nicename("Geschäftszeichen")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(21)]
        public string Geschaeftzeichen
        {
            get { return _geschaeftzeichen; }
            set { _geschaeftzeichen = value; }
        }

        [Nicename("Beruf")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(22)]
        public string Beruf
        {
            get { return _beruf; }
            set { _beruf = value; }
        }

        [Nicename("Geburtsname")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(23)]
        public string Geburtsname
        {
            get { return _geburtsname; }
            set { _geburtsname = value; }
        }

        [Nicename("Übertragungsweg")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(24)]
        public string Uebertragungsweg
        {
            get { return _uebertragungsweg; }
            set { _uebertragungsweg = value; }
        }

        /// <summary>
        /// Declared as bool with no Length, which matches the bool cast at index 25.
        /// </summary>
        [Nicename("Postempfaenger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(25)]
        public bool Postempfaenger
        {
            get { return _postempfaenger; }
            set { _postempfaenger = value; }
        }

        /// <summary>
        /// OnlyInVersion ties this property to ITR.Version1000C, the same header that makes the
        /// constructor expect 27 fields.
        /// </summary>
        [Nicename("SAFE-ID oder De-Mail-Adresse")]
        [Description("Rechtsverbindlicher elektronischer Kommunikationsweg")]
        [DataType("string")]
        [Length(100)]
        [ShowInFrontend(true)]
        [FieldNumber(26)]
        [OnlyInVersion(ITR.Version1000C)]
        public string SafeId
        {
            get { return _safeId; }
            set { _safeId = value; }
        }
    }
}
