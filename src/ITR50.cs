/*
 * Represents one Vertreter des Gläubigers record from an export line already split into string
 * fields. The parsing constructor checks the field count against the owning ITR's Header and
 * attaches a fresh default ITR50 as the nested Vertreter. It then converts each column by position
 * through Attributes.ValidateAndConvertFieldValue into a typed backing field. Five level columns
 * are read as integers, and MaxLevel reports the highest-numbered one holding a positive value.
 * Every metadata-tagged property has a FieldNumber equal to the index the constructor reads for
 * it, so the constructor order and the attributes must be changed together.
 */
using System;

namespace ExportReader {
	/// <summary>
	/// Vertreter des Glaeubigers
	/// </summary>
	public class ITR50 : ITRBase {
		/// <summary>
		/// Null when the parameterless constructor is used. The parsing constructor sets it to a
		/// new default ITR50, whose own Vertreter stays null.
		/// </summary>
		private ITR50   _vertreter              = null;
		/// <summary>
		/// Defaults of 0 are what an instance from the parameterless constructor reports, including
		/// the nested one created for _vertreter.
		/// </summary>
		private int     _satzkennzeichen        = 0;
		private int     _vertreterNr            = 0;
		private int     _glaeubigerNr           = 0;
		/// <summary>
		/// Level fields default to 0, which MaxLevel treats like any non-positive value: as not
		/// set.
		/// </summary>
		private int     _level1                 = 0;
		private int     _level2                 = 0;
		private int     _level3                 = 0;
		private int     _level4                 = 0;
		private int     _level5                 = 0;
		private string  _vertreterArt;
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
		/// <summary>
		/// Both power-of-attorney flags default to false and are overwritten from fields 30 and 31
		/// when parsing.
		/// </summary>
		private bool    _vollmacht              = false;
		private bool    _untervollmacht         = false;
		private string  _uebertragungsweg;
		private string  _blattzahlVollmacht;
		private bool    _postempfaenger         = false;
		private string  _safeId;

		/// <summary>
		/// constructor
		/// </summary>
		public ITR50() {
		}

