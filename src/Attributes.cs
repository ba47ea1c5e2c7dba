/*
 * Maps text fields onto properties of a mapping object using custom attributes, and checks and
 * converts each field string to the property's declared data type. The attribute classes only hold
 * their constructor values. Attributes.GetAttributes reads them from a PropertyInfo, through a
 * static per-property cache, into one Attributes record. ValidateAndConvertFieldValue scans the
 * object's properties for the one whose field number matches, skips it when its version list
 * excludes the object's header, then parses the string according to its DataType string.
 * Conversion failures surface as exceptions with German messages naming the 1-based column and the
 * property's display name.
 */
namespace ExportReader {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Globalization;

    /// <summary>
    /// FieldNumber is the zero-based index into the fields array passed to
    /// ValidateAndConvertFieldValue; the error messages there add one to show it as a column
    /// number.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class FieldNumberAttribute : Attribute {

        private int _fieldNumber;
        public FieldNumberAttribute(int fieldNumber) {
            this._fieldNumber = fieldNumber;
        }
        public int FieldNumber { get { return this._fieldNumber; } }
    }

    /// <summary>
    /// Each instance adds one header value to a property's version list; with several applied, the
    /// property is accepted for any of them, and with none, for all.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class OnlyInVersionAttribute : Attribute {
        string _header;

        public OnlyInVersionAttribute(string header) {
            this._header = header;
        }

        public string Version { get { return this._header; } }
    }

    /// <summary>
    /// Only "string", "DateTime", "int", "decimal" or "bool" lead to a conversion; any other value
    /// leaves the property unconverted, so the result stays null.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class DataTypeAttribute : Attribute {

        private string _dataType;
        public DataTypeAttribute(string type) {
            this._dataType = type;
        }
        public string DataType { get { return this._dataType; } }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class NicenameAttribute : Attribute {

        private string _nicename;

        public NicenameAttribute(string nicename) {
            this._nicename = nicename;
        }

        public string Nicename { get { return this._nicename; } }

    }

    /// <summary>
    /// Upper bound on character count, checked only when DataType is "string".
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class LengthAttribute : Attribute {

        private int _length;

        public LengthAttribute(int length) {
            this._length = length;
        }

        public int Length { get { return this._length; } }

    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class DescriptionAttribute : Attribute {

        private string _description;

        public DescriptionAttribute(string description) {
            this._description = description;
        }

        public string Description { get { return this._description; } }

    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
    public class ShowInFrontendAttribute : Attribute {

        private bool _showInFrontend;

        public ShowInFrontendAttribute(bool showInFrontend) {
            this._showInFrontend = showInFrontend;
        }

        public bool ShowInFrontend { get { return this._showInFrontend; } }

    }



    /// <summary>
    /// Flattened view of one property's attribute values, built by GetAttributes.
    /// </summary>
    public class Attributes {

        private string _nicename;
        private string _description;
        private string _dataType;
        private bool _showInFrontend;
        private int? _length;
        /// <summary>
        /// -1 marks a property without FieldNumberAttribute, so it matches only if a caller asks
        /// for field -1.
        /// </summary>
        private int _fieldNumber = -1;

        public int FieldNumber { get { return this._fieldNumber; } }
        public string Nicename { get { return this._nicename; } }
        public string Description { get { return this._description; } }
        public string DataType { get { return this._dataType; } }
        public bool ShowInFrontend { get { return this._showInFrontend; } }
        public int? Length { get { return this._length; } }


        /// <summary>
        /// Filled from OnlyInVersionAttribute values; an empty list means no version restriction.
        /// </summary>
        private List<string> OnlyInVersion { get; set; }

        /// <summary>
        /// Static and keyed by PropertyInfo, shared by all calls, so the reflection lookup runs
        /// once per property for the life of the process.
        /// </summary>
        static Dictionary<object, object[]> _attributesCache = new Dictionary<object, object[]>();

        public Attributes() {
            this.OnlyInVersion = new List<string>();
        }


        /// <summary>
        /// With an empty list, every version passes; otherwise an exact, case-sensitive match is
        /// needed, e.g. list {"A","B"} with version "B" gives true and with "b" gives false.
        /// </summary>
        public bool IsInVersion(string version) {
            if (!this.OnlyInVersion.Any()) {
                return true;
            }
            return this.OnlyInVersion.Contains(version);
        }

        /// <summary>
        /// Starts with the property name as display name and default values, then overwrites from
        /// each attribute found; if one attribute type appears twice, the last one read wins,
        /// except versions, which accumulate.
        /// </summary>
        public static Attributes GetAttributes(PropertyInfo pi) {
            Attributes att = new Attributes();
            att._nicename = pi.Name;
            object[] attributes;
            if (_attributesCache.ContainsKey(pi)) {
                attributes = _attributesCache[pi];
            }
            else {
                // Passing false returns only attributes declared on this property itself, not
                // those on overridden members in base types.
                attributes = pi.GetCustomAttributes(false);
                _attributesCache.Add(pi, attributes);
            }

            foreach (Attribute attribute in attributes) {

                // Version attributes are collected into the list; every other recognised type sets
                // one field.
                if (attribute is OnlyInVersionAttribute) {
                    att.OnlyInVersion.Add(((OnlyInVersionAttribute)attribute).Version);
                } if (attribute is NicenameAttribute) { att._nicename = ((NicenameAttribute)attribute).Nicename; }
                else if (attribute is DescriptionAttribute) { att._description = ((DescriptionAttribute)attribute).Description; }
                else if (attribute is DataTypeAttribute) { att._dataType = ((DataTypeAttribute)attribute).DataType; }
                else if (attribute is LengthAttribute) { att._length = ((LengthAttribute)attribute).Length; }
                else if (attribute is ShowInFrontendAttribute) { att._showInFrontend = ((ShowInFrontendAttribute)attribute).ShowInFrontend; }
                else if (attribute is FieldNumberAttribute) { att._fieldNumber = ((FieldNumberAttribute)attribute).FieldNumber; }

            }
            return att;
        }

        /// <summary>
        /// Returns the converted value of fields[fieldNumber], or null when no property matches or
        /// the DataType is unknown. Matching properties are handled in reflection order; if several
        /// share the field number, the last one converted supplies the result, and a failing one
        /// throws before that.
        /// </summary>
        public static object ValidateAndConvertFieldValue(string[] fields, int fieldNumber, object mappingObject) {


            object retVal = null;
            foreach (PropertyInfo pi in mappingObject.GetType().GetProperties()) {
                Attributes att = Attributes.GetAttributes(pi);
                if (att.FieldNumber == fieldNumber) {
                    try {


                        // Applies only to ITRBase objects: the property is skipped when its
                        // version list lacks the Header of the object's Itr, so one field may
                        // yield null for one header and a value for another.
                        if (mappingObject is ITRBase && !att.IsInVersion((mappingObject as ITRBase).Itr.Header)) {
                            continue;
                        }

                        if (att.DataType == "string") {
                            // With Length 10, an 11-character string throws; without a
                            // LengthAttribute, Length is null, the comparison is false and any
                            // length is accepted.
                            if (fields[fieldNumber].Length > att.Length && att.Length.HasValue) {
                                throw new Exception("Der Text in der Spalte " + (fieldNumber + 1).ToString() + " (\"" + att.Nicename + "\") ist zu lang. Es sind maximal " + att.Length + " Zeichen erlaubt.");
                            }
                            else {
                                retVal = fields[fieldNumber];
                            }
                        }
                        else if (att.DataType == "DateTime") {
                            try {
                                if (fields[fieldNumber].Length > 0) {
                                    // Parsed with the current thread culture; an empty string
                                    // becomes DateTime.MinValue rather than an error.
                                    retVal = Convert.ToDateTime(fields[fieldNumber]);
                                }
                                else {
                                    retVal = DateTime.MinValue;
                                }
                            }
                            catch (Exception) {
                                throw new Exception("Der Wert in der Spalte " + (fieldNumber + 1).ToString() + " (\"" + att.Nicename + "\") ist ungültig für eine Datumsangabe.");
                            }
                        }
                        else if (att.DataType == "int") {
                            try {
                                // Empty text yields 0; other text must be a valid Int32, so "12a"
                                // or a value beyond the Int32 range ends in the column error.
                                if (fields[fieldNumber].Length == 0) {
                                    retVal = 0;
                                }
                                else {
                                    retVal = Convert.ToInt32(fields[fieldNumber]);
                                }

                            }
                            catch (Exception) {
                                throw new Exception("Der Wert in der Spalte " + (fieldNumber + 1).ToString() + " (\"" + att.Nicename + "\") ist ungültig für eine Ganzzahl.");
                            }
                        }
                        else if (att.DataType == "decimal") {
                            try {
                                if (fields[fieldNumber].Length > 0) {
                                    // A comma is refused outright, so "1,5" fails while "1.5"
                                    // gives 1.5 under the English culture; the inner message is
                                    // replaced by the column error in the catch below.
                                    if(fields[fieldNumber].Contains(",")) {
                                        throw new Exception("intern: Komma statt Punkt");
                                    }
                                    retVal = Convert.ToDecimal(fields[fieldNumber], CultureInfo.GetCultureInfo("en"));
                                }
                                else {
                                    retVal = 0.00M;
                                }

                            }
                            catch (Exception) {
                                throw new Exception("Der Wert in der Spalte " + (fieldNumber + 1).ToString() + " (\"" + att.Nicename + "\") ist ungültig für eine Dezimalzahl.");
                            }
                        }
                        else if (att.DataType == "bool") {
                            try {
                                // Only "1" gives true; "0" and empty text give false; anything
                                // else, including "true", throws.
                                if (fields[fieldNumber] == "1" || fields[fieldNumber] == "0" || fields[fieldNumber] == "") {
                                    retVal = fields[fieldNumber] == "1";
                                }
                                else {
                                    throw new Exception("Der Wert in der Spalte " + (fieldNumber + 1).ToString() + " (\"" + att.Nicename + "\") ist ungültig für den Datentyp Boolean.");
                                }
                            }
                            catch (Exception ex) {
                                throw ex;
                            }
                        }
                    }
                    catch (Exception ex) {
                        throw ex;
                    }
                }

            }
            // Null here means no matching, in-version property with a known data type was found.
            return retVal;
        }
    }

}
