/*
 * Reads and writes values along dot-separated property paths on arbitrary objects through
 * reflection. GetNestedPropertyValue applies each segment to the current object in turn. It
 * handles grid rows, ExpandoObject dictionaries, segments with a leading list index such as
 * "2Value", enum descriptions, zero-padded date parts and week-attributed sort values. When the
 * chain reaches null, it falls back to a default found by scanning the business-layer assembly.
 * SetNestedPropertyValue steps through all but the last segment, then either stores into an
 * ExpandoObject and persists it through the data handler, or converts the value and assigns it by
 * reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class NestedPropertyValueManager
    {
        #region BL

        /// <summary>
        /// Cached result of the assembly search; while no loaded assembly matches it stays null, so
        /// the search runs again on every access.
        /// </summary>
        private static Assembly _BusinessLayer;

        private static Assembly BusinessLayer
        {
            get
            {
                if (_BusinessLayer == null)
                {
                    // Takes the first loaded assembly whose simple name contains "BusinessLayer";
                    // with several matches, the order returned by GetAssemblies decides.
                    _BusinessLayer = AppDomain.CurrentDomain.GetAssemblies()
                        .FirstOrDefault(xF => xF.GetName().Name.Contains("BusinessLayer"));
                }

                return _BusinessLayer;
            }
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// Uses an empty fallback, no default type and no sort handling.
        /// </summary>
        public static object GetNestedPropertyValue(object xObj, string xProperty)
        {
            return GetNestedPropertyValue(xObj, xProperty, "", null);
        }

        /// <summary>
        /// xRetVal is the fallback for an empty path or an unknown segment; xDefaultValueType names
        /// a type whose new instance is returned when the chain hits null; xFromSort turns
        /// week-attributed values into tick strings.
        /// </summary>
        public static object GetNestedPropertyValue(object xObj, string xProperty, string xRetVal,
            string xDefaultValueType = null, bool xFromSort = false)
        {
            if (string.IsNullOrEmpty(xProperty))
            {
                return xRetVal != string.Empty ? xRetVal : string.Empty;
            }
         
            // Each segment replaces xObj with its value on the current object, so "A2.B2.C2" reads
            // A2, then B2 on that result, then C2.
            foreach (string lstrpart in xProperty.Split(new[] {'.'}))
            {
                //is not null
                if (xObj != null)
                {
                    // When the current object is a PropertyInfo, its declared PropertyType drives
                    // the lookup instead of PropertyInfo's own members.
                    var lstrType = xObj.GetType() != typeof(PropertyInfo)
                        ? xObj.GetType()
                        : ((PropertyInfo) xObj).PropertyType;

                    if (lstrType == typeof(DataGridViewRow))
                    {
                        // For grid rows, the bound DataRowView is read by a column named with the
                        // full xProperty string, not the current segment.
                        xObj = ((DataGridViewRow) xObj).DataBoundItem as DataRowView;
                        xObj = ((DataRowView) xObj).Row[xProperty];
                    }
                    else if (lstrType == typeof(ExpandoObject))
                    {
                        ((IDictionary<string, object>) xObj).TryGetValue(lstrpart, out xObj);

                        // A missing key becomes an empty string rather than null, so a following
                        // segment ends with the fallback instead of entering the default lookup.
                        if (xObj == null)
                        {
                            xObj = string.Empty;
                        }
                    }
                    else
                    {
                        var indexString = string.Empty;

                        // Only leading digits form the index: "2Value" gives "2", while "Value2"
                        // contains digits but yields an empty index because the loop stops at the
                        // first non-digit.
                        if (lstrpart.Any(char.IsDigit))
                        {
                            for (var index = 0; index < lstrpart.Length; index++)
                            {
                                if (Regex.IsMatch(lstrpart.Substring(index, 1), @"^[0-9]$"))
                                {
                                    indexString += lstrpart.Substring(index, 1);

                                    continue;
                                }

                                break;
                            }
                        }

                        if (!string.IsNullOrEmpty(indexString))
                        {
                            // A segment with an index applied to an object without Count turns the
                            // value into an empty string and moves on to the next segment.
                            if (xObj.GetType().GetProperty("Count") == null)
                            {
                                xObj = string.Empty;
                                continue;
                            }

                            var anzahlItems = (int) xObj.GetType().GetProperty("Count").GetValue(xObj, null);

                            // The index must be below Count, so with Count 3 the segment "3Value"
                            // yields an empty string.
                            if (anzahlItems == 0 || anzahlItems <= int.Parse(indexString))
                            {
                                xObj = string.Empty;
                                continue;
                            }

                            var lstrParamListItem = new object[] {int.Parse(indexString)};

                            // Without an Item indexer, xObj stays the list object itself.
                            if (xObj.GetType().GetProperty("Item") != null)
                            {
                                object lListObj;

                                try
                                {
                                    // Reads the element through the indexer with the parsed index;
                                    // any exception there yields an empty string.
                                    lListObj = xObj.GetType().GetProperty("Item").GetValue(xObj, lstrParamListItem);
                                }
                                catch (Exception)
                                {
                                    xObj = string.Empty;
                                    continue;
                                }

                                var lListPropertyList = lListObj.GetType().GetProperties();
                                // The property name is the rest of the segment after the digits,
                                // trimmed ("2Value" gives "Value"), and it is looked up on the
                                // list type's first generic argument.
                                var lGenericProperty = xObj.GetType().GetGenericArguments()[0]
                                    .GetProperty(lstrpart.Substring(lstrpart.IndexOf(indexString) + indexString.Length,
                                        lstrpart.Length - (lstrpart.IndexOf(indexString) + indexString.Length)).Trim());

                                var lPropertyToUse =
                                    lListPropertyList.FirstOrDefault(xF => xF == lGenericProperty);

                                // When no property of the element matches, xObj remains the list
                                // object.
                                if (lPropertyToUse != null)
                                {
                                    xObj = lPropertyToUse.GetValue(lListObj, null);
                                }
                            }
                        }
                        else
                        {
                            #region other nested PropertyValues

                            var lProperty = lstrType.GetProperty(lstrpart);

                            // An unknown segment, or String's "Chars" indexer (compared
                            // case-insensitively), ends the walk with the fallback.
                            if (lProperty == null || lProperty.Name.ToUpper() == "CHARS")
                            {
                                return xRetVal != string.Empty ? xRetVal : string.Empty;
                            }

                            var lblnIn = false;

                            // Properties whose type directly derives from Enum are replaced by
                            // their description text from EnumDescriptionManager.
                            if (lProperty.PropertyType.BaseType == typeof(Enum))
                            {
                                xObj = EnumDescriptionManager.GetEnumDescription(lProperty.GetValue(xObj, null) as Enum);
                                lblnIn = true;
                            }

                            // Date and time parts are padded to at least two characters: a Month
                            // of 3 becomes "03", while a Millisecond of 250 stays "250".
                            if (!lblnIn && lProperty.Name.ToUpper().In("MONTH", "DAY", "HOUR", "MINUTE", "SECOND",
                                "MILLISECOND"))
                            {
                                xObj = lProperty.GetValue(xObj, null);
                                xObj = xObj.ToString().PadLeft(2, '0');
                                lblnIn = true;
                            }

                            // Only in sort mode, and only for a property carrying exactly one
                            // KWAttribute, the value is converted with getDateTimeFromKW; a
                            // resulting DateTime is returned as its tick count in text form.
                            if (!lblnIn & xFromSort &&
                                lProperty.GetCustomAttributes(typeof(ubBoBase.KWAttribute), false).Count() == 1)
                            {
                                xObj = lProperty.GetValue(xObj, null);
                                xObj = DatumUmrechnungsManager.getDateTimeFromKW(false, xObj.ToString(), false);

                                if (xObj is DateTime)
                                {
                                    xObj = ((DateTime) xObj).Ticks.ToString();
                                }

                                lblnIn = true;
                            }

                            // Any other property returns its raw value, which may be null and then
                            // triggers the default branch on the next segment.
                            if (!lblnIn)
                            {
                                xObj = lProperty.GetValue(xObj, null);
                            }

                            #endregion
                        }
                    }
                }
                else
                {
                    #region Get DefaultValue

                    // Type.GetType returning null, or a type without a usable parameterless
                    // constructor, makes CreateInstance throw; this is caught and the name-based
                    // lookup is tried instead.
                    if (xDefaultValueType != null)
                    {
                        var lDefValT = Type.GetType(xDefaultValueType);

                        object vDefValue;

                        try
                        {
                            vDefValue = Activator.CreateInstance(lDefValT);
                        }
                        catch (Exception)
                        {
                            vDefValue = null;
                        }

                        if (vDefValue != null)
                        {
                            return vDefValue;
                        }
                    }

                    // The default is looked up by the whole path, not by the segment that hit
                    // null.
                    var lValue = GetDefaultValueByPropertyName(xProperty);

                    if (lValue != null)
                    {
                        int intVal;

                        // Defaults whose text parses as an int or a DateTime are returned as
                        // objects; others come back as text, so a bool default becomes "False" and
                        // a string default becomes "".
                        if (int.TryParse(lValue.ToString(), out intVal))
                        {
                            return lValue;
                        }

                        DateTime vDat;

                        return DateTime.TryParse(lValue.ToString(), out vDat)
                            ? lValue
                            : lValue.ToString();
                    }

                    return xRetVal != string.Empty ? xRetVal : string.Empty;

                    #endregion
                }
            }
            // If the final property itself returns null, the loop ends and null is returned
            // without any default lookup.
            return xObj;
        }

        /// <summary>
        /// Setzt einer Filterwert
        /// </summary>
        /// <param name="xObj"></param>
        /// <param name="xProperty">Name des Filters (nested als A2.B2.C2)</param>
        /// <param name="xValue">Neuer Wert</param>
        public static void SetNestedPropertyValue(object xObj, string xProperty, object xValue)
        {
            // A null object or an empty path leaves everything unchanged.
            if (string.IsNullOrEmpty(xProperty) || xObj == null)
                return;

            var lTypeProperties = xProperty.Split(new[] { '.' });
            for (var i = 0; i < lTypeProperties.Length - 1; i++)
            {
                PropertyInfo lProperty = xObj.GetType().GetProperty(lTypeProperties[i]);

                // A segment that is not a property but starts with a digit is resolved as an
                // indexed list element; a segment that is neither leaves xObj unchanged for the
                // next segment.
                if (lProperty == null && Regex.IsMatch(lTypeProperties[i].Substring(0, 1), @"^[0-9]$"))
                {
                    xObj = GetNestedListObjectItemByIndex(ref xObj, lTypeProperties[i]);
                }
                else if (lProperty != null)
                {
                    xObj = lProperty.GetValue(xObj, null);
                }

                // The ExpandoObject check runs after each step, so a dynamic object found anywhere
                // before the last segment receives the last segment as its key and ends the
                // method.
                if (xObj is ExpandoObject)
                {
                    var lDynObj = (IDictionary<string, object>) xObj;

                    lDynObj[lTypeProperties.Last()] = xValue;

                    //
                    // Für die erweiterten Felder wird hier bereits der Wert in die DB geschrieben.
                    //

                    Guid lobjGuid;

                    // PARENTID must be present and parse as a Guid; otherwise the value stays only
                    // in the dictionary.
                    if (!Guid.TryParse(lDynObj["PARENTID"].ToString(), out lobjGuid))
                        return;

                    string lstrID;

                    // Missing ID, TABLENAME or PARENTTABLENAME keys are tolerated and become empty
                    // strings.
                    try
                    {
                        lstrID = lDynObj["ID"].ToString();
                    }
                    catch (Exception)
                    {
                        lstrID = string.Empty;
                    }

                    string lstrTabName;

                    try
                    {
                        lstrTabName = lDynObj["TABLENAME"].ToString();
                    }
                    catch (Exception)
                    {
                        lstrTabName = string.Empty;
                    }

                    string lstrParentTabName;

                    try
                    {
                        lstrParentTabName = lDynObj["PARENTTABLENAME"].ToString();
                    }
                    catch (Exception)
                    {
                        lstrParentTabName = string.Empty;
                    }

                    Guid lobjNewGuid;
                    var lblnEmptyGuid = false;

                    // An ID that is not a Guid is passed as Guid.Empty by reference, so the
                    // handler can return a newly created record ID.
                    if (!Guid.TryParse(lstrID, out lobjNewGuid))
                    {
                        lobjNewGuid = Guid.Empty;
                        lblnEmptyGuid = true;
                    }

                    MajestyDotNetDataHandler.SetCustomField2Database(lstrTabName, lstrParentTabName,
                        lTypeProperties.Last(), xValue, ref lobjNewGuid, lobjGuid);

                    // A newly issued Guid is written back to "ID", so later calls parse it and
                    // pass the existing record ID.
                    if (lblnEmptyGuid && lobjNewGuid != Guid.Empty)
                    {
                        lDynObj["ID"] = lobjNewGuid;
                    }
                    
                    return;
                }
            }

            // A missing property makes the access inside the try below fail, so the method returns
            // without assigning anything.
            PropertyInfo fProperty = xObj.GetType().GetProperty(lTypeProperties.Last());

            object lValue;

            try
            {
                // Enum targets are parsed from the value's text by name or number, and an
                // unparsable text leaves the property unchanged.
                if (fProperty.PropertyType.BaseType == typeof(Enum))
                {
                    lValue = Enum.Parse(fProperty.PropertyType, xValue.ToString());
                }
                else if (fProperty.PropertyType.BaseType.In(typeof(ubBoBase), typeof(Majesty.Terminierung.BusinessObjects.BOBase)))
                {
                    // Business-object references are assigned without conversion.
                    lValue = xValue;
                }
                else
                {
                    if (fProperty.PropertyType == typeof(string) && xValue == null)
                        xValue = string.Empty;
                    
                    // Other targets convert the value's text to the underlying type: "5" into an
                    // int? gives 5, null into an int? gives null, and null into an int fails and
                    // is swallowed.
                    lValue = xValue == null && Nullable.GetUnderlyingType(fProperty.PropertyType) != null
                        ? null
                        : Convert.ChangeType(xValue.ToString(), Nullable.GetUnderlyingType(fProperty.PropertyType) ?? fProperty.PropertyType);
                }
            }
            catch (Exception)
            {
                return;
            }

            fProperty.SetValue(xObj, lValue, null);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns a fresh default for the property a path names, searching every type of the
        /// business-layer assembly; it returns null when that assembly is not loaded.
        /// </summary>
        private static object GetDefaultValueByPropertyName(string xName)
        {
            string lstrBoName;
            string lstrFieldName;

            if (BusinessLayer == null)
                return null;

            // For a plain name, the first type having a property of that name decides: strings
            // give "", value types their default, and other types null.
            if (!xName.Contains('.'))
            {
                lstrBoName = xName;
                lstrFieldName = xName;

                foreach (var lBoType in BusinessLayer.GetTypes())
                {
                    if (lBoType.GetProperties().FirstOrDefault(xF => xF.Name == lstrBoName) != null)
                    {
                        var lProperty = lBoType.GetProperties().FirstOrDefault(xF => xF.Name == lstrBoName);

                        // String has no parameterless constructor, so an empty string is used;
                        // other reference types give null.
                        if (lProperty.PropertyType == typeof(string))
                            return string.Empty;

                        return lProperty.PropertyType.IsValueType ? Activator.CreateInstance(lProperty.PropertyType) : null;
                    }
                }
            }
            else
            {
                // Also reached for a plain name that no type declares, in which case the same name
                // serves as both owner and field below.
                var lstrSplitPropertyChain = xName.Split(new[] {'.'});

                lstrFieldName = lstrSplitPropertyChain.Last();
                // The field is the last segment, and the owner is the second-to-last segment with
                // its digits removed, so "SubItems2.Value" searches for a property "SubItems"
                // whose type has "Value".
                lstrBoName = Regex.Replace(lstrSplitPropertyChain.ElementAt(lstrSplitPropertyChain.Length - 2), @"\d", "");
            }
        
            // Types whose owner property type lacks the field are skipped, and the search
            // continues with the next type.
            foreach (var lBoType in BusinessLayer.GetTypes())
            {
                var lboTypeProperty =
                    lBoType.GetProperties().FirstOrDefault(x => x.Name == lstrBoName);

                if (lboTypeProperty != null)
                {
                    //
                    // Wenn der DefaultTyp gefunden wird hole ich die Definition und erstelle 
                    // ein Objekt mit dem gefundenen Typ
                    //
                    var property = lboTypeProperty.PropertyType.GetProperties()
                        .FirstOrDefault(xF => xF.Name == lstrFieldName);

                    if (property != null)
                    {
                        if (property.PropertyType == typeof(string))
                            return string.Empty;

                        try
                        {
                            // Reference types are instantiated too; abstract types or types
                            // without a parameterless constructor give null.
                            return Activator.CreateInstance(property.PropertyType);
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Aus xObj kommt im pProperty ein Object vom Typ IEnumerable zurück. Um einen Wert aus diesem Objekt zu übernehmen,
        /// wird der im Filter angegebene Index benutzt um den gewünschten Wert auszulesen. (z.B. SubItems2.Value)
        /// </summary>
        /// <param name="xObj">Berücksichtigung wird auch die Datenquelle.</param>
        /// <param name="xProperty">Name des Filters</param>
        /// <returns></returns>
        private static object GetNestedListObjectItemByIndex(ref object xObj, string xProperty)
        {
            // Collects the segment's leading digits as the index; the caller only passes segments
            // that start with a digit, so "2Value" gives index 2 and property "Value".
            string strIndex = string.Empty;

            for (int index = 0; index < xProperty.Length; index++)
            {
                if (Regex.IsMatch(xProperty.Substring(index, 1), @"^[0-9]$"))
                {
                    strIndex += xProperty.Substring(index, 1);

                    continue;
                }

                break;
            }

            // On each early exit, the empty string is stored in the ref argument and also
            // returned.
            if (xObj.GetType().GetProperty("Count") == null)
            {
                xObj = string.Empty;
                return xObj;
            }

            var lAnzahlItems = (int)xObj.GetType().GetProperty("Count").GetValue(xObj, null);

            // An index equal to Count passes this check and goes to the indexer, whose exception
            // is turned into an empty string below.
            if (lAnzahlItems == 0 || lAnzahlItems < int.Parse(strIndex))
            {
                xObj = string.Empty;
                return xObj;
            }

            var lstrParamListItem = new object[] { int.Parse(strIndex) };

            if (xObj.GetType().GetProperty("Item") != null)
            {
                object lListObj;

                try
                {
                    lListObj = xObj.GetType().GetProperty("Item").GetValue(xObj, lstrParamListItem);
                }
                catch (Exception)
                {
                    xObj = string.Empty;
                    return xObj;
                }

                PropertyInfo[] lListPropertyList = lListObj.GetType().GetProperties();

                // The property is looked up on the first generic argument of the list type and
                // compared with the element's own properties.
                PropertyInfo lGenericProperty = xObj.GetType().GetGenericArguments()[0]
                    .GetProperty(xProperty.Substring(xProperty.IndexOf(strIndex, StringComparison.Ordinal) + (strIndex).Length,
                        xProperty.Length - (xProperty.IndexOf(strIndex, StringComparison.Ordinal) + (strIndex).Length)).Trim());

                foreach (var listProperty in lListPropertyList)
                {
                    if (listProperty == lGenericProperty)
                    {
                        xObj = listProperty.GetValue(lListObj, null);
                        break;
                    }
                }
            }

            // Returns the matched property value, or the list itself when there is no indexer or
            // no property matched.
            return xObj;
        }
        #endregion
    }
}
