/*
 * Turns one creditor record, already split into a string array, into a typed object. The parsing
 * constructor first checks the field count against the layout chosen by the owning ITR's Header.
 * It then converts each array position in turn through Attributes.ValidateAndConvertFieldValue and
 * unboxes the result into a backing field. Each value has a property whose FieldNumber attribute
 * equals the array index it is read from, plus display metadata such as Nicename, Length and
 * ShowInFrontend. Two lists of ITR40 and ITR50 objects hang off the record: the parsing
 * constructor starts them empty, and the public setters let callers replace them.
 */
using System;
using System.Collections.Generic;

namespace ExportReader
{
    /// <summary>
    /// Derives from ITRBase, which supplies the Itr property set by the parsing constructor; the
    /// rest of the class is field storage behind attribute-annotated properties.
    /// </summary>
    public class ITR30 : ITRBase
    {
        /// <summary>
        /// Created as an empty list by the parsing constructor, but left null by the parameterless
        /// one, so code reading Vertreterliste has to allow for both.
        /// </summary>
        private List<ITR50> _vertreterliste;
        /// <summary>
        /// Same lifecycle as _vertreterliste: empty after parsing, null after the parameterless
        /// constructor.
        /// </summary>
        private List<ITR40> _mitgliederGlaubigermehrheit;

        /// <summary>
        /// The scalar backing fields below are declared in the same order as the array positions 0
        /// to 35 they are read from, and each field's type matches the cast applied to the helper's
        /// result for that position.
        /// </summary>
        private int _satzkennzeichen;
        private Boolean _glaeubigerArt;
        private int _glaeubigerNr;
        private String _anrede;
        private String _titel;
        private String _vorname;
        private String _nachname;
        private String _namenszusatz;
        private String _strasse;
        private String _hausnummer;
        private String _landeskennzeichen;
        private String _land;
        private String _plz;
        private String _ort;
        private String _plzPostfach;
        private String _bezeichnungPostfach;
        private String _nummerPostfach;
        private String _zusatzAnschrift;
        private String _weitereAnschrift;
        private String _telefon;
        private String _fax;
        private String _email;
        private String _zustellungsart;
        private String _geschaeftzeichen;
        private String _ansprechpartner;
        private String _beruf;
        /// <summary>
        /// As a DateTime value type this field can never hold null; the helper's result for
        /// position 26 is unboxed straight into it.
        /// </summary>
        private DateTime _geburtsdatum;
        private String _geburtsname;
        private String _uebertragungsweg;
        private String _handelndUnter;
        /// <summary>
        /// The five flags from here on come from positions 30 to 34 and are unboxed as Boolean.
        /// </summary>
        private Boolean _masseglaeubiger;
        private Boolean _absonderungsglaeubiger;
        private Boolean _nachrangglaeubiger;
        private Boolean _postempfaenger;
        private Boolean _gesamtglaeubiger;
        /// <summary>
        /// Filled from position 35, the extra trailing field of the Version1000C layout.
        /// </summary>
        private String _safeId;

