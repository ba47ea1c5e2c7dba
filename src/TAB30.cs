/*
 * Turns one export record, already split into 44 string fields, into a typed object whose
 * properties carry metadata attributes: display name, description, data type, maximum length,
 * frontend visibility and field position. The field-array constructor rejects any other field
 * count. It then asks Attributes.ValidateAndConvertFieldValue to convert each field by its index
 * and casts each returned object into the matching private field. Each instance also holds a list
 * of TAB40 and a list of TAB50 objects; the parsing constructor creates them empty and this class
 * never adds to them. The parameterless constructor skips parsing and leaves every field at its
 * default.
 */
using System;
using System.Collections.Generic;

namespace ExportReader
{

    /// <summary>
    /// Every scalar property pairs a private field with a plain getter and setter, so setting a
    /// property never revalidates anything; only the field-array constructor runs values through
    /// Attributes.ValidateAndConvertFieldValue.
    /// </summary>
    public class TAB30
    {

        /// <summary>
        /// List of TAB50 objects exposed through Vertreterliste; the field-array constructor
        /// creates it empty, and after the parameterless constructor it stays null until a caller
        /// assigns it.
        /// </summary>
        private List<TAB50> _vertreterliste;

        /// <summary>
        /// List of TAB40 objects exposed through MitgliederGlaubigermehrheit, with the same
        /// lifecycle as _vertreterliste: empty after parsing, null after default construction.
        /// </summary>
        private List<TAB40> _mitgliederGlaubigermehrheit;

        private int _satzkennzeichen;

        private int _glaeubigerNr;

        private string _anrede;

        private string _titel;

        private string _vorname;

        private string _nachname;

        private string _namenszusatz;

        private string _strasse;

        private string _hausnummer;

        private string _landeskennzeichen;

        private string _plz;

        private string _ort;

        private string _plzPostfach;

        private string _bezeichnungPostfach;

        private string _nummerPostfach;

        private string _zusatzAnschrift;

        private string _weitereAnschrift;

        private string _telefon;

        private string _fax;

        private string _email;

        private string _bankverbindung;

        private string _blz;

        private string _kontonummer;

        private string _zustellungsart;

        private string _geschaeftzeichen;

        private string _ansprechpartner;

        private bool _natPerson;

        private string _beruf;

        /// <summary>
        /// The DateTime fields (_geburtsdatum, _pkhBeschlussdatum, _pkhWiderruf) are value types,
        /// so a date can never be null here. A null from the converter cannot be unboxed into them,
        /// and without parsing they hold DateTime.MinValue.
        /// </summary>
        private DateTime _geburtsdatum;

        private string _geburtsname;

        private string _uebertragungsweg;

        private string _handelndUnter;

        private bool _masseglaeubiger;

        private bool _absonderungsglaeubiger;

        private bool _antragsteller;

        private bool _versagungRSB;

        private bool _einwendungVertVerz;

        private bool _nachrangglaeubiger;

        private bool _glaeubigerGemeinschaft;

        private string _waehrung;

        private DateTime _pkhBeschlussdatum;

        /// <summary>
        /// The decimal amounts default to 0 without parsing; after parsing they hold whatever
        /// decimal the converter boxes for positions 41 and 42.
        /// </summary>
        private decimal _pkhGesamthoehe;

        private decimal _pkhRatenhoehe;

        private DateTime _pkhWiderruf;

