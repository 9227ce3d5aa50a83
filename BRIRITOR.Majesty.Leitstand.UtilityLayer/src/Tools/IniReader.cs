using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools
{
    
    /// <summary>
    /// Parses INI text; section and key names ignore case, values are kept as written.
    /// </summary>
    public class IniReader
    {
        private readonly Dictionary<string, Dictionary<string, string>> _Ini = new Dictionary<string, Dictionary<string, string>>(StringComparer.InvariantCultureIgnoreCase);

        public IniReader(string xTxt)
        {
            string sContent = xTxt;

            Dictionary<string, string> pCurrent = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            // Keys before the first section go into the global section named "".
            _Ini[""] = pCurrent;

            //Achtung! nur Zeilen mit Inhalt. Außerdem von leeren Zeichen (Leerzeichen etc.) befreien

            foreach (var pLine in sContent.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(xT => xT.Trim()).Where(xT => !string.IsNullOrEmpty(xT)))
            {
                //comments
                if (pLine.StartsWith(";")) continue;

                //section
                if (pLine.StartsWith("[") && pLine.EndsWith("]"))
                {
                    pCurrent = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                    // A section that appears twice replaces the earlier one, so only its last
                    // block is kept.
                    _Ini[pLine.Substring(1, pLine.LastIndexOf("]", StringComparison.Ordinal) - 1)] = pCurrent;
                }
                else
                {
                    //read key-value-pair
                    int iIndexOfEqualsSign = pLine.IndexOf("=", StringComparison.Ordinal);
                    if (iIndexOfEqualsSign == -1)
                    {
                        // A line without "=" is stored as a key with an empty value; a repeated
                        // key keeps its last value.
                        pCurrent[pLine] = "";
                    }
                    else
                    {
                        // Only the whole line is trimmed, so the key keeps any space before "="
                        // and the value any space after it.
                        pCurrent[pLine.Substring(0, iIndexOfEqualsSign)] = pLine.Substring(iIndexOfEqualsSign + 1);
                    }
                }
            }
        }
        /// <summary>
        /// returns all keys in a selected section
        /// </summary>
        public string[] GetKeys(string xSection)
        {
            // An unknown section gives an empty array, never null.
            return _Ini.ContainsKey(xSection) ? _Ini[xSection].Keys.ToArray() : new string[0];
        }

        /// <summary>
        /// returns all sections (except global ones)
        /// </summary>
        public string[] GetSections()
        {
            return _Ini.Keys.Where(xT => xT != "").ToArray();
        }

        /// <summary>
        /// returns a value from the text given in constructor. Uses the global section
        /// </summary>
        public string GetValue(string xKey)
        {
            return GetValue(xKey, "", "");
        }

        /// <summary>
        /// returns a value from the text given in constructor
        /// </summary>
        /// <param name="xKey">the key</param>
        /// <param name="xSection">the section</param>
        public string GetValue(string xKey, string xSection)
        {
            return GetValue(xKey, xSection, "");
        }

        /// <summary>
        /// returns a value from the text given in constructor
        /// </summary>
        /// <param name="xKey">the key</param>
        /// <param name="xSection">the section</param>
        /// <param name="xDefault">a default value which is returned if the key is unknown</param>
        public string GetValue(string xKey, string xSection, string xDefault)
        {
            string sReturn = xDefault;

            if (!_Ini.ContainsKey(xSection)) return xDefault;

            // Also finds keys written with one space before "=".
            if (!_Ini[xSection].ContainsKey(xKey) && !_Ini[xSection].ContainsKey(xKey + " ")) return xDefault;

            if (_Ini[xSection].ContainsKey(xKey)) sReturn = _Ini[xSection][xKey];
            // When both forms exist, the key with the trailing space wins.
            if (_Ini[xSection].ContainsKey(xKey + " ")) sReturn = _Ini[xSection][xKey + " "];



            return sReturn;
        }


    }
}
