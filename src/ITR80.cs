/*
 * Turns a three-field record, already split into a string array, into a typed object. The
 * constructor never looks at itr.Header, so every header version requires exactly three fields,
 * which it converts by index through Attributes.ValidateAndConvertFieldValue.
 */
using System;

namespace ExportReader
{
    public class ITR80 : ITRBase
    {
        #region Private Fields

        private int _satzkennzeichen;
        private int _abstimmungsgruppeNr;
        private string _bezeichnung;

        #endregion

        #region Constructor

        public ITR80()
        {
        }

        public ITR80(string[] fields, ITR itr)
        {
            Itr = itr;
            int fieldCount = 3;
            // Example: a record of 2 or 4 fields throws; unlike ITR70 and ITR75, there is no extra
            // field for ITR.Version1000C.
            if (fields.Length != fieldCount)
                throw new Exception("Ein Datensatz vom Typ Abstimmungsgruppe muss genau " + fieldCount.ToString() + " Felder haben.");

            // Indexes 0 to 2 match the FieldNumber attributes of the properties below; the two int
            // casts unbox, so a non-int or null result throws.
            _satzkennzeichen = (int)Attributes.ValidateAndConvertFieldValue(fields, 0, this);
            _abstimmungsgruppeNr = (int)Attributes.ValidateAndConvertFieldValue(fields, 1, this);
            _bezeichnung = (string)Attributes.ValidateAndConvertFieldValue(fields, 2, this);
        }

        #endregion

        #region Properties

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

        [Nicename("Nr. der Abstimmungsgruppe")]
        [Description("Interne Nummerierung")]
        [DataType("int")]
        [ShowInFrontend(false)]
        [FieldNumber(1)]
        public int AbstimmungsgruppeNr
        {
            get { return _abstimmungsgruppeNr; }
            set { _abstimmungsgruppeNr = value; }
        }

        /// <summary>
        /// The only field shown in the frontend, and the only one with a Length.
        /// </summary>
        [Nicename("Bezeichnung")]
        [Description("")]
        [DataType("string")]
        [Length(50)]
        [ShowInFrontend(true)]
        [FieldNumber(2)]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { _bezeichnung = value; }
        }
        #endregion
    }
}