		/// <summary>
		/// constructor
		/// </summary>
		public ITR50(string[] fields, ITR itr) {
			// Set before the conversions, so the ITR is already attached when this object is
			// passed to ValidateAndConvertFieldValue.
			Itr = itr;
			// 35 columns for every header except ITR.Version1000C, which appends SafeId at index
			// 35 and so requires 36.
			int nCorrect = 35;
			// Example: under Version1000C, a 35-field record is rejected with the message that 36
			// fields are needed.
			if (itr.Header == ITR.Version1000C && fields.Length != nCorrect + 1) {
				throw new Exception(
					"Ein Datensatz vom Typ Vertreter des Gläubigers muss genau " + (nCorrect + 1).ToString() + " Felder haben.");
			}
			// Example: under any other header, a 36-field record is rejected with a demand for
			// exactly 35. Both checks pass only when the count fits the header.
			if (itr.Header != ITR.Version1000C && fields.Length != nCorrect) {
				throw new Exception(
					"Ein Datensatz vom Typ Vertreter des Gläubigers muss genau " + nCorrect.ToString() + " Felder haben.");
			}
			// Calls the parameterless constructor, which does nothing, so this does not recurse.
			// The nested object is given no Itr here and has all numbers 0, all strings null and
			// MaxLevel 0 until a caller fills it or replaces it through the Vertreter setter.
			this._vertreter = new ITR50();
			// Each result comes back as object and is unboxed by the cast. For int columns, a null
			// or non-int result makes the cast throw and aborts construction.
			this._satzkennzeichen            = (int) Attributes.ValidateAndConvertFieldValue(fields, 0, this);
			this._vertreterNr                = (int) Attributes.ValidateAndConvertFieldValue(fields, 1, this);
			this._glaeubigerNr               = (int) Attributes.ValidateAndConvertFieldValue(fields, 2, this);
			// Levels 1 to 5 come from fields 3 to 7 in order; their values feed MaxLevel.
			this._level1                     = (int) Attributes.ValidateAndConvertFieldValue(fields, 3, this);
			this._level2                     = (int) Attributes.ValidateAndConvertFieldValue(fields, 4, this);
			this._level3                     = (int) Attributes.ValidateAndConvertFieldValue(fields, 5, this);
			this._level4                     = (int) Attributes.ValidateAndConvertFieldValue(fields, 6, this);
			this._level5                     = (int) Attributes.ValidateAndConvertFieldValue(fields, 7, this);
			// String columns start at index 8; the string casts let a null conversion result
			// through unchanged.
			this._vertreterArt               = (string) Attributes.ValidateAndConvertFieldValue(fields, 8, this);
			this._anrede                     = (string) Attributes.ValidateAndConvertFieldValue(fields, 9, this);
			this._titel                      = (string) Attributes.ValidateAndConvertFieldValue(fields, 10, this);
			this._vorname                    = (string) Attributes.ValidateAndConvertFieldValue(fields, 11, this);
			this._nachname                   = (string) Attributes.ValidateAndConvertFieldValue(fields, 12, this);
			this._namenszusatz               = (string) Attributes.ValidateAndConvertFieldValue(fields, 13, this);
			this._strasse                    = (string) Attributes.ValidateAndConvertFieldValue(fields, 14, this);
			this._hausnummer                 = (string) Attributes.ValidateAndConvertFieldValue(fields, 15, this);
			this._landeskennzeichen          = (string) Attributes.ValidateAndConvertFieldValue(fields, 16, this);
			this._land                       = (string) Attributes.ValidateAndConvertFieldValue(fields, 17, this);
			this._plz                        = (string) Attributes.ValidateAndConvertFieldValue(fields, 18, this);
			this._ort                        = (string) Attributes.ValidateAndConvertFieldValue(fields, 19, this);
			this._plzPostfach                = (string) Attributes.ValidateAndConvertFieldValue(fields, 20, this);
			this._bezeichnungPostfach        = (string) Attributes.ValidateAndConvertFieldValue(fields, 21, this);
			this._nummerPostfach             = (string) Attributes.ValidateAndConvertFieldValue(fields, 22, this);
			this._zusatzAnschrift            = (string) Attributes.ValidateAndConvertFieldValue(fields, 23, this);
			this._weitereAnschrift           = (string) Attributes.ValidateAndConvertFieldValue(fields, 24, this);
			this._telefon                    = (string) Attributes.ValidateAndConvertFieldValue(fields, 25, this);
			this._fax                        = (string) Attributes.ValidateAndConvertFieldValue(fields, 26, this);
			this._email                      = (string) Attributes.ValidateAndConvertFieldValue(fields, 27, this);
			this._zustellungsart             = (string) Attributes.ValidateAndConvertFieldValue(fields, 28, this);
			this._geschaeftzeichen           = (string) Attributes.ValidateAndConvertFieldValue(fields, 29, this);
			// Fields 30, 31 and 34 are the bool columns and follow the same exact-type unboxing
			// rule as the ints.
			this._vollmacht                  = (bool) Attributes.ValidateAndConvertFieldValue(fields, 30, this);
			this._untervollmacht             = (bool) Attributes.ValidateAndConvertFieldValue(fields, 31, this);
			this._uebertragungsweg           = (string) Attributes.ValidateAndConvertFieldValue(fields, 32, this);
			// BlattzahlVollmacht is kept as a string, so the conversion must hand back a string,
			// not a number, at index 33.
			this._blattzahlVollmacht         = (string) Attributes.ValidateAndConvertFieldValue(fields, 33, this);
			this._postempfaenger             = (bool) Attributes.ValidateAndConvertFieldValue(fields, 34, this);
			// Index 35 is the SafeId column that the count checks associate with ITR.Version1000C,
			// matching SafeId's OnlyInVersion attribute.
			this._safeId                     = (string) Attributes.ValidateAndConvertFieldValue(fields, 35, this);
		}

		/// <summary>
		/// Falls der Vertreter in der ITR50 einen weiteren Vertreter hat
		/// </summary>
		public ITR50 Vertreter {
			// After the parsing constructor this is a non-null default ITR50, unless a caller
			// assigns something else, null included. A chain deeper than one level exists only if
			// callers build it through this setter.
			get { return _vertreter; }
			set { _vertreter = value; }
		}

		/// <summary>
		/// Satzkennzeichen
		/// </summary>
		[Nicename("Satzkennzeichen")]
		[Description("Satzkennzeichen")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(0)]
		public int Satzkennzeichen {
			// Field 0, hidden from the frontend like the other numeric identifier and level
			// columns.
			get { return _satzkennzeichen; }
			set { _satzkennzeichen = value; }
		}

		/// <summary>
		/// Eindeutige Nummer des Vertreters.
		/// </summary>
		[Nicename("Nr. des Vertreters")]
		[Description("")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(1)]
		public int VertreterNr {
			// Field 1; the class itself does not check it against other records.
			get { return _vertreterNr; }
			set { _vertreterNr = value; }
		}

