/*
 * Represents one Gläubigermehrheitsmitglied record from an export line that has already been split
 * into string fields. The parsing constructor first checks the field count against the owning
 * ITR's Header. It then converts each field by position with
 * Attributes.ValidateAndConvertFieldValue and stores the typed result in a backing field. Every
 * metadata-tagged property carries a FieldNumber equal to the index the constructor reads for it,
 * so the constructor order and the attributes must change together. Vertreterliste starts empty
 * and this class adds nothing to it, while ListViewText and ListViewValue build display strings
 * from the parsed name and member number.
 */
using System;
using System.Collections.Generic;

namespace ExportReader {
	/// <summary>
	/// Gläubigermehrheitsmitglied
	/// </summary>
	public class ITR40 : ITRBase {
		/// <summary>
		/// Stays null when the parameterless constructor is used. Only the parsing constructor
		/// replaces it with an empty list, so code that adds representatives to an instance built
		/// the other way must create the list first.
		/// </summary>
		private List<ITR55> _vertreterliste = null;
		/// <summary>
		/// All int backing fields start at 0, which is what an instance created with the
		/// parameterless constructor reports until its setters run.
		/// </summary>
		private int     _satzkennzeichen            = 0;
		private int     _glaeubigerMehrheitNr       = 0;
		private int     _glaeubigerNr               = 0;
		private string  _anrede;
		private string  _titel;
		private string  _vorname;
		private string  _nachname;
		private string  _namenszusatz;
		private string  _strasse;
		private string  _hausnummer;
		private string  _landeskennzeichen;
		private string  _land;
		private string  _plz;
		private string  _ort;
		private string  _plzPostfach;
		private string  _bezeichnungPostfach;
		private string  _nummerPostfach;
		private string  _zusatzAnschrift;
		private string  _weitereAnschrift;
		private string  _telefon;
		private string  _fax;
		private string  _email;
		private string  _zustellungsart;
		private string  _geschaeftzeichen;
		private string  _ansprechpartner;
		private string  _beruf;
		/// <summary>
		/// DateTime.MinValue marks a birth date that was never set; the parsing constructor always
		/// overwrites it with the converted value of field 26.
		/// </summary>
		private DateTime _geburtsdatum               = DateTime.MinValue;
		private string  _geburtsname;
		private string  _uebertragungsweg;
		private string  _handelndUnter;
		/// <summary>
		/// Defaults to false for instances built without parsing; field 30 supplies the value
		/// otherwise.
		/// </summary>
		private bool    _postempfaenger             = false;
		private string  _safeId;

		/// <summary>
		/// constructor
		/// </summary>
		public ITR40() {
		}

