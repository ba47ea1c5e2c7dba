/*
 * Turns one record, already split into a string array, into a typed object in the same steps as
 * ITR70. The field count is checked against the header of the given ITR, and each index is then
 * converted through Attributes.ValidateAndConvertFieldValue and cast into its backing field.
 * Beyond the parsed fields, an instance holds Vertreter, another ITR75, so these records can be
 * chained. MaxLevel derives a depth from the five level fields. Under ITR.Version1000C a
 * thirty-fourth field, SafeId, is required.
 */
using System;

namespace ExportReader
{
    /// <summary>
    /// Itr is inherited through ITRBase; the two properties without attributes, Vertreter and
    /// MaxLevel, are not part of the parsed field layout.
    /// </summary>
    public class ITR75 : ITRBase
    {
        #region Private Fields

        /// <summary>
        /// Null after the parameterless constructor; the parsing constructor sets it to a fresh
        /// empty ITR75, so a parsed instance has a non-null Vertreter until someone assigns null.
        /// </summary>
        private ITR75 _vertreter;
        /// <summary>
        /// The backing fields follow the input layout, indexes 0 to 32: the first eight are ints,
        /// and Vollmacht and Postempfaenger are the only bools.
        /// </summary>
        private int _satzkennzeichen;
        private int _vertreterNr;
        private int _debitorNr;
        /// <summary>
        /// Fields 3 to 7; MaxLevel reads only these and counts a level as present when its value is
        /// greater than zero.
        /// </summary>
        private int _level1;
        private int _level2;
        private int _level3;
        private int _level4;
        private int _level5;
        private string _vertreterArt;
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
        private bool _vollmacht;
        private string _uebertragungsweg;
        private string _blattzahlVollmacht;
        private bool _postempfaenger;

        /// <summary>
        /// Filled from index 33, the one field that the length check admits only under
        /// ITR.Version1000C.
        /// </summary>
        private string _safeId;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates no Vertreter, which keeps the parsing constructor from recursing: that
        /// constructor calls this one for its placeholder, and this one allocates nothing further.
        /// </summary>
        public ITR75()
        {
        }

        /// <summary>
        /// Checks the count before reading any field; apart from the longer layout and the
        /// placeholder Vertreter, it takes the same steps as the ITR70 constructor.
        /// </summary>
        public ITR75(string[] fields, ITR itr)
        {
            // Itr is set before the conversions that receive this instance; a null itr cannot get
            // past the header checks below, which dereference it.
            Itr = itr;
            // Example: under ITR.Version1000C the record needs 33 + 1 = 34 fields, and under any
            // other header exactly 33, so 34 fields with another header throw.
            int fieldCount = 33;
            // Exactly one of the two checks applies, since they test Header equal and unequal to
            // Version1000C; each throws a plain Exception naming the required count.
            if (itr.Header == ITR.Version1000C && fields.Length != (fieldCount + 1))
            throw new Exception("Ein Datensatz vom Typ Vertreter des Debitors muss genau " + (fieldCount + 1).ToString() + " Felder haben.");
            if (itr.Header != ITR.Version1000C && fields.Length != fieldCount)
                throw new Exception("Ein Datensatz vom Typ Vertreter des Debitors muss genau " + fieldCount.ToString() + " Felder haben.");
            // This is a placeholder with default values, not data from this record: its DebitorNr
            // and levels are 0 and its strings are null until a real instance is assigned.
            _vertreter = new ITR75();

            // Each index here must stay equal to the FieldNumber of the property with the same
            // name; fields 0 to 7 are ints that unbox, so a non-int or null result from the
            // converter throws.
            _satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
            _vertreterNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
            _debitorNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
            _level1 = (int)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
            _level2 = (int)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
            _level3 = (int)Attributes.ValidateAndConvertFieldValue(fields, 5, this);
            _level4 = (int)Attributes.ValidateAndConvertFieldValue(fields, 6, this);
            _level5 = (int)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
            // From index 8 on, the fields are strings, whose casts accept null, except the bools
            // at 29 and 32.
            _vertreterArt = (string)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
            _anrede = (string)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
            _titel = (string)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
            _vorname = (string)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
            _nachname = (string)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
            _namenszusatz = (string)Attributes.ValidateAndConvertFieldValue(fields, 13, this);
            _strasse = (string)Attributes.ValidateAndConvertFieldValue(fields, 14, this);
            _hausnummer = (string)Attributes.ValidateAndConvertFieldValue(fields, 15, this);
            _landeskennzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 16, this);