		/// <summary>
		/// Eindeutige Nummer des Gläubigers (s. ITR20).
		/// </summary>
		[Nicename("Nr. des Gläubigers")]
		[Description("")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(2)]
		public int GlaeubigerNr {
			// Field 2; the number is only stored, and no lookup of the creditor happens here.
			get { return _glaeubigerNr; }
			set { _glaeubigerNr = value; }
		}

		/// <summary>
		/// Wird bei Level > 1 benötigt
		/// </summary>
		[Nicename("Level 1")]
		[Description("")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(3)]
		public int Level1 {
			// Read from field 3. Only whether it is above 0 matters to MaxLevel, which returns 1
			// when this is the sole positive level.
			get { return _level1; }
			set { _level1 = value; }
		}

		/// <summary>
		/// Wird bei Level > 2 benötigt
		/// </summary>
		[Nicename("Level 2")]
		[Description("")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(4)]
		public int Level2 {
			// Field 4. With Level3 to Level5 at 0 or below, a positive value here makes MaxLevel
			// return 2 even if Level1 is 0.
			get { return _level2; }
			set { _level2 = value; }
		}

		/// <summary>
		/// Wird bei Level > 3 benötigt
		/// </summary>
		[Nicename("Level 3")]
		[Description("")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(5)]
		public int Level3 {
			get { return _level3; }
			set { _level3 = value; }
		}

		/// <summary>
		/// Wird bei Level > 4 benötigt
		/// </summary>
		[Nicename("Level 4")]
		[Description("")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(6)]
		public int Level4 {
			get { return _level4; }
			set { _level4 = value; }
		}

		/// <summary>
		/// Wird bei Level > 5 benötigt
		/// </summary>
		[Nicename("Level 5")]
		[Description("")]
		[DataType("int")]

		[ShowInFrontend(false)]
		[FieldNumber(7)]
		public int Level5 {
			// Field 7; a positive value here makes MaxLevel return 5 whatever the other levels
			// hold.
			get { return _level5; }
			set { _level5 = value; }
		}

		/// <summary>
		/// Höchste Ebene
		/// </summary>
		public int MaxLevel {
			// Tests the levels from 5 down to 1 and returns the number of the first one above 0,
			// so gaps are ignored. Level1 3, Level2 1, Level3 0 gives 2; Level1 0, Level2 0,
			// Level3 4 gives 3.
			get {
				if (_level5 > 0) {
					return 5;
				}
				if (_level4 > 0) {
					return 4;
				}
				if (_level3 > 0) {
					return 3;
				}
				if (_level2 > 0) {
					return 2;
				}
				if (_level1 > 0) {
					return 1;
				}
				// Reached only when all five levels are 0 or negative, as on a fresh or unparsed
				// instance.
				return 0;
			}
		}

		/// <summary>
		/// Hier wird angegeben, ob es sich um einen persönlich erschienenen gesetzlichen Vertreter, Vertreter nach allgemeinen Maßstäben (persönlich oder Stimmrechtsvollmacht), Differenzstimmrechtsvollmacht oder Vertreter ohne Stimmrecht handelt.
		/// </summary>
		[Nicename("Art des Vertreters")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(8)]
		public string VertreterArt {
			// Field 8, the first column shown in the frontend; the kind of representative is kept
			// as free text with a declared Length(50).
			get { return _vertreterArt; }
			set { _vertreterArt = value; }
		}

		/// <summary>
		/// Anrede des Gläubigers, nur bei personenbezogenen Daten.
		/// </summary>
		[Nicename("Anrede")]
		[Description("")]
		[DataType("string")]
		[Length(20)]