        /// <summary>
        /// Parses one record. fields must hold exactly 44 entries, positions 0 to 43, and an array
        /// of any other length throws before any field is assigned. A null array throws
        /// NullReferenceException at the Length check.
        /// </summary>
        public TAB30(string[] fields)
        {
            // Equals the number of FieldNumber positions declared on the properties, 0 through 43.
            // A property with a new position needs this count raised and a matching conversion
            // line added below.
            int numberNeededFields = 44;
            if (fields.Length != numberNeededFields)
            {
                // A plain System.Exception, so a caller that only catches a narrower exception
                // type will not catch it; the message states the required count.
                throw new System.Exception("Ein Datensatz vom Typ Anmeldegläubiger muss genau " + numberNeededFields.ToString() + " Felder haben.");
            }
            // Both lists exist before the first conversion call, and that call receives this
            // instance. At each call, the fields for later positions still hold their defaults, so
            // the converter sees a partly filled object.
            _mitgliederGlaubigermehrheit = new List<TAB40>();
            _vertreterliste = new List<TAB50>();
            // Each conversion passes the raw array, the position and this instance, and the result
            // is cast to the field's type. The cast must match the object the converter returns:
            // unboxing a boxed long into int, or null into any value type, throws at runtime,
            // while null cast to string simply stores null. Conversions run in position order, so
            // the first failing field stops parsing.
            this._satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
            // The position on each line equals the FieldNumber attribute on the matching property;
            // for example, position 1 fills _glaeubigerNr, whose property GlaeubigerNr carries
            // FieldNumber(1).
            this._glaeubigerNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
            this._anrede = (string)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
            this._titel = (string)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
            this._vorname = (string)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
            this._nachname = (string)Attributes.ValidateAndConvertFieldValue(fields, 5, this);
            this._namenszusatz = (string)Attributes.ValidateAndConvertFieldValue(fields, 6, this);
            this._strasse = (string)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
            this._hausnummer = (string)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
            this._landeskennzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
            this._plz = (string)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
            this._ort = (string)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
            this._plzPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
            this._bezeichnungPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 13, this);
            this._nummerPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 14, this);
            this._zusatzAnschrift = (string)Attributes.ValidateAndConvertFieldValue(fields, 15, this);
            this._weitereAnschrift = (string)Attributes.ValidateAndConvertFieldValue(fields, 16, this);
            this._telefon = (string)Attributes.ValidateAndConvertFieldValue(fields, 17, this);
            this._fax = (string)Attributes.ValidateAndConvertFieldValue(fields, 18, this);
            this._email = (string)Attributes.ValidateAndConvertFieldValue(fields, 19, this);
            this._bankverbindung = (string)Attributes.ValidateAndConvertFieldValue(fields, 20, this);
            this._blz = (string)Attributes.ValidateAndConvertFieldValue(fields, 21, this);
            this._kontonummer = (string)Attributes.ValidateAndConvertFieldValue(fields, 22, this);
            this._zustellungsart = (string)Attributes.ValidateAndConvertFieldValue(fields, 23, this);
            this._geschaeftzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 24, this);
            this._ansprechpartner = (string)Attributes.ValidateAndConvertFieldValue(fields, 25, this);
            // First boolean field. Positions 26 and 32 through 38 are cast to bool, so for these
            // the converter must return a boxed bool; a string object such as the raw field text
            // would throw InvalidCastException here.
            this._natPerson = (bool)Attributes.ValidateAndConvertFieldValue(fields, 26, this);
            this._beruf = (string)Attributes.ValidateAndConvertFieldValue(fields, 27, this);
            // Position 28 is unboxed into DateTime, and the same pattern repeats for positions 40
            // and 43.
            this._geburtsdatum = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 28, this);
            this._geburtsname = (string)Attributes.ValidateAndConvertFieldValue(fields, 29, this);
            this._uebertragungsweg = (string)Attributes.ValidateAndConvertFieldValue(fields, 30, this);
            this._handelndUnter = (string)Attributes.ValidateAndConvertFieldValue(fields, 31, this);
            this._masseglaeubiger = (bool)Attributes.ValidateAndConvertFieldValue(fields, 32, this);
            this._absonderungsglaeubiger = (bool)Attributes.ValidateAndConvertFieldValue(fields, 33, this);
            this._antragsteller = (bool)Attributes.ValidateAndConvertFieldValue(fields, 34, this);
            this._versagungRSB = (bool)Attributes.ValidateAndConvertFieldValue(fields, 35, this);
            this._einwendungVertVerz = (bool)Attributes.ValidateAndConvertFieldValue(fields, 36, this);
            this._nachrangglaeubiger = (bool)Attributes.ValidateAndConvertFieldValue(fields, 37, this);
            this._glaeubigerGemeinschaft = (bool)Attributes.ValidateAndConvertFieldValue(fields, 38, this);
            // Waehrung sits between the run of flags and the amounts; its string cast means a null
            // returned by the converter is stored as null, not rejected.
            this._waehrung = (string)Attributes.ValidateAndConvertFieldValue(fields, 39, this);
            this._pkhBeschlussdatum = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 40, this);
            // Positions 41 and 42 are unboxed as decimal, so a boxed double or int from the
            // converter would throw InvalidCastException, because unboxing requires the exact
            // type.
            this._pkhGesamthoehe = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 41, this);
            this._pkhRatenhoehe = (decimal)Attributes.ValidateAndConvertFieldValue(fields, 42, this);
            this._pkhWiderruf = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 43, this);
        }

        /// <summary>
        /// Builds an empty record for callers that fill the properties themselves. No count check
        /// or conversion runs: strings stay null, bools false, numbers 0, dates DateTime.MinValue,
        /// and both lists null.
        /// </summary>
        public TAB30()
        {
        }

        /// <summary>
        /// The getter returns the stored reference itself, so a caller that adds to the returned
        /// list changes this record's list. The setter replaces the reference and also accepts
        /// null.
        /// </summary>
        public List<TAB50> Vertreterliste
        {
            get
            {
                return this._vertreterliste;
            }
            set
            {
                this._vertreterliste = value;
            }
        }

        /// <summary>
        /// Same reference semantics as Vertreterliste: no copy on get or set, and no null check on
        /// assignment.
        /// </summary>
        public List<TAB40> MitgliederGlaubigermehrheit
        {
            get
            {
                return this._mitgliederGlaubigermehrheit;
            }
            set
            {
                this._mitgliederGlaubigermehrheit = value;
            }
        }

        /// <summary>
        /// Satzkennzeichen and GlaeubigerNr are the only properties marked ShowInFrontend(false);
        /// every other attributed property in the class is marked true. Satzkennzeichen is also one
        /// of only two properties with a non-empty Description, the other being Bankverbindung.
        /// </summary>
        [Nicename("Satzkennzeichen"), Description("Satzkennzeichen"), DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(0)]
        public int Satzkennzeichen
        {
            get
            {
                return this._satzkennzeichen;
            }
            set
            {
                this._satzkennzeichen = value;
            }
        }

        /// <summary>
        /// Int-typed position 1. Like Satzkennzeichen it has no Length attribute; in this class
        /// Length appears only on string properties, and every string property has one.
        /// </summary>
        [Nicename("Nr. des Anmeldegläubiger"), Description(""), DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public int GlaeubigerNr
        {
            get
            {
                return this._glaeubigerNr;
            }
            set
            {
                this._glaeubigerNr = value;
            }
        }

        /// <summary>
        /// Length(20) is metadata only. This setter neither truncates nor checks it, so a longer
        /// value can be stored directly through the property.
        /// </summary>
        [Nicename("Anrede"), Description(""), DataType("string"), Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(2)]
        public string Anrede
        {
            get
            {
                return this._anrede;
            }
            set
            {
                this._anrede = value;
            }
        }

        [Nicename("Titel"), Description(""), DataType("string"), Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
        public string Titel
        {
            get
            {
                return this._titel;
            }
            set
            {
                this._titel = value;
            }
        }

        [Nicename("Vorname"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(4)]
        public string Vorname
        {
            get
            {
                return this._vorname;
            }
            set
            {
                this._vorname = value;
            }
        }

        /// <summary>
        /// Length(255) is the largest maximum in the class, shared with WeitereAnschrift and
        /// HandelndUnter.
        /// </summary>
        [Nicename("Nachname"), Description(""), DataType("string"), Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(5)]
        public string Nachname
        {
            get
            {
                return this._nachname;
            }
            set
            {
                this._nachname = value;
            }
        }

        [Nicename("Namenszusatz"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
        public string Namenszusatz
        {
            get
            {
                return this._namenszusatz;
            }
            set
            {
                this._namenszusatz = value;
            }
        }

        [Nicename("Strasse"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(7)]
        public string Strasse
        {
            get
            {
                return this._strasse;
            }
            set
            {
                this._strasse = value;
            }
        }

        [Nicename("Hausnummer"), Description(""), DataType("string"), Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(8)]
        public string Hausnummer
        {
            get
            {
                return this._hausnummer;
            }
            set
            {
                this._hausnummer = value;
            }
        }

        [Nicename("Landeskennzeichen"), Description(""), DataType("string"), Length(5)]
        [ShowInFrontend(true)]
        [FieldNumber(9)]
        public string Landeskennzeichen
        {
            get
            {
                return this._landeskennzeichen;
            }
            set
            {
                this._landeskennzeichen = value;
            }
        }

        /// <summary>
        /// Postal codes are held as strings with Length(10) rather than as numbers, so leading
        /// zeros are kept as written; PlzPostfach at position 12 follows the same rule.
        /// </summary>
        [Nicename("Postleitzahl"), Description(""), DataType("string"), Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(10)]
        public string Plz
        {
            get
            {
                return this._plz;
            }
            set
            {
                this._plz = value;
            }
        }

        [Nicename("Ort"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(11)]
        public string Ort
        {
            get
            {
                return this._ort;
            }
            set
            {
                this._ort = value;
            }
        }

        /// <summary>
        /// Nothing in this class requires either the fields at positions 7 to 11 or these fields at
        /// 12 to 14 to be filled; all of them are plain strings that may be null or empty.
        /// </summary>
        [Nicename("Postleitzahl für Postfach"), Description(""), DataType("string"), Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(12)]
        public string PlzPostfach
        {
            get
            {
                return this._plzPostfach;
            }
            set
            {
                this._plzPostfach = value;
            }
        }

        [Nicename("Bezeichnung des Postfachs"), Description(""), DataType("string"), Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(13)]
        public string BezeichnungPostfach
        {
            get
            {
                return this._bezeichnungPostfach;
            }
            set
            {
                this._bezeichnungPostfach = value;
            }
        }

        [Nicename("Nummer des Postfachs"), Description(""), DataType("string"), Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(14)]
        public string NummerPostfach
        {
            get
            {
                return this._nummerPostfach;
            }
            set
            {
                this._nummerPostfach = value;
            }
        }

        [Nicename("Zusatz zu Anschrift"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(15)]
        public string ZusatzAnschrift
        {
            get
            {
                return this._zusatzAnschrift;
            }
            set
            {
                this._zusatzAnschrift = value;
            }
        }

        [Nicename("Weitere Anschrift"), Description(""), DataType("string"), Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(16)]
        public string WeitereAnschrift
        {
            get
            {
                return this._weitereAnschrift;
            }
            set
            {
                this._weitereAnschrift = value;
            }
        }

        [Nicename("Telefonnummer"), Description(""), DataType("string"), Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(17)]
        public string Telefon
        {
            get
            {
                return this._telefon;
            }
            set
            {
                this._telefon = value;
            }
        }

        [Nicename("Telefaxnummer"), Description(""), DataType("string"), Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(18)]
        public string Fax
        {
            get
            {
                return this._fax;
            }
            set
            {
                this._fax = value;
            }
        }

        [Nicename("Email Adresse"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(19)]
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }

        /// <summary>
        /// "Name der Bank" is one of the two non-empty descriptions. Bankverbindung, Blz and
        /// Kontonummer are plain strings with lengths 50, 15 and 15, so these values are kept as
        /// text without numeric parsing.
        /// </summary>
        [Nicename("Bankverbindung"), Description("Name der Bank"), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(20)]
        public string Bankverbindung
        {
            get
            {
                return this._bankverbindung;
            }
            set
            {
                this._bankverbindung = value;
            }
        }

        [Nicename("Bankleitzahl"), Description(""), DataType("string"), Length(15)]
        [ShowInFrontend(true)]
        [FieldNumber(21)]
        public string Blz
        {
            get
            {
                return this._blz;
            }
            set
            {
                this._blz = value;
            }
        }

        [Nicename("Kontonummer"), Description(""), DataType("string"), Length(15)]
        [ShowInFrontend(true)]
        [FieldNumber(22)]
        public string Kontonummer
        {
            get
            {
                return this._kontonummer;
            }
            set
            {
                this._kontonummer = value;
            }
        }

        [Nicename("Zustellungsart"), Description(""), DataType("string"), Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(23)]
        public string Zustellungsart
        {
            get
            {
                return this._zustellungsart;
            }
            set
            {
                this._zustellungsart = value;
            }
        }

        [Nicename("Geschäftszeichen"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(24)]
        public string Geschaeftzeichen
        {
            get
            {
                return this._geschaeftzeichen;
            }
            set
            {
                this._geschaeftzeichen = value;
            }
        }

        [Nicename("Ansprechpartner"), Description(""), DataType("string"), Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(25)]
        public string Ansprechpartner
        {
            get
            {
                return this._ansprechpartner;
            }
            set
            {
                this._ansprechpartner = value;
            }
        }

        /// <summary>
        /// Boolean property with no Length; its value comes from the bool cast at position 26 in
        /// the constructor.
        /// </summary>
        [Nicename("Natürliche Person"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(26)]
        public bool NatPerson
        {
            get
            {
                return this._natPerson;
            }
            set
            {
                this._natPerson = value;
            }
        }

        [Nicename("Beruf"), Description(""), DataType("string"), Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(27)]
        public string Beruf
        {
            get
            {
                return this._beruf;
            }
            set
            {
                this._beruf = value;
            }
        }

        /// <summary>
        /// After the parameterless constructor, or when never set, this returns DateTime.MinValue,
        /// not null, because the property type is non-nullable; the same holds for
        /// PkhBeschlussdatum and PkhWiderruf.
        /// </summary>
        [Nicename("Geburtsdatum"), Description(""), DataType("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(28)]
        public DateTime Geburtsdatum
        {
            get
            {
                return this._geburtsdatum;
            }
            set
            {
                this._geburtsdatum = value;
            }
        }

        [Nicename("Geburtsname"), Description(""), DataType("string"), Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(29)]
        public string Geburtsname
        {
            get
            {
                return this._geburtsname;
            }
            set
            {
                this._geburtsname = value;
            }
        }

        [Nicename("Übertragungsweg"), Description(""), DataType("string"), Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(30)]
        public string Uebertragungsweg
        {
            get
            {
                return this._uebertragungsweg;
            }
            set
            {
                this._uebertragungsweg = value;
            }
        }

        [Nicename("Handelnd unter"), Description(""), DataType("string"), Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(31)]
        public string HandelndUnter
        {
            get
            {
                return this._handelndUnter;
            }
            set
            {
                this._handelndUnter = value;
            }
        }

        /// <summary>
        /// Positions 32 to 38 form a run of seven independent bool flags. The class places no
        /// constraint between them, so any combination, including all true, is stored as given.
        /// </summary>
        [Nicename("Massegläubiger"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(32)]
        public bool Masseglaeubiger
        {
            get
            {
                return this._masseglaeubiger;
            }
            set
            {
                this._masseglaeubiger = value;
            }
        }

        [Nicename("Absonderungsgläubiger"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(33)]
        public bool Absonderungsglaeubiger
        {
            get
            {
                return this._absonderungsglaeubiger;
            }
            set
            {
                this._absonderungsglaeubiger = value;
            }
        }

        [Nicename("Antragsteller"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(34)]
        public bool Antragsteller
        {
            get
            {
                return this._antragsteller;
            }
            set
            {
                this._antragsteller = value;
            }
        }

        [Nicename("Antragsteller Versagung RSB"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(35)]
        public bool VersagungRSB
        {
            get
            {
                return this._versagungRSB;
            }
            set
            {
                this._versagungRSB = value;
            }
        }

        [Nicename("Einwendung Verteilungsverzeichnis"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(36)]
        public bool EinwendungVertVerz
        {
            get
            {
                return this._einwendungVertVerz;
            }
            set
            {
                this._einwendungVertVerz = value;
            }
        }

        [Nicename("Nachranggläubiger"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(37)]
        public bool Nachrangglaeubiger
        {
            get
            {
                return this._nachrangglaeubiger;
            }
            set
            {
                this._nachrangglaeubiger = value;
            }
        }

        [Nicename("Gläubigergemeinschaft"), Description(""), DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(38)]
        public bool GlaeubigerGemeinschaft
        {
            get
            {
                return this._glaeubigerGemeinschaft;
            }
            set
            {
                this._glaeubigerGemeinschaft = value;
            }
        }

        /// <summary>
        /// Length(2) is the smallest string maximum in the class; like the other lengths, the
        /// setter does not enforce it.
        /// </summary>
        [Nicename("Währung"), Description(""), DataType("string"), Length(2)]
        [ShowInFrontend(true)]
        [FieldNumber(39)]
        public string Waehrung
        {
            get
            {
                return this._waehrung;
            }
            set
            {
                this._waehrung = value;
            }
        }

        [Nicename("PKH Beschlussdatum"), Description(""), DataType("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(40)]
        public DateTime PkhBeschlussdatum
        {
            get
            {
                return this._pkhBeschlussdatum;
            }
            set
            {
                this._pkhBeschlussdatum = value;
            }
        }

        /// <summary>
        /// The decimal amounts at positions 41 and 42 carry no Length and no range check here, so
        /// zero and negative values are stored unchanged.
        /// </summary>
        [Nicename("PKH Gesamthöhe"), Description(""), DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(41)]
        public decimal PkhGesamthoehe
        {
            get
            {
                return this._pkhGesamthoehe;
            }
            set
            {
                this._pkhGesamthoehe = value;
            }
        }

        [Nicename("PKH Ratenhöhe"), Description(""), DataType("decimal")]
        [ShowInFrontend(true)]
        [FieldNumber(42)]
        public decimal PkhRatenhoehe
        {
            get
            {
                return this._pkhRatenhoehe;
            }
            set
            {
                this._pkhRatenhoehe = value;
            }
        }

        /// <summary>
        /// Last field position, 43. Positions are zero-based, so 0 through 43 gives the 44 entries
        /// the constructor demands.
        /// </summary>
        [Nicename("PKH Widerruf"), Description(""), DataType("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(43)]
        public DateTime PkhWiderruf
        {
            get
            {
                return this._pkhWiderruf;
            }
            set
            {
                this._pkhWiderruf = value;
            }
        }

    }

}