        /// <summary>
        /// Leaves Itr unset and both lists null; only the parsing constructor initialises them.
        /// </summary>
        public ITR30() { }
        public ITR30(String[] fields, ITR itr) 
        {
            // Assigned before any conversion, so this object already refers to its ITR when it is
            // passed to the helper below.
            Itr = itr;

            // 35 is the field count for every header other than ITR.Version1000C; that version
            // appends one trailing field, so it expects numOfFields + 1 = 36.
            int numOfFields = 35;
            // Example: with the Version1000C header and a 35-element array, 35 != 36, so this
            // throws and the message names 36; with a 36-element array it falls through to the
            // conversion branch.
            if (itr.Header == ITR.Version1000C && fields.Length != (numOfFields + 1))
            {
                throw new Exception("Ein Datensatz vom Typ Gläubiger muss genau " + (numOfFields + 1) + " Felder haben.");
            }
            else if (itr.Header != ITR.Version1000C && fields.Length != numOfFields)
            {
                throw new Exception("Ein Datensatz vom Typ Gläubiger muss genau " + numOfFields + " Felder haben.");
            }
            else
            {
                // Both lists are created only after the count check passes, so a rejected record
                // throws before any state beyond Itr is built.
                _mitgliederGlaubigermehrheit = new List<ITR40>();
                _vertreterliste = new List<ITR50>();

                // Each call returns object, and the cast in front unboxes or converts it. If the
                // returned runtime type differs from the cast, this throws InvalidCastException; a
                // null result cast to Int32, Boolean or DateTime throws NullReferenceException.
                // Changing a field's type therefore means changing both the cast here and whatever
                // the helper yields for that index.
                _satzkennzeichen = (Int32)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
                // Position 1 is stored as GlaeubigerArt, which is shown under the Nicename
                // "Anmeldegläubiger", so the field name and the label differ.
                _glaeubigerArt = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
                _glaeubigerNr = (Int32)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
                // Positions 3 to 25 are all text and are stored exactly as the helper returns
                // them.
                _anrede = (String)Attributes.ValidateAndConvertFieldValue(fields, 3, this);
                _titel = (String)Attributes.ValidateAndConvertFieldValue(fields, 4, this);
                _vorname = (String)Attributes.ValidateAndConvertFieldValue(fields, 5, this);
                _nachname = (String)Attributes.ValidateAndConvertFieldValue(fields, 6, this);
                _namenszusatz = (String)Attributes.ValidateAndConvertFieldValue(fields, 7, this);
                _strasse = (String)Attributes.ValidateAndConvertFieldValue(fields, 8, this);
                _hausnummer = (String)Attributes.ValidateAndConvertFieldValue(fields, 9, this);
                _landeskennzeichen = (String)Attributes.ValidateAndConvertFieldValue(fields, 10, this);
                _land = (String)Attributes.ValidateAndConvertFieldValue(fields, 11, this);
                _plz = (String)Attributes.ValidateAndConvertFieldValue(fields, 12, this);
                _ort = (String)Attributes.ValidateAndConvertFieldValue(fields, 13, this);
                _plzPostfach = (String)Attributes.ValidateAndConvertFieldValue(fields, 14, this);
                _bezeichnungPostfach = (String)Attributes.ValidateAndConvertFieldValue(fields, 15, this);
                _nummerPostfach = (String)Attributes.ValidateAndConvertFieldValue(fields, 16, this);
                _zusatzAnschrift = (String)Attributes.ValidateAndConvertFieldValue(fields, 17, this);
                _weitereAnschrift = (String)Attributes.ValidateAndConvertFieldValue(fields, 18, this);
                _telefon = (String)Attributes.ValidateAndConvertFieldValue(fields, 19, this);
                _fax = (String)Attributes.ValidateAndConvertFieldValue(fields, 20, this);
                _email = (String)Attributes.ValidateAndConvertFieldValue(fields, 21, this);
                _zustellungsart = (String)Attributes.ValidateAndConvertFieldValue(fields, 22, this);
                _geschaeftzeichen = (String)Attributes.ValidateAndConvertFieldValue(fields, 23, this);
                _ansprechpartner = (String)Attributes.ValidateAndConvertFieldValue(fields, 24, this);
                _beruf = (String)Attributes.ValidateAndConvertFieldValue(fields, 25, this);
                // Position 26 is the only date in the record; it sits between the text fields
                // Beruf and Geburtsname.
                _geburtsdatum = (DateTime)Attributes.ValidateAndConvertFieldValue(fields, 26, this);
                _geburtsname = (String)Attributes.ValidateAndConvertFieldValue(fields, 27, this);
                _uebertragungsweg = (String)Attributes.ValidateAndConvertFieldValue(fields, 28, this);
                _handelndUnter = (String)Attributes.ValidateAndConvertFieldValue(fields, 29, this);
                // Positions 30 to 34 are the five consecutive Boolean creditor flags; keep their
                // order in step with FieldNumber 30 to 34 on the matching properties.
                _masseglaeubiger = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 30, this);
                _absonderungsglaeubiger = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 31, this);
                _nachrangglaeubiger = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 32, this);
                _postempfaenger = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 33, this);
                _gesamtglaeubiger = (Boolean)Attributes.ValidateAndConvertFieldValue(fields, 34, this);
                // Position 35 matches SafeId, whose property is the only one carrying
                // OnlyInVersion(ITR.Version1000C), the version that gets the 36-field count above.
                _safeId = (String)Attributes.ValidateAndConvertFieldValue(fields, 35, this);
            }
        }

        /// <summary>
        /// Returns the stored list reference itself, so adding to the returned list changes this
        /// record; the setter swaps the whole list and stores whatever it is given, including null.
        /// </summary>
        public List<ITR50> Vertreterliste
        {
            get { return _vertreterliste; }
            set { _vertreterliste = value; }
        }

        /// <summary>
        /// Behaves like Vertreterliste: it hands out the live list, and the setter replaces it
        /// without a check.
        /// </summary>
        public List<ITR40> MitgliederGlaubigermehrheit
        {
            get { return _mitgliederGlaubigermehrheit; }
            set { _mitgliederGlaubigermehrheit = value; }
        }

        /// <summary>
        /// Every value property repeats this attribute group. Its FieldNumber equals the index the
        /// constructor reads for that property, so adding or moving a field means updating the
        /// attribute, the constructor index and the count check together.
        /// </summary>
        [Nicename("Satzkennzeichen")]
        [Description("Satzkennzeichen")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(0)]
        public Int32 Satzkennzeichen
        {
            get { return _satzkennzeichen; }
            set { _satzkennzeichen = value; }
        }

        /// <summary>
        /// Its Nicename differs from the property name, and its Description is empty, as it is for
        /// most properties here.
        /// </summary>
        [Nicename("Anmeldegläubiger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(1)]
        public Boolean GlaeubigerArt
        {
            get { return _glaeubigerArt; }
            set { _glaeubigerArt = value; }
        }

        /// <summary>
        /// GlaeubigerNr and Satzkennzeichen are the only two properties marked
        /// ShowInFrontend(false); every other property is marked true.
        /// </summary>
        [Nicename("Nr. des Gläubigers")]
        [Description("Interne Nummerierung des Gläubigers (beim Insolvenzverwalter eindeutig innerhalb des Verfahrens)")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(2)]
        public Int32 GlaeubigerNr
        {
            get { return _glaeubigerNr; }
            set { _glaeubigerNr = value; }
        }

        /// <summary>
        /// Length gives the declared maximum for each string field, for example 20 here and 255 for
        /// Nachname, WeitereAnschrift and HandelndUnter; this class itself never compares a value
        /// against it.
        /// </summary>
        [Nicename("Anrede")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(3)]
        public String Anrede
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
        public String Titel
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
        public String Vorname
        {
            get { return _vorname; }
            set { _vorname = value; }
        }

        /// <summary>
        /// Nachname allows 255, five times the 50 allowed for Vorname.
        /// </summary>
        [Nicename("Nachname")]
        [Description("")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(6)]
        public String Nachname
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
        public String Namenszusatz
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
        public String Strasse
        {
            get { return _strasse; }
            set { _strasse = value; }
        }

        /// <summary>
        /// Hausnummer is text of at most 10, so values with letters or ranges fit as written.
        /// </summary>
        [Nicename("Hausnummer")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(9)]
        public String Hausnummer
        {
            get { return _hausnummer; }
            set { _hausnummer = value; }
        }

        /// <summary>
        /// Landeskennzeichen (length 5) and Land (length 50) are separate fields read from adjacent
        /// positions 10 and 11.
        /// </summary>
        [Nicename("Landeskennzeichen")]
        [Description("")]
        [DataType("string")]
        [Length(5)]
        [ShowInFrontend(true)]
        [FieldNumber(10)]
        public String Landeskennzeichen
        {
            get { return _landeskennzeichen; }
            set { _landeskennzeichen = value; }
        }

        [Nicename("Land")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(11)]
        public String Land
        {
            get { return _land; }
            set { _land = value; }
        }

        /// <summary>
        /// The postal code is held as a string of at most 10, so leading zeros survive where an
        /// integer would drop them.
        /// </summary>
        [Nicename("Postleitzahl")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(12)]
        public String Plz
        {
            get { return _plz; }
            set { _plz = value; }
        }

        [Nicename("Ort")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(13)]
        public String Ort
        {
            get { return _ort; }
            set { _ort = value; }
        }

        /// <summary>
        /// Post-office-box data uses its own postal code (position 14), separate from the
        /// street-address Plz at position 12.
        /// </summary>
        [Nicename("Postleitzahl für Postfach")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(14)]
        public String PlzPostfach
        {
            get { return _plzPostfach; }
            set { _plzPostfach = value; }
        }

        [Nicename("Bezeichnung des Postfachs")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(15)]
        public String BezeichnungPostfach
        {
            get { return _bezeichnungPostfach; }
            set { _bezeichnungPostfach = value; }
        }

        [Nicename("Nummer des Postfachs")]
        [Description("")]
        [DataType("string")]
        [Length(10)]
        [ShowInFrontend(true)]
        [FieldNumber(16)]
        public String NummerPostfach
        {
            get { return _nummerPostfach; }
            set { _nummerPostfach = value; }
        }

        /// <summary>
        /// ZusatzAnschrift allows 50 while WeitereAnschrift allows 255, though both are free-text
        /// address additions.
        /// </summary>
        [Nicename("Zusatz zu Anschrift")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(17)]
        public String ZusatzAnschrift
        {
            get { return _zusatzAnschrift; }
            set { _zusatzAnschrift = value; }
        }

        [Nicename("Weitere Anschrift")]
        [Description("")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(18)]
        public String WeitereAnschrift
        {
            get { return _weitereAnschrift; }
            set { _weitereAnschrift = value; }
        }

        /// <summary>
        /// Telefon and Fax share the same length limit of 20 and are read from neighbouring
        /// positions 19 and 20.
        /// </summary>
        [Nicename("Telefonnummer")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(19)]
        public String Telefon
        {
            get { return _telefon; }
            set { _telefon = value; }
        }

        [Nicename("Telefaxnummer")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(20)]
        public String Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        [Nicename("Email Adresse")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(21)]
        public String Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// Zustellungsart and Uebertragungsweg are both free-text strings, with maximum lengths of
        /// 20 and 30.
        /// </summary>
        [Nicename("Zustellungsart")]
        [Description("")]
        [DataType("string")]
        [Length(20)]
        [ShowInFrontend(true)]
        [FieldNumber(22)]
        public String Zustellungsart
        {
            get { return _zustellungsart; }
            set { _zustellungsart = value; }
        }

        [Nicename("Geschäftszeichen")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(23)]
        public String Geschaeftzeichen
        {
            get { return _geschaeftzeichen; }
            set { _geschaeftzeichen = value; }
        }

        [Nicename("Ansprechpartner")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(24)]
        public String Ansprechpartner
        {
            get { return _ansprechpartner; }
            set { _ansprechpartner = value; }
        }

        [Nicename("Beruf")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(25)]
        public String Beruf
        {
            get { return _beruf; }
            set { _beruf = value; }
        }

        /// <summary>
        /// This is the only value property without a Length attribute; its DataType is "DateTime"
        /// rather than "string".
        /// </summary>
        [Nicename("Geburtsdatum")]
        [Description("")]
        [DataType("DateTime")]
        [ShowInFrontend(true)]
        [FieldNumber(26)]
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
        [FieldNumber(27)]
        public String Geburtsname
        {
            get { return _geburtsname; }
            set { _geburtsname = value; }
        }

        [Nicename("Übertragungsweg")]
        [Description("")]
        [DataType("string")]
        [Length(30)]
        [ShowInFrontend(true)]
        [FieldNumber(28)]
        public String Uebertragungsweg
        {
            get { return _uebertragungsweg; }
            set { _uebertragungsweg = value; }
        }

        /// <summary>
        /// HandelndUnter is the last string before the Boolean block and allows 255.
        /// </summary>
        [Nicename("Handelnd unter")]
        [Description("")]
        [DataType("string")]
        [Length(255)]
        [ShowInFrontend(true)]
        [FieldNumber(29)]
        public String HandelndUnter
        {
            get { return _handelndUnter; }
            set { _handelndUnter = value; }
        }

        /// <summary>
        /// Each of the five flag properties exposes one Boolean read in the constructor, in the
        /// same field order as positions 30 to 34.
        /// </summary>
        [Nicename("Massegläubiger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(30)]
        public Boolean Masseglaeubiger
        {
            get { return _masseglaeubiger; }
            set { _masseglaeubiger = value; }
        }

        [Nicename("Absonderungsgläubiger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(31)]
        public Boolean Absonderungsglaeubiger
        {
            get { return _absonderungsglaeubiger; }
            set { _absonderungsglaeubiger = value; }
        }

        [Nicename("Nachranggläubiger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(32)]
        public Boolean Nachrangglaeubiger
        {
            get { return _nachrangglaeubiger; }
            set { _nachrangglaeubiger = value; }
        }

        /// <summary>
        /// Postempfaenger is position 33, directly before Gesamtglaeubiger at position 34, the last
        /// field both layouts share.
        /// </summary>
        [Nicename("Postempfänger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(33)]
        public Boolean Postempfaenger
        {
            get { return _postempfaenger; }
            set { _postempfaenger = value; }
        }

        [Nicename("Gesamtgläubiger")]
        [Description("")]
        [DataType("bool")]
        [ShowInFrontend(true)]
        [FieldNumber(34)]
        public Boolean Gesamtglaeubiger
        {
            get { return _gesamtglaeubiger; }
            set { _gesamtglaeubiger = value; }
        }

        /// <summary>
        /// FieldNumber 35 is the extra position that only the 36-field count allows for, which is
        /// why this property alone carries the OnlyInVersion attribute below.
        /// </summary>
        [Nicename("SAFE-ID oder De-Mail-Adresse")]
        [Description("Rechtsverbindlicher elektronischer Kommunikationsweg")]
        [DataType("string")]
        [Length(100)]
        [ShowInFrontend(true)]
        [FieldNumber(35)]
        [OnlyInVersion(ITR.Version1000C)] //letztes Feldd ist optional (eLink)
        public String SafeId
        {
            get { return _safeId; }
            set { _safeId = value; }
        }        
    }
}