		/// <summary>
		/// constructor
		/// </summary>
		public ITR40(string[] fields, ITR itr)
		{
			// Assigned before any field is converted, so the record already carries its owning ITR
			// when it is handed as this to each ValidateAndConvertFieldValue call.
			Itr = itr;
			// 31 is the column count for every header other than ITR.Version1000C. That version
			// adds the SafeId column at index 31, so it demands 32.
			int nCorrect = 31;
			// Example: a Version1000C record split into 31 fields fails here with the message that
			// 32 fields are required.
			if (itr.Header == ITR.Version1000C && fields.Length != nCorrect + 1) {
				throw new Exception(
					"Ein Datensatz vom Typ Gläubigermehrheitsmitglied muss genau " + (nCorrect +1).ToString() + " Felder haben.");
			}
			// Example: a record under any other header with 32 fields fails here with the message
			// that exactly 31 are required. Both checks run before any field is read, so a wrong
			// count is reported before any conversion error could be.
			if (itr.Header != ITR.Version1000C && fields.Length != nCorrect) {
				throw new Exception(
					"Ein Datensatz vom Typ Gläubigermehrheitsmitglied muss genau " + nCorrect.ToString() + " Felder haben.");
			}
			// Created empty before any conversion; the constructor puts no entries into it.
			this._vertreterliste = new List<ITR55>();
			// ValidateAndConvertFieldValue returns an object that this cast unboxes, so its
			// runtime type must match exactly. A boxed int passes, while a null or a differently
			// typed value makes the cast throw (NullReferenceException or InvalidCastException)
			// and aborts construction.
			this._satzkennzeichen        = (int) Attributes.ValidateAndConvertFieldValue(fields, 0, this);
			this._glaeubigerMehrheitNr   = (int) Attributes.ValidateAndConvertFieldValue(fields, 1, this);
			this._glaeubigerNr           = (int) Attributes.ValidateAndConvertFieldValue(fields, 2, this);
			// Reference casts to string accept null, so for the string columns a null conversion
			// result is stored as is and only a non-string object would throw.
			this._anrede                 = (string) Attributes.ValidateAndConvertFieldValue(fields, 3, this);
			this._titel                  = (string) Attributes.ValidateAndConvertFieldValue(fields, 4, this);
			this._vorname                = (string) Attributes.ValidateAndConvertFieldValue(fields, 5, this);
			this._nachname               = (string) Attributes.ValidateAndConvertFieldValue(fields, 6, this);
			this._namenszusatz           = (string) Attributes.ValidateAndConvertFieldValue(fields, 7, this);
			this._strasse                = (string) Attributes.ValidateAndConvertFieldValue(fields, 8, this);
			this._hausnummer             = (string) Attributes.ValidateAndConvertFieldValue(fields, 9, this);
			this._landeskennzeichen      = (string) Attributes.ValidateAndConvertFieldValue(fields, 10, this);
			this._land                   = (string) Attributes.ValidateAndConvertFieldValue(fields, 11, this);
			this._plz                    = (string) Attributes.ValidateAndConvertFieldValue(fields, 12, this);
			this._ort                    = (string) Attributes.ValidateAndConvertFieldValue(fields, 13, this);
			this._plzPostfach            = (string) Attributes.ValidateAndConvertFieldValue(fields, 14, this);
			this._bezeichnungPostfach    = (string) Attributes.ValidateAndConvertFieldValue(fields, 15, this);
			this._nummerPostfach         = (string) Attributes.ValidateAndConvertFieldValue(fields, 16, this);
			this._zusatzAnschrift        = (string) Attributes.ValidateAndConvertFieldValue(fields, 17, this);
			this._weitereAnschrift       = (string) Attributes.ValidateAndConvertFieldValue(fields, 18, this);
			this._telefon                = (string) Attributes.ValidateAndConvertFieldValue(fields, 19, this);
			this._fax                    = (string) Attributes.ValidateAndConvertFieldValue(fields, 20, this);
			this._email                  = (string) Attributes.ValidateAndConvertFieldValue(fields, 21, this);
			this._zustellungsart         = (string) Attributes.ValidateAndConvertFieldValue(fields, 22, this);
			this._geschaeftzeichen       = (string) Attributes.ValidateAndConvertFieldValue(fields, 23, this);
			this._ansprechpartner        = (string) Attributes.ValidateAndConvertFieldValue(fields, 24, this);
			this._beruf                  = (string) Attributes.ValidateAndConvertFieldValue(fields, 25, this);
			// Same unboxing rule as the int columns: field 26 must come back as a boxed DateTime,
			// not null.
			this._geburtsdatum           = (DateTime) Attributes.ValidateAndConvertFieldValue(fields, 26, this);
			this._geburtsname            = (string) Attributes.ValidateAndConvertFieldValue(fields, 27, this);
			this._uebertragungsweg       = (string) Attributes.ValidateAndConvertFieldValue(fields, 28, this);
			this._handelndUnter          = (string) Attributes.ValidateAndConvertFieldValue(fields, 29, this);
			// Field 30 must come back as a boxed bool; Postempfaenger has no other source in this
			// constructor.
			this._postempfaenger         = (bool) Attributes.ValidateAndConvertFieldValue(fields, 30, this);
			// Index 31 is the SafeId column that the count checks tie to ITR.Version1000C,
			// matching the OnlyInVersion attribute on SafeId.
			this._safeId                 = (string) Attributes.ValidateAndConvertFieldValue(fields, 31, this);
		}

		/// <summary>
		/// for listview display
		/// </summary>
		public string ListViewText {
			get {
				// Joins surname and given name with a comma only when Vorname is non-empty.
				// Nachname "A" with Vorname "B" gives "A, B", and with Vorname "" just "A".
				// Vorname.Length is read directly, so Vorname must not be null here; string
				// concatenation treats a null Nachname as empty.
				return Nachname + (Vorname.Length > 0 ?
					", " + Vorname : "");
			}
		}