            _land = (string)Attributes.ValidateAndConvertFieldValue(fields, 17, this);
            _plz = (string)Attributes.ValidateAndConvertFieldValue(fields, 18, this);
            _ort = (string)Attributes.ValidateAndConvertFieldValue(fields, 19, this);
            _plzPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 20, this);
            _bezeichnungPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 21, this);
            _nummerPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 22, this);
            _zusatzAnschrift = (string)Attributes.ValidateAndConvertFieldValue(fields, 23, this);
            _telefon = (string)Attributes.ValidateAndConvertFieldValue(fields, 24, this);
            _fax = (string)Attributes.ValidateAndConvertFieldValue(fields, 25, this);
            _email = (string)Attributes.ValidateAndConvertFieldValue(fields, 26, this);
            _zustellungsart = (string)Attributes.ValidateAndConvertFieldValue(fields, 27, this);
            _geschaeftzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 28, this);

            // Field 29 lies among string fields but must come back from the converter as a boxed
            // bool, or the unboxing cast throws.
            _vollmacht = (bool)Attributes.ValidateAndConvertFieldValue(fields, 29, this);
            _uebertragungsweg = (string)Attributes.ValidateAndConvertFieldValue(fields, 30, this);
            // Field 31 is cast as a string, which matches the DataType of BlattzahlVollmacht, so
            // no numeric value is expected here.
            _blattzahlVollmacht = (string)Attributes.ValidateAndConvertFieldValue(fields, 31, this);
            // Field 32 is the last field common to every header version.
            _postempfaenger = (bool)Attributes.ValidateAndConvertFieldValue(fields, 32, this);
            _safeId = (string)Attributes.ValidateAndConvertFieldValue(fields, 33, this);
        }

        #endregion

        #region Properties

        public ITR75 Vertreter
        {
            // Links this record to another full ITR75 object. A chain of parsed records ends at
            // the placeholder from the parsing constructor, whose own Vertreter is null.
            get { return _vertreter; }
            set { _vertreter = value; }
        }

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
        /// Like every int field of this record, it is hidden from the frontend.
        /// </summary>
        [Nicename("Nr. des Vertreters")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public int VertreterNr
        {
            get { return _vertreterNr; }
            set { _vertreterNr = value; }
        }

        /// <summary>
        /// It has the same name as the DebitorNr of ITR70, which that record reads from its field
        /// 1.
        /// </summary>
        [Nicename("Nr. des Debitors")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(2)]
        public int DebitorNr
        {
            get { return _debitorNr; }
            set { _debitorNr = value; }
        }

        /// <summary>
        /// Level1 to Level5 are stored independently; nothing here requires a lower level to be set
        /// when a higher one is.
        /// </summary>
        [Nicename("Level 1")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(3)]
        public int Level1
        {
            get { return _level1; }
            set { _level1 = value; }
        }

        [Nicename("Level 2")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(4)]
        public int Level2
        {
            get { return _level2; }
            set { _level2 = value; }
        }

        [Nicename("Level 3")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(5)]
        public int Level3
        {
            get { return _level3; }
            set { _level3 = value; }
        }

        [Nicename("Level 4")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(6)]
        public int Level4
        {
            get { return _level4; }
            set { _level4 = value; }
        }

        [Nicename("Level 5")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(7)]
        public int Level5
        {
            get { return _level5; }
            set { _level5 = value; }
        }

        /// <summary>
        /// Derived from the level fields rather than parsed, so it carries no attributes and
        /// reflects any later change made through a Level setter.
        /// </summary>
        public int MaxLevel
        {
            get
            {
                // Checks from the top down and returns the first level greater than zero. For
                // example, levels 4, 9, 0, 0, 0 give 2, and levels 0, 0, 0, 3, 0 give 4 even
                // though the lower ones are zero; negative values count like zero.
                if (_level5 > 0)
                    return 5;
                if (_level4 > 0)
                    return 4;
                if (_level3 > 0)
                    return 3;
                if (_level2 > 0)
                    return 2;
                if (_level1 > 0)
                    return 1;
                // Reached when all five levels are zero or below, as on a new or placeholder
                // instance.
                return 0;
            }
        }

        /// <summary>
        /// From this property on, every property is shown in the frontend.
        /// </summary>
        [Nicename("Art des Vertreters")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(8)]
        public string VertreterArt
        {
            get { return _vertreterArt; }
            set { _vertreterArt = value; }
        }

        [Nicename("Anrede")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(9)]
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
        [FieldNumber(10)]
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
        [FieldNumber(11)]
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
        [FieldNumber(12)]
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
        [FieldNumber(13)]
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
        [FieldNumber(14)]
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
        [FieldNumber(15)]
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
        [FieldNumber(16)]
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
        [FieldNumber(17)]
        public string Land
        {
            get { return _land; }
            set { _land = value; }
        }

        [Nicename("Postleitzahl")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(18)]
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
        [FieldNumber(19)]
        public string Ort
        {
            get { return _ort; }
            set { _ort = value; }
        }

        /// <summary>
        /// The postbox code, name and number occupy fields 20 to 22, apart from Plz at 18.
        /// </summary>
        [Nicename("Postleitzahl des Postfachs")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(20)]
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
        [FieldNumber(21)]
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
        [FieldNumber(22)]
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
        [FieldNumber(23)]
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
        [FieldNumber(24)]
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
        [FieldNumber(25)]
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
        [FieldNumber(26)]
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
        [FieldNumber(27)]
        public string Zustellungsart
        {
            get { return _zustellungsart; }
            set { _zustellungsart = value; }
        }

        [Nicename("Geschäftzeichen")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(28)]
        public string Geschaeftzeichen
        {
            get { return _geschaeftzeichen; }
            set { _geschaeftzeichen = value; }
        }

        /// <summary>
        /// One of the two bool fields, so it has no Length attribute.
        /// </summary>
        [Nicename("Vollmacht")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(29)]
        public bool Vollmacht
        {
            get { return _vollmacht; }
            set { _vollmacht = value; }
        }

        [Nicename("Übertragungsweg")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(30)]
        public string Uebertragungsweg
        {
            get { return _uebertragungsweg; }
            set { _uebertragungsweg = value; }
        }

        /// <summary>
        /// Typed as a string with Length 20, not as a number.
        /// </summary>
        [Nicename("Blattzahl der Vollmacht")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(31)]
        public string BlattzahlVollmacht
        {
            get { return _blattzahlVollmacht; }
            set { _blattzahlVollmacht = value; }
        }

        /// <summary>
        /// Field 32, a bool read after the last string of the common layout.
        /// </summary>
        [Nicename("Postempfänger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(32)]
        public bool Postempfaenger
        {
            get { return _postempfaenger; }
            set { _postempfaenger = value; }
        }

        /// <summary>
        /// OnlyInVersion ties this property to ITR.Version1000C, the same header that makes the
        /// constructor expect 34 fields.
        /// </summary>
        [Nicename("SAFE-ID oder De-Mail-Adresse")]
        [Description("Rechtsverbindlicher elektronischer Kommunikationsweg")]
        [DataType("string")]
        [Length(100)]
        [ShowInFrontend(true)]
        [FieldNumber(33)]
        [OnlyInVersion(ITR.Version1000C)]
        public string SafeId
        {
            get { return _safeId; }
            set { _safeId = value; }
        }

        #endregion
    }
}