		[ShowInFrontend(true)]
		[FieldNumber(9)]
		public string Anrede {
			// The personal and address columns run from Anrede at field 9 to Geschaeftzeichen at
			// field 29. That is six indices later than the same columns in ITR40, because the
			// level and VertreterArt fields come first.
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
		[FieldNumber(10)]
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
		[FieldNumber(11)]
		public string Vorname {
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
		[FieldNumber(12)]
		public string Nachname {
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
		[FieldNumber(13)]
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
		[FieldNumber(14)]
		public string Strasse {
			// Field 14; address parts stay separate, and no combined address string is built here.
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
		[FieldNumber(15)]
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
		[FieldNumber(16)]
		public string Landeskennzeichen {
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
		[FieldNumber(17)]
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
		[FieldNumber(18)]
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
		[FieldNumber(19)]
		public string Ort {
			get { return _ort; }
			set { _ort = value; }
		}

		/// <summary>
		/// Postleitzahl des Postfachs des Gläubigers.
		/// </summary>
		[Nicename("Postleitzahl des Postfachs")]
		[Description("")]
		[DataType("string")]
		[Length(10)]

		[ShowInFrontend(true)]
		[FieldNumber(20)]
		public string PlzPostfach {
			// Field 20; Length(10) is declared metadata, and the setter stores values of any
			// length.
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
		[FieldNumber(21)]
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
		[FieldNumber(22)]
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
		[FieldNumber(23)]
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
		[FieldNumber(24)]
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
		[FieldNumber(25)]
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
		[FieldNumber(26)]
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
		[FieldNumber(27)]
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
		[FieldNumber(28)]
		public string Zustellungsart {
			// Field 28; kept as text with a declared Length(20), and no fixed set of delivery
			// kinds is checked here.
			get { return _zustellungsart; }
			set { _zustellungsart = value; }
		}

		/// <summary>
		/// Sofern kein altes Aktenzeichen angegeben wurde, kann hier ein Geschäftszeichen übergegeben werden. 
		/// </summary>
		[Nicename("Geschäftzeichen")]
		[Description("")]
		[DataType("string")]
		[Length(50)]

		[ShowInFrontend(true)]
		[FieldNumber(29)]
		public string Geschaeftzeichen {
			get { return _geschaeftzeichen; }
			set { _geschaeftzeichen = value; }
		}

		/// <summary>
		/// Gibt an, ob beim Vertreter eine Stimmrechtsvollmacht für seinen Umfang besteht.
		/// </summary>
		[Nicename("Vollmacht")]
		[Description("")]
		[DataType("bool")]

		[ShowInFrontend(true)]
		[FieldNumber(30)]
		public bool Vollmacht {
			// Field 30; stored independently of Untervollmacht, so this class permits any
			// combination of the two flags.
			get { return _vollmacht; }
			set { _vollmacht = value; }
		}

		/// <summary>
		/// Gibt an, ob der Vertreter einen Untervertreter einsetzen darf.
		/// </summary>
		[Nicename("Untervollmacht")]
		[Description("")]
		[DataType("bool")]

		[ShowInFrontend(true)]
		[FieldNumber(31)]
		public bool Untervollmacht {
			// Field 31; the class does not tie this flag to whether Vertreter holds a filled
			// nested representative.
			get { return _untervollmacht; }
			set { _untervollmacht = value; }
		}

		/// <summary>
		/// Gibt an, ob PWM ausgetauscht werden kann.
		/// </summary>
		[Nicename("Übertragungsweg")]
		[Description("")]
		[DataType("string")]
		[Length(30)]

		[ShowInFrontend(true)]
		[FieldNumber(32)]
		public string Uebertragungsweg {
			get { return _uebertragungsweg; }
			set { _uebertragungsweg = value; }
		}

		/// <summary>
		/// Blattzahl der Vollmacht. 
		/// </summary>
		[Nicename("Blattzahl der Vollmacht")]
		[Description("")]
		[DataType("string")]
		[Length(20)]

		[ShowInFrontend(true)]
		[FieldNumber(33)]
		public string BlattzahlVollmacht {
			// Field 33; whatever string the conversion returns is kept without numeric parsing.
			get { return _blattzahlVollmacht; }
			set { _blattzahlVollmacht = value; }
		}

		/// <summary>
		/// Gibt an, ob der Vertreter den Empfang per Post akzeptiert. 
		/// </summary>
		[Nicename("Postempfänger")]
		[Description("")]
		[DataType("bool")]

		[ShowInFrontend(true)]
		[FieldNumber(34)]
		public bool Postempfaenger {
			// Field 34, the last column present under every header version.
			get { return _postempfaenger; }
			set { _postempfaenger = value; }
		}

		/// <summary>
		/// The only property here tagged OnlyInVersion(ITR.Version1000C). It maps to field 35, the
		/// extra column that version's count check demands.
		/// </summary>
		[Nicename("SAFE-ID oder De-Mail-Adresse")]
		[Description("Rechtsverbindlicher elektronischer Kommunikationsweg")]
		[DataType("string")]
		[Length(100)]

		[ShowInFrontend(true)]
		[FieldNumber(35)]
		[OnlyInVersion(ITR.Version1000C)]
		public string SafeId {
			// Null on instances from the parameterless constructor, including the nested Vertreter
			// created during parsing.
			get { return _safeId; }
			set { _safeId = value; }
		}
	}
}