		/// <summary>
		/// for listview display
		/// </summary>
		public string ListViewValue {
			get {
				// Uses the member number from field 1 as the display value, e.g.
				// GlaeubigerMehrheitNr 7 yields "7"; an unparsed instance yields "0".
				return GlaeubigerMehrheitNr.ToString();
			}
		}

		/// <summary>
		/// Liste der Vertreter
		/// </summary>
		public List<ITR55> Vertreterliste {
			// Returns the stored list instance itself, so callers that add to it change this
			// record. The setter accepts any list, including null.
			get { return _vertreterliste; }
			set { _vertreterliste = value; }
		}

		/// <summary>
		/// SATZKENNZEICHEN
		/// </summary>
		[Nicename("Satzkennzeichen")]
		[Description("Satzkennzeichen")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(0)]
		public int Satzkennzeichen {
			// Field 0 of the record; marked ShowInFrontend(false) like the other two numeric key
			// columns.
			get { return _satzkennzeichen; }
			set { _satzkennzeichen = value; }
		}

		/// <summary>
		/// Eindeutige Kennzeichnung des Gläubigermehrheitmitglieds.
		/// </summary>
		[Nicename("Nr. des Mitglieds der Gläubigermehrheit")]
		[Description("Interne Nummerierung")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(1)]
		public int GlaeubigerMehrheitNr {
			// Field 1; besides being hidden from the frontend, it is the value ListViewValue turns
			// into text.
			get { return _glaeubigerMehrheitNr; }
			set { _glaeubigerMehrheitNr = value; }
		}

		/// <summary>
		/// Satznummer GLaeubiger (ITR20)
		/// </summary>
		[Nicename("Nr. des Gläubigers")]
		[Description("Verweis auf den Gläubiger")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(2)]
		public int GlaeubigerNr {
			// Field 2 refers to the creditor by number. The class stores it without checking that
			// such a creditor exists.
			get { return _glaeubigerNr; }
			set { _glaeubigerNr = value; }
		}

		/// <summary>
		/// Anrede des Gläubigers, nur bei personenbezogenen Daten.
		/// </summary>
		[Nicename("Anrede")]
		[Description("")]
		[DataType("string")]
		[Length(20)]

		[ShowInFrontend(true)]
		[FieldNumber(3)]
		public string Anrede {
			// As far as this class is concerned, Length(20) is only metadata: the setter stores a
			// string of any length unchanged.
			get { return _anrede; }
			set { _anrede = value; }
		}

		/// <summary>
		/// Titel, nur bei personenbezogenen Daten.
		/// </summary>
		[Nicename("Titel")]
		[Description("")]
		[DataType("string")]
		[Length(20)]

		[ShowInFrontend(true)]
		[FieldNumber(4)]
		public string Titel {
			get { return _titel; }
			set { _titel = value; }
		}

		/// <summary>
		/// Vorname des Gläubigers.
		/// </summary>
		[Nicename("Vorname")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(5)]
		public string Vorname {
			// Vorname decides whether ListViewText gets the comma part; an empty string suppresses
			// it.
			get { return _vorname; }
			set { _vorname = value; }
		}

		/// <summary>
		/// Nachname des Gläubigers.
		/// </summary>
		[Nicename("Nachname")]
		[Description("")]
		[DataType("string")]
		[Length(255)]

		[ShowInFrontend(true)]
		[FieldNumber(6)]
		public string Nachname {
			// Nachname is the first part of ListViewText, which is rebuilt on every read, so a
			// change through this setter shows up in the next display text.
			get { return _nachname; }
			set { _nachname = value; }
		}

		/// <summary>
		/// Namenszusatz des Gläubigers
		/// </summary>
		[Nicename("Namenszusatz")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(7)]
		public string Namenszusatz {
			get { return _namenszusatz; }
			set { _namenszusatz = value; }
		}

		/// <summary>
		/// Strasse des Gläubigers.
		/// </summary>
		[Nicename("Strasse")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(8)]
		public string Strasse {
			get { return _strasse; }
			set { _strasse = value; }
		}

		/// <summary>
		/// Hausnummer des Gläubigers
		/// </summary>
		[Nicename("Hausnummer")]
		[Description("")]
		[DataType("string")]
		[Length(10)]

		[ShowInFrontend(true)]
		[FieldNumber(9)]
		public string Hausnummer {
			get { return _hausnummer; }
			set { _hausnummer = value; }
		}

