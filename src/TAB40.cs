/*
 * Holds one member of a creditor group read from a record of 33 text fields. The field constructor
 * checks the count, converts each entry by index through Attributes.ValidateAndConvertFieldValue,
 * and casts the boxed result into a backing field. The attributes on each property describe the
 * same column again (display name, data type, maximum length, frontend visibility, field index),
 * so every index used in the constructor must equal the FieldNumber of the property it fills.
 * ListViewText and ListViewValue derive a label and a value from the parsed name and member
 * number. Vertreterliste starts empty and is not filled from the fields. There is no ITR reference
 * and no version handling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ExportReader
{
    /// <summary>
    /// Reader für die Gläubigerdatensatz.
    /// </summary>
    public class TAB40
    {
        /// <summary>
        /// Created, empty, only by the field constructor. After the parameterless constructor it
        /// stays null until assigned.
        /// </summary>
        List<ITR55> _vertreterliste;

        /// <summary>
        /// Backing fields in the order of columns 0 to 32 read by the field constructor.
        /// </summary>
        private int _satzkennzeichen;   //40
        private int _glaeubigerMehrheitNr;  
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
        /// <summary>
        /// The only bool column (27). Together with _geburtsdatum (29) and the three int numbers (0
        /// to 2), it is one of the few columns not kept as text.
        /// </summary>
        private bool _natPerson;  
        private string _beruf; 
        private DateTime _geburtsdatum;
        private string _geburtsname; 
        private string _uebertragungsart; 
        private string _handelndUnter; 

        /// <summary>
        /// Leaves every field at its default: numbers 0, the flag false, strings and Vertreterliste
        /// null, and Geburtsdatum DateTime.MinValue.
        /// </summary>
        public TAB40()
        {
        }
        /// <summary>
        /// fields must hold exactly 33 entries. There is no try/catch here, so a count or
        /// conversion error leaves the constructor directly.
        /// </summary>
        public TAB40(String[] fields)
        {
            // 33 covers indices 0 to 32 below. Adding a column means raising this number, adding a
            // conversion and adding a property with the next FieldNumber.
            int fieldCount = 33; //'Anzahl Felder' + 1 

            // Checked before the list is created or any field is converted, so a 32-field line
            // throws here.
            if (fields.Length != fieldCount)
                throw new Exception("Ein Datensatz vom Typ Gläubigergemeinschaftsmitglied muss genau " + fieldCount.ToString() + " Felder haben.");

            // Starts empty because no column of this record adds representatives to it.
            _vertreterliste = new List<ITR55>();

            
            // Each call pairs index i with the property whose FieldNumber is i and returns a boxed
            // value. The cast must match the property type, or unboxing throws
            // InvalidCastException.
            _satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields,0, this);
            _glaeubigerMehrheitNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
            _glaeubigerNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
            _anrede = (string)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
            _titel = (string)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
            _vorname = (string)Attributes.ValidateAndConvertFieldValue(fields, 5, this); //Vorname
            _nachname = (string)Attributes.ValidateAndConvertFieldValue(fields, 6, this); //Nachname
            _namenszusatz = (string)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
            _strasse = (string)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
            _hausnummer = (string)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
            _landeskennzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
            _plz = (string)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
            _ort = (string)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
            _plzPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 13, this);
            _bezeichnungPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 14, this);
            _nummerPostfach = (string)Attributes.ValidateAndConvertFieldValue(fields, 15, this);
            _zusatzAnschrift = (string)Attributes.ValidateAndConvertFieldValue(fields, 16, this);
            _weitereAnschrift = (string)Attributes.ValidateAndConvertFieldValue(fields, 17, this);
            _telefon = (string)Attributes.ValidateAndConvertFieldValue(fields, 18, this);
            _fax = (string)Attributes.ValidateAndConvertFieldValue(fields, 19, this);
            _email = (string)Attributes.ValidateAndConvertFieldValue(fields, 20, this);
            _bankverbindung = (string)Attributes.ValidateAndConvertFieldValue(fields, 21, this);
            _blz = (string)Attributes.ValidateAndConvertFieldValue(fields, 22, this);
            _kontonummer = (string)Attributes.ValidateAndConvertFieldValue(fields, 23, this);
            _zustellungsart = (string)Attributes.ValidateAndConvertFieldValue(fields, 24, this);
            _geschaeftzeichen = (string)Attributes.ValidateAndConvertFieldValue(fields, 25, this);
            _ansprechpartner = (string)Attributes.ValidateAndConvertFieldValue(fields, 26, this);
            // Column 27 becomes the bool, e.g. "1" gives true and an empty value gives false.
            _natPerson = (bool)Attributes.ValidateAndConvertFieldValue(fields, 27, this);
            _beruf = (string)Attributes.ValidateAndConvertFieldValue(fields, 28, this);
            // Column 29 is a date. Since DateTime cannot hold null, an empty birth date becomes
            // DateTime.MinValue.
            _geburtsdatum = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 29, this);
            _geburtsname = (string)Attributes.ValidateAndConvertFieldValue(fields, 30, this);
            _uebertragungsart = (string)Attributes.ValidateAndConvertFieldValue(fields, 31, this);
            // Index 32 is the last column read, matching fieldCount - 1.
            _handelndUnter = (string)Attributes.ValidateAndConvertFieldValue(fields, 32, this);
        }

        /// <summary>
        /// Joins the last name and first name: Nachname "Berg" and Vorname "Jan" give "Berg, Jan",
        /// while an empty Vorname gives just "Berg" with no trailing comma. Vorname must not be
        /// null, since its Length is read.
        /// </summary>
        public string ListViewText
        {
            get
            {
                return this.Nachname + (this.Vorname.Length > 0? ", " + this.Vorname : ""); 
            }
        }
        /// <summary>
        /// Uses the member number from column 1, not GlaeubigerNr from column 2; e.g. 7 gives "7".
        /// Together with ListViewText it describes one list entry.
        /// </summary>
        public string ListViewValue
        {
            get
            {
                return this.GlaeubigerMehrheitNr.ToString();
            }
        }

        /// <summary>
        /// Carries no attributes, so the attribute reader reports it with its property name, no
        /// data type and FieldNumber -1; it is tied to no column.
        /// </summary>
        public List<ITR55> Vertreterliste
        {
            get { return _vertreterliste; }
            set { _vertreterliste = value; }
        }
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
        /// Feeds ListViewValue, so it is the number that identifies this member in list display.
        /// </summary>
        [Nicename("Nr. des Mitglieds der Gläubigergemeinschaft")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public int GlaeubigerMehrheitNr
        {
            get { return _glaeubigerMehrheitNr; }
            set { _glaeubigerMehrheitNr = value; }
        }
        /// <summary>
        /// Only the number of the registering creditor is kept. This class does not resolve it to a
        /// creditor record.
        /// </summary>
        [Nicename("Nr. des Anmeldegläubiger")]
        [Description("")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(2)]
        public int GlaeubigerNr
        {
            get { return _glaeubigerNr; }
            set { _glaeubigerNr = value; }
        }
        /// <summary>
        /// Length on the string properties is a maximum character count: a longer text in that
        /// column makes construction throw.
        /// </summary>
        [Nicename("Anrede")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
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
        [FieldNumber(4)]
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
        [FieldNumber(5)]
        public string Vorname
        {
            get { return _vorname; }
            set { _vorname = value; }
        }
        [Nicename("Nachname")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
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
        [FieldNumber(7)]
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
        [FieldNumber(8)]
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
        [FieldNumber(9)]
        public string Hausnummer
        {
            get { return _hausnummer; }
            set { _hausnummer = value; }
        }
        /// <summary>
        /// Length(5) limits the country code to five characters.
        /// </summary>
        [Nicename("Landeskennzeichen")]
        [Description("")]
        [DataType("string")]
        [Length(5)]
        [ShowInFrontend(true)]
        [FieldNumber(10)]
        public string Landeskennzeichen
        {
            get { return _landeskennzeichen; }
            set { _landeskennzeichen = value; }
        }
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
        [Nicename("Weitere Anschrift")]
        [Description("")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(17)]
        public string WeitereAnschrift
        {
            get { return _weitereAnschrift; }
            set { _weitereAnschrift = value; }
        }
        [Nicename("Telefonnummer")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(18)]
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
        [FieldNumber(19)]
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
        [FieldNumber(20)]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        /// <summary>
        /// Per its Description this column holds the bank's name. Bank code and account number
        /// follow in columns 22 and 23.
        /// </summary>
        [Nicename("Bankverbindung")]
        [Description("Name der Bank")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(21)]
        public string Bankverbindung
        {
            get { return _bankverbindung; }
            set { _bankverbindung = value; }
        }
        [Nicename("Bankleitzahl")]
        [Description("")]
        [DataType("string")]
        [Length(15)]
        [ShowInFrontend(true)]
        [FieldNumber(22)]
        public string Blz
        {
            get { return _blz; }
            set { _blz = value; }
        }
        [Nicename("Kontonummer")]
        [Description("")]
        [DataType("string")]
        [Length(15)]
        [ShowInFrontend(true)]
        [FieldNumber(23)]
        public string Kontonummer
        {
            get { return _kontonummer; }
            set { _kontonummer = value; }
        }
        [Nicename("Zustellungsart")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(24)]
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
        [FieldNumber(25)]
        public string Geschaeftzeichen
        {
            get { return _geschaeftzeichen; }
            set { _geschaeftzeichen = value; }
        }
        [Nicename("Ansprechpartner")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(26)]
        public string Ansprechpartner
        {
            get { return _ansprechpartner; }
            set { _ansprechpartner = value; }
        }
        [Nicename("Natürliche Person")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(27)]
        public bool NatPerson
        {
            get { return _natPerson; }
            set { _natPerson = value; }
        }
        [Nicename("Beruf")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(28)]
        public string Beruf
        {
            get { return _beruf; }
            set { _beruf = value; }
        }
        /// <summary>
        /// Has no Length, as with the int and bool properties; only string columns carry a maximum
        /// length.
        /// </summary>
        [Nicename("Geburtsdatum")]
        [Description("")]
        [DataType("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(29)]
        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            set { _geburtsdatum = value; }
        }
        [Nicename("Geburtsname")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(30)]
        public string Geburtsname
        {
            get { return _geburtsname; }
            set { _geburtsname = value; }
        }
        [Nicename("Übertragungsart")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(31)]
        public string Uebertragungsart
        {
            get { return _uebertragungsart; }
            set { _uebertragungsart = value; }
        }
        /// <summary>
        /// FieldNumber 32 is the highest, matching the field count of 33.
        /// </summary>
        [Nicename("Handelnd unter")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(32)]
        public string HandelndUnter
        {
            get { return _handelndUnter; }
            set { _handelndUnter = value; }
        }
    }
}