		/// <summary>
		/// Landeskennzeichen des Staates wo Gläubigers ansässig ist.
		/// </summary>
		[Nicename("Landeskennzeichen")]
		[Description("")]
		[DataType("string")]
		[Length(5)]

		[ShowInFrontend(true)]
		[FieldNumber(10)]
		public string Landeskennzeichen {
			// Landeskennzeichen at field 10 and Land at field 11 are stored independently; nothing
			// here keeps the code and the country name consistent.
			get { return _landeskennzeichen; }
			set { _landeskennzeichen = value; }
		}

		/// <summary>
		/// Staat, wo der Gläubiger ansässig ist.
		/// </summary>
		[Nicename("Land")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(11)]
		public string Land {
			get { return _land; }
			set { _land = value; }
		}

		/// <summary>
		/// Postleitzahl des Gläubigers.
		/// </summary>
		[Nicename("Postleitzahl")]
		[Description("")]
		[DataType("string")]
		[Length(10)]

		[ShowInFrontend(true)]
		[FieldNumber(12)]
		public string Plz {
			get { return _plz; }
			set { _plz = value; }
		}

		/// <summary>
		/// Ort des Gläubigers.
		/// </summary>
		[Nicename("Ort")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(13)]
		public string Ort {
			get { return _ort; }
			set { _ort = value; }
		}

		/// <summary>
		/// Postleitzahl des Postfachs des Gläubigers.
		/// </summary>
		[Nicename("Postleitzahl für Postfach")]
		[Description("")]
		[DataType("string")]
		[Length(10)]

		[ShowInFrontend(true)]
		[FieldNumber(14)]
		public string PlzPostfach {
			get { return _plzPostfach; }
			set { _plzPostfach = value; }
		}

		/// <summary>
		/// Bezeichnung des Postfachs des Gläubigers, in der Regel 'Postfach'.
		/// </summary>
		[Nicename("Bezeichnung des Postfachs")]
		[Description("")]
		[DataType("string")]
		[Length(30)]

		[ShowInFrontend(true)]
		[FieldNumber(15)]
		public string BezeichnungPostfach {
			get { return _bezeichnungPostfach; }
			set { _bezeichnungPostfach = value; }
		}

		/// <summary>
		/// Nummer des Postfachs des Gläubigers.
		/// </summary>
		[Nicename("Nummer des Postfachs")]
		[Description("")]
		[DataType("string")]
		[Length(10)]

		[ShowInFrontend(true)]
		[FieldNumber(16)]
		public string NummerPostfach {
			get { return _nummerPostfach; }
			set { _nummerPostfach = value; }
		}

		/// <summary>
		/// Zusatzinformation zur Anschrift.
		/// </summary>
		[Nicename("Zusatz zu Anschrift")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(17)]
		public string ZusatzAnschrift {
			get { return _zusatzAnschrift; }
			set { _zusatzAnschrift = value; }
		}

		/// <summary>
		/// Weitere Anschrift des Gläubigers, wenn der Gläubiger nicht unter amtlicher Anschrift erreichbar ist. 
		/// </summary>
		[Nicename("Weitere Anschrift")]
		[Description("")]
		[DataType("string")]
		[Length(255)]

		[ShowInFrontend(true)]
		[FieldNumber(18)]
		public string WeitereAnschrift {
			get { return _weitereAnschrift; }
			set { _weitereAnschrift = value; }
		}

		/// <summary>
		/// Telefonnummer des Gläubigers.
		/// </summary>
		[Nicename("Telefonnummer")]
		[Description("")]
		[DataType("string")]
		[Length(20)]

		[ShowInFrontend(true)]
		[FieldNumber(19)]
		public string Telefon {
			get { return _telefon; }
			set { _telefon = value; }
		}

		/// <summary>
		/// Telefaxnummer des Gläubigers.
		/// </summary>
		[Nicename("Telefaxnummer")]
		[Description("")]
		[DataType("string")]
		[Length(20)]

		[ShowInFrontend(true)]
		[FieldNumber(20)]
		public string Fax {
			get { return _fax; }
			set { _fax = value; }
		}

		/// <summary>
		/// Email Adresse des Gläubigers.
		/// </summary>
		[Nicename("Email Adresse")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(21)]
		public string Email {
			get { return _email; }
			set { _email = value; }
		}

		/// <summary>
		/// Zustellungsart. 
		/// </summary>
		[Nicename("Zustellungsart")]
		[Description("")]
		[DataType("string")]
		[Length(20)]

		[ShowInFrontend(true)]
		[FieldNumber(22)]
		public string Zustellungsart {
			get { return _zustellungsart; }
			set { _zustellungsart = value; }
		}

		/// <summary>
		/// Sofern kein altes Aktenzeichen angegeben wurde, kann hier ein Geschäftszeichen übergegeben werden. 
		/// </summary>
		[Nicename("Geschaeftzeichen")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(23)]
		public string Geschaeftzeichen {
			get { return _geschaeftzeichen; }
			set { _geschaeftzeichen = value; }
		}

		/// <summary>
		/// Ansprechpartner beim Gläubiger.
		/// </summary>
		[Nicename("Ansprechpartner")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(24)]
		public string Ansprechpartner {
			get { return _ansprechpartner; }
			set { _ansprechpartner = value; }
		}

		/// <summary>
		/// Angabe des Berufs des Gläubigers, sofern der Gläubiger eine natürliche Person ist.
		/// </summary>
		[Nicename("Beruf")]
		[Description("")]
		[DataType("string")]
		[Length(30)]

		[ShowInFrontend(true)]
		[FieldNumber(25)]
		public string Beruf {
			get { return _beruf; }
			set { _beruf = value; }
		}

		/// <summary>
		/// Geburtsdatum des Gläubigers, sofern der Gläubiger eine natürliche Person ist.
		/// </summary>
		[Nicename("Geburtsdatum")]
		[Description("")]
		[DataType("DateTime")]

		[ShowInFrontend(true)]
		[FieldNumber(26)]
		public DateTime Geburtsdatum {
			// Returns DateTime.MinValue for an instance whose birth date was never assigned.
			get { return _geburtsdatum; }
			set { _geburtsdatum = value; }
		}

		/// <summary>
		/// Geburtsname des Gläubigers, sofern der Gläubiger eine natürliche Person ist.
		/// </summary>
		[Nicename("Geburtsname")]
		[Description("")]
		[DataType("string")]
		[Length(30)]

		[ShowInFrontend(true)]
		[FieldNumber(27)]
		public string Geburtsname {
			get { return _geburtsname; }
			set { _geburtsname = value; }
		}

		/// <summary>
		/// Gibt an, ob PWM ausgetauscht werden kann.
		/// </summary>
		[Nicename("Übertragungsweg")]
		[Description("")]
		[DataType("string")]
		[Length(30)]

		[ShowInFrontend(true)]
		[FieldNumber(28)]
		public string Uebertragungsweg {
			// Stored as free text with a declared Length(30); the constructor does not interpret
			// it.
			get { return _uebertragungsweg; }
			set { _uebertragungsweg = value; }
		}

		/// <summary>
		/// Mit dieser Angabe kann verlangt werden, dass der unter dem Gläubiger angegebene Vertreter in einer bestimmten Funktion/Eigenschaft an der Versammlung teilnehmen muss.
		/// </summary>
		[Nicename("Handelnd unter")]
		[Description("")]
		[DataType("string")]
		[Length(255)]

		[ShowInFrontend(true)]
		[FieldNumber(29)]
		public string HandelndUnter {
			get { return _handelndUnter; }
			set { _handelndUnter = value; }
		}

		/// <summary>
		/// Kennzeichen, ob ein Gläubiger den Empfang per Post akzeptiert. 
		/// </summary>
		[Nicename("Postempfänger")]
		[Description("")]
		[DataType("bool")]

		[ShowInFrontend(true)]
		[FieldNumber(30)]
		public bool Postempfaenger {
			// Bool column from field 30, the last column shared by every header version.
			get { return _postempfaenger; }
			set { _postempfaenger = value; }
		}

		/// <summary>
		/// SafeId is the only property marked OnlyInVersion(ITR.Version1000C). It maps to field 31,
		/// the extra column that version's count check requires.
		/// </summary>
		[Nicename("SAFE-ID oder De-Mail-Adresse")]
		[Description("Rechtsverbindlicher elektronischer Kommunikationsweg")]
		[DataType("string")]
		[Length(100)]

		[ShowInFrontend(true)]
		[FieldNumber(31)]
		[OnlyInVersion(ITR.Version1000C)]
		public string SafeId {
			// Stays null on instances created with the parameterless constructor.
			get { return _safeId; }
			set { _safeId = value; }
		}
	}
}
