/*
 * Fills a tooltip template with values read from an object through NestedPropertyValueManager and
 * returns the finished text, which may be RTF. The text passes through fixed stages:
 * square-bracket placeholders become property values, #Math.Calc# formulas are evaluated with
 * MathParser, #Math.Round# values are rounded to whole numbers, and tilde sections expand a
 * collection into one formatted entry per item. The private helpers rewrite the text they get by
 * ref, and ReplaceFirst does a single ordinal substitution for them. The stage order matters:
 * values must be in place before formulas are parsed, and formula results must exist before
 * rounding sees them.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

#endregion

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip
{
    /// <summary>
    /// Stateless helpers; all data flows through parameters and the ref strings the private helpers
    /// rewrite.
    /// </summary>
    public static class ToolTipHelper
    {

        #region Public Methods

        /// <summary>
        /// Extension entry point that always converts line breaks in inserted values to RTF
        /// paragraph marks.
        /// </summary>
        public static string GetLogicalExpression(this object xRefObject, string xText)
        {
            return GetLogicalExpression(xRefObject, xText, true);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:Convert to conditional expression", Justification = "<Pending>")]
        public static string GetLogicalExpression(object xRefObject, string xText, bool xWithCarriageReturn)
        {
            // Placeholders are looked for in vToolTipReplaceRTFText (plain text) but replaced in
            // vToolTipText, which keeps any RTF markup of the template.
            string vToolTipText = xText;
            var vToolTipReplaceRTFText = vToolTipText;

            // Null or empty templates give an empty string and no lookups happen.
            if (string.IsNullOrEmpty(vToolTipText)) return string.Empty;

            // RTF templates are read into a RichTextBox to get their plain text, so control words
            // between the brackets cannot hide a placeholder from the match below.
            if (vToolTipText.StartsWith(@"{\rtf"))
            {
                using (var vRichText = new RichTextBox())
                {
                    vRichText.Rtf = vToolTipText;
                    vToolTipReplaceRTFText = vRichText.Text;
                }
            }

            // The lookarounds take the text between each '[' and the next ']' without the
            // brackets: "[A.B] und [C]" yields "A.B" and "C".
            foreach (Match vMatch in Regex.Matches(vToolTipReplaceRTFText, @"(?<=\[)(.*?)(?=\])", RegexOptions.IgnoreCase))
            {
                object vReturnMatchbeding;
                string vReplaceMatchValue = vMatch.ToString();
                bool vIsAlltrim = false;
                // #alltrim# is only a flag; it is removed from the path before the lookup, and the
                // value is trimmed further down.
                if (Regex.Matches(vReplaceMatchValue, "#alltrim#").Count > 0)
                {
                    vIsAlltrim = true;
                    vReplaceMatchValue = vReplaceMatchValue.Replace("#alltrim#", "");
                }
                
                {
                    vReturnMatchbeding = NestedPropertyValueManager.GetNestedPropertyValue(xRefObject, vReplaceMatchValue);
                }

                // Null results and generic-type values such as lists leave the bracket placeholder
                // in the text unchanged.
                if (vReturnMatchbeding != null && !vReturnMatchbeding.GetType().IsGenericType)
                {
                    string vRepText = vReturnMatchbeding.ToString();
                    if (xWithCarriageReturn)
                    {
                        // "\r\n" is handled first so a Windows line break becomes one \par and not
                        // two.
                        vRepText = vRepText.Replace("\r\n", @"\par ");
                        vRepText = vRepText.Replace("\r", @"\par ");
                        vRepText = vRepText.Replace("\n", @"\par ");
                    }

                    // Only the exact strings "True" and "False" are translated; other values keep
                    // their ToString form.
                    if (vRepText == "True")
                        vRepText = "Ja";
                    if (vRepText == "False")
                        vRepText = "Nein";

                    if (vIsAlltrim) { vRepText = vRepText.Trim(); }

                    // vMatch still holds the original text, including any #alltrim# marker, so the
                    // pattern matches the placeholder as written; every occurrence is replaced,
                    // ignoring case.
                    vToolTipText = Regex.Replace(vToolTipText, @"(?>\[" + vMatch + @"])", vRepText, RegexOptions.IgnoreCase);
                }
            }

            //Convert math.calc Expression
            var vMatchMathCol = Regex.Matches(vToolTipText, @"#Math.Calc#(.*?)#Math.Calc#");

            // Formulas are evaluated after the bracket pass so the values inserted above are
            // already part of them.
            if (vMatchMathCol.Count > 0)
                ConvertMathExpression(vMatchMathCol, ref vToolTipText);

            // Runs after the Calc pass, so "#Math.Round##Math.Calc#10/4#Math.Calc##Math.Round#" is
            // first turned into 2.5 and then rounded.
            var vMatchRoundCol = Regex.Matches(vToolTipText, @"#Math.Round#(.*?)#Math.Round#", RegexOptions.IgnoreCase);

            if (vMatchRoundCol.Count > 0)
                ConvertRoundExpression(vMatchRoundCol, ref vToolTipText);

            // A section like "~Items;*Name*~" names a collection path before the first ';' and an
            // item format after it.
            foreach (Match vMatch in Regex.Matches(vToolTipText, @"(?<=\~)(.*?)(?=\~)", RegexOptions.IgnoreCase))
            {
                int vItemsPerLine = 1;
                // The #itemsperline# marker is only looked for in the path part before the first
                // ';'.
                var vItemsPerLineRegex = Regex.Matches(vMatch.ToString().Split(';')[0], @"#itemsperline#(.*)#itemsperline#", RegexOptions.IgnoreCase);

                // int.TryParse writes 0 on failure, so an unreadable count is reset to 1 (one item
                // per line).
                if (vItemsPerLineRegex.Count > 0 && !int.TryParse(vItemsPerLineRegex[0].Value.Replace("#itemsperline#", ""), out vItemsPerLine))
                {
                    vItemsPerLine = 1;
                }

                // The collection is resolved from the path with the itemsperline marker cut out.
                var vReturnMatchbeding = NestedPropertyValueManager
                    .GetNestedPropertyValue(xRefObject, vItemsPerLineRegex.Count > 0 ? vMatch.ToString().Replace(vItemsPerLineRegex[0].Value, "")
                                              .Split(';')[0]
                                            : vMatch.ToString().Split(';')[0]);

                // The item count is read from the collection's Count property; a null collection
                // counts as "0" and ends in the no-data text below.
                string vPropertyColAnz = vReturnMatchbeding != null ? NestedPropertyValueManager.GetNestedPropertyValue(vReturnMatchbeding, "Count").ToString() : "0";
                string vMatchbeding = vMatch.Value;

                if (vPropertyColAnz != string.Empty && int.Parse(vPropertyColAnz) > 0)
                {

                    // vRepText collects the formatted items and separators; it replaces the whole
                    // section content later.
                    string vRepText = string.Empty;
                    int vCounter = 1;
                    for (int i = 0; i < int.Parse(vPropertyColAnz); i++)
                    {
                        // Every item starts again from the full, unmodified section text, so
                        // marker removal for one item does not affect the next.
                        string vRettMatchbeding = vMatchbeding;

                        //Convert math.calc Expression
                        var vFormatMathList = Regex.Matches(vRettMatchbeding, @"#Math.Calc#(.*?)#Math.Calc#", RegexOptions.IgnoreCase);

                        if (vFormatMathList.Count > 0)
                            ConvertMathExpressionList(vFormatMathList, ref vRettMatchbeding, ((IList)vReturnMatchbeding)[i]);

                        // Every stretch between two asterisks counts as a segment: "*A* - *B*"
                        // gives "A", " - " and "B", and each is later looked up as a path on the
                        // item.
                        var vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)", RegexOptions.IgnoreCase);

                        for (int vIndex = 0; vIndex < vFormatMatchbeding.Count; vIndex++)
                        {
                            // Each modifier below works the same way: the number between its
                            // markers is read, the marker is cut from the item text, and the
                            // segments are matched again so vFormatMatchbeding[vIndex] then holds
                            // the bare path.
                            int vPadrSpaces = -1;
                            var padrSpacesMatchColl =
                                Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#padrspaces#(.*)#padrspaces#");
                            if (padrSpacesMatchColl.Count > 0)
                            {
                                // A number that cannot be parsed becomes 0, which is still above
                                // -1, so the marker is removed and the value is padded to width 0,
                                // which changes nothing.
                                int.TryParse(padrSpacesMatchColl[0].Value.Replace("#padrspaces#", ""), out vPadrSpaces);
                                if (vPadrSpaces > -1)
                                {
                                    vRettMatchbeding = ReplaceFirst(vRettMatchbeding, padrSpacesMatchColl[0].Value, "");
                                    vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                                }
                            }
                            int vPadrZeros = -1;
                            var padrZerosMatchColl =
                                Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#padrzeros#(.*)#padrzeros#");
                            if (padrZerosMatchColl.Count > 0)
                            {
                                int.TryParse(padrZerosMatchColl[0].Value.Replace("#padrzeros#", ""), out vPadrZeros);
                                if (vPadrZeros > -1)
                                {
                                    vRettMatchbeding = ReplaceFirst(vRettMatchbeding, padrZerosMatchColl[0].Value, "");
                                    vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                                }
                            }
                            int vPadlSpaces = -1;
                            var padlSpacesMatchColl =
                                Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#padlspaces#(.*)#padlspaces#");
                            if (padlSpacesMatchColl.Count > 0)
                            {
                                int.TryParse(padlSpacesMatchColl[0].Value.Replace("#padlspaces#", ""), out vPadlSpaces);
                                if (vPadlSpaces > -1)
                                {
                                    vRettMatchbeding = ReplaceFirst(vRettMatchbeding, padlSpacesMatchColl[0].Value, "");
                                    vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                                }
                            }
                            int vPadlZeros = -1;
                            var padlZerosMatchColl =
                                Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#padlzeros#(.*)#padlzeros#");
                            if (padlZerosMatchColl.Count > 0)
                            {
                                int.TryParse(padlZerosMatchColl[0].Value.Replace("#padlzeros#", ""), out vPadlZeros);
                                if (vPadlZeros > -1)
                                {
                                    vRettMatchbeding = ReplaceFirst(vRettMatchbeding, padlZerosMatchColl[0].Value, "");
                                    vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                                }
                            }
                            // substr keeps the first N characters, but only for values at least N
                            // long (see the check below).
                            int vSubstr = -1;
                            var substrMatchColl =
                                Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#substr#(.*)#substr#");
                            if (substrMatchColl.Count > 0)
                            {
                                int.TryParse(substrMatchColl[0].Value.Replace("#substr#", ""), out vSubstr);
                                if (vSubstr > -1)
                                {
                                    vRettMatchbeding = ReplaceFirst(vRettMatchbeding, substrMatchColl[0].Value, "");
                                    vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                                }
                            }
                            int vSubstrFix = -1;
                            var substrFixMatchColl =
                                Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#fixlength#(.*)#fixlength#");
                            if (substrFixMatchColl.Count > 0)
                            {
                                int.TryParse(substrFixMatchColl[0].Value.Replace("#fixlength#", ""), out vSubstrFix);
                                if (vSubstrFix > -1)
                                {
                                    vRettMatchbeding = ReplaceFirst(vRettMatchbeding, substrFixMatchColl[0].Value, "");
                                    vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                                }
                            }
                            // round gives the number of decimal places used for this segment.
                            int vMathRound = -1;
                            var vMathRoundMatchColl = Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#round#(.*)#round#");
                            if (vMathRoundMatchColl.Count > 0)
                            {
                                int.TryParse(vMathRoundMatchColl[0].Value.Replace("#round#", ""), out vMathRound);
                                if (vMathRound > -1)
                                {
                                    vRettMatchbeding = ReplaceFirst(vRettMatchbeding, vMathRoundMatchColl[0].Value, "");
                                    vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                                }
                            }

                            //hideemptydate
                            bool vHideEmptyDate = false;
                            // hideemptydate has no number; its marker is always removed once
                            // found.
                            var vHideEmpyDateMatchColl = Regex.Matches(vFormatMatchbeding[vIndex].Value, @"#hideemptydate#");
                            if (vHideEmpyDateMatchColl.Count > 0)
                            {
                                vHideEmptyDate = true;
                                vRettMatchbeding = ReplaceFirst(vRettMatchbeding, vHideEmpyDateMatchColl[0].Value, "");
                                vFormatMatchbeding = Regex.Matches(vRettMatchbeding, "(?<=\\*)(.*?)(?=\\*)");
                            }

                            // Each modifier that applies appends its own copy of the value, so two
                            // modifiers on one segment output it twice; with none the plain value
                            // is appended at the end.
                            bool vHadAnyHit = false;

                            // padrspaces 6 turns "AB" into "AB    "; values longer than the width
                            // are left as they are.
                            if (vPadrSpaces > -1)
                            {
                                vRepText +=
                                    NestedPropertyValueManager
                                     .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString().PadRight(vPadrSpaces, ' ');
                                vHadAnyHit = true;
                            }

                            if (vPadrZeros > -1)
                            {
                                vRepText +=
                                    NestedPropertyValueManager
                                     .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString().PadRight(vPadrZeros, '0');
                                vHadAnyHit = true;
                            }

                            if (vPadlSpaces > -1)
                            {
                                vRepText +=
                                    NestedPropertyValueManager
                                     .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString().PadLeft(vPadlSpaces, ' ');
                                vHadAnyHit = true;
                            }

                            // padlzeros 5 turns 42 into "00042".
                            if (vPadlZeros > -1)
                            {
                                vRepText +=
                                    NestedPropertyValueManager
                                     .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString().PadLeft(vPadlZeros, '0');
                                vHadAnyHit = true;
                            }

                            // Values shorter than the substr length do not count as a hit and fall
                            // through to the plain value.
                            if (vSubstr > -1 && NestedPropertyValueManager
                                              .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString().Length >= vSubstr)
                            {
                                vRepText +=
                                    NestedPropertyValueManager
                                     .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString().Substring(0, vSubstr);
                                vHadAnyHit = true;
                            }

                            // fixlength pads and then cuts to exactly N characters: with 4, "AB"
                            // becomes "AB  " and "ABCDEF" becomes "ABCD".
                            if (vSubstrFix > -1)
                            {
                                vRepText +=
                                    NestedPropertyValueManager
                                     .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString().PadRight(vSubstrFix, ' ')
                                     .Substring(0, vSubstrFix);
                                vHadAnyHit = true;
                            }

                            // The value is parsed with the current culture before rounding, so its
                            // text must use that culture's decimal mark.
                            if (vMathRound > -1)
                            {
                                vRepText +=
                                    Math.Round(decimal.Parse(NestedPropertyValueManager.GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value, vFormatMatchbeding[vIndex].Value, null, false).ToString()), vMathRound).ToString();
                                vHadAnyHit = true;
                            }
                            #region 
                            //hideemptydate
                            DateTime vParseDate;
                            // Dates in the year 1899 or equal to DateTime.MinValue count as empty:
                            // nothing is appended but the hit stops the plain value from being
                            // added. Other dates are not hits and are written as they are.
                            if (vHideEmptyDate && DateTime.TryParse(NestedPropertyValueManager.GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value)?.ToString(), out vParseDate))
                            {
                                if (vParseDate.Year == 1899 || vParseDate == DateTime.MinValue)
                                {
                                    vRepText += string.Empty;
                                    vHadAnyHit = true;
                                }
                            }
                            #endregion

                            // Fallback for segments without any applied modifier; a null result
                            // appends nothing.
                            if (!vHadAnyHit)
                                vRepText +=
                                    NestedPropertyValueManager
                                     .GetNestedPropertyValue(((IList)vReturnMatchbeding)[i], vFormatMatchbeding[vIndex].Value,
                                                             vFormatMatchbeding[vIndex].Value, null, false)?.ToString();
                        }

                        // Separators go only between items. With itemsperline 3 and 7 items the
                        // counter gives "1 2 3\par 4 5 6\par 7".
                        if (i < (int.Parse(vPropertyColAnz) - 1))
                        {
                            if (vItemsPerLine == 1 || vCounter % vItemsPerLine == 0)
                            {
                                vRepText += @"\par ";
                            }
                            else
                            {
                                vRepText += @" ";
                            }
                        }
                        vCounter += 1;
                    }

                    // The section content from the path up to the closing tilde is replaced; the
                    // tildes stay until the final cleanup.
                    vToolTipText = Regex.Replace(vToolTipText, @"(?<=\~)(" + vMatch.Value.Split(';')[0] + @")(.*?)(?=\~)", vRepText, RegexOptions.IgnoreCase);
                }

                if (vPropertyColAnz != string.Empty && int.Parse(vPropertyColAnz) == 0)
                {
                    // A collection with zero items, or a null one, is shown as the fixed "Keine
                    // Daten vorhanden" text.
                    vToolTipText = Regex.Replace(vToolTipText, @"(?<=\~)(" + vMatch.Value.Split(';')[0] + @")(.*?)(?=\~)", "Keine Daten vorhanden", RegexOptions.IgnoreCase);
                }
            }

            // Removes every tilde, including any literal ones in inserted values.
            vToolTipText = vToolTipText.Replace("~", string.Empty);

            return vToolTipText;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parses each #Math.Calc# formula on its own; a formula that throws leaves its markers and
        /// text as they were.
        /// </summary>
        private static void ConvertMathExpression(MatchCollection xMathCalcCollect, ref string xToolTipText)
        {
            //Convert math.calc Expression
            foreach (Match vMathCalcBeding in xMathCalcCollect)
            {
                var vMathView = vMathCalcBeding.Value.Replace("#Math.Calc#", "");
                MathParser vConvert = new MathParser();
                var vMathFormularResult = 0.00;
                
                var vConvertIsSucc = true;
                try
                {
                    vMathFormularResult = vConvert.Parse(vMathView, true);
                }
                catch (Exception)
                {
                    vConvertIsSucc = false;
                }

                if (vConvertIsSucc)
                {
                    // Only the first occurrence of this formula is replaced. Invariant culture
                    // always writes a dot as the decimal separator.
                    xToolTipText = ReplaceFirst(xToolTipText, vMathCalcBeding.Value, vMathFormularResult.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0059:Unnötige Zuweisung eines Werts.", Justification = "<Pending>")]
        private static void ConvertMathExpressionList(MatchCollection xFormatMath, ref string xRettMatchbeding, object xRefobject)
        {
            // Recorded before the loop, because xFormatMath is reassigned inside it.
            bool vIsMathCalc = xFormatMath.Count > 0;

            for (int i = 0; i < xFormatMath.Count; i++)
            {
                // The character class leaves out '.', '*', '?' and '$', so only simple names like
                // "*Menge*" are found here, not dotted paths.
                foreach (Match matches in Regex.Matches(xFormatMath[i].Value, @"(\*)+([^.*?$]+)+(\*)"))
                {
                    string vValue = NestedPropertyValueManager.GetNestedPropertyValue(
                        xRefobject,
                        matches.Value.Replace("*", ""),
                        matches.Value.Replace("*", ""), null, false).ToString();

                    // "#Math.Calc#*Menge*2#Math.Calc#" with Menge = 3 becomes
                    // "#Math.Calc#3*2#Math.Calc#"; the value text is inserted as it is.
                    string lText = xFormatMath[i].Value.Replace("*" + matches.Value.Replace("*", "") + "*", vValue);

                    // Index i stays valid, because the matches are taken again after every
                    // replacement.
                    xRettMatchbeding = xRettMatchbeding.Replace(xFormatMath[i].Value, lText);

                    xFormatMath = Regex.Matches(xRettMatchbeding, @"#Math.Calc#(.*?)#Math.Calc#");

                }
            }

            // Strips the \fs17 and \fs18 font-size control words from the whole item text before
            // formulas are parsed.
            xRettMatchbeding = xRettMatchbeding.Replace(@"\fs17", "").Replace(@"\fs18", "");

            //Hard converte Tooltip
            if (vIsMathCalc)
            {
                foreach (Match vFormatMathList in Regex.Matches(xRettMatchbeding, @"#Math.Calc#(.*?)#Math.Calc#"))
                {
                    var vMathView = vFormatMathList.Value.Replace("#Math.Calc#", "");
                    MathParser vConvert = new MathParser();
                    var vMathFormularResult = 0.00;
                    
                    var vConvertIsSucc = true;
                    try
                    {
                        vMathFormularResult = vConvert.Parse(vMathView, true);
                    }
                    catch (Exception)
                    {
                        vConvertIsSucc = false;
                    }
 

                    if (vConvertIsSucc)
                    {
                        // Unlike ConvertMathExpression, every occurrence of the same formula text
                        // is replaced at once.
                        xRettMatchbeding = xRettMatchbeding.Replace(vFormatMathList.Value, vMathFormularResult.ToString(CultureInfo.InvariantCulture));
                    }
                }

            }

            // Markers of formulas that failed to parse are removed, so their raw expression text
            // stays visible.
            xRettMatchbeding = xRettMatchbeding.Replace("#Math.Calc#", "");
        }
        /// <summary>
        /// Rounds each #Math.Round# value to a whole number. Math.Round with no mode rounds halves
        /// to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private static void ConvertRoundExpression(MatchCollection xRoundCollect, ref string xToolTipText)
        {
            //Convert math.round Expression
            foreach (Match vRoundBeding in xRoundCollect)
            {
                decimal vDecimalValue;
                // A comma or a dot is the decimal mark, as in the formula parser, so a calculated
                // result in invariant form is read right. Text that cannot be parsed counts as 0.
                if (!decimal.TryParse(vRoundBeding.Value.Replace("#Math.Round#", "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out vDecimalValue))
                    vDecimalValue = 0;

                decimal result = Math.Round(vDecimalValue, 0);
                // Each pass replaces the first remaining marker pair in the current text, so
                // results go into the markers in the order they were matched.
                Regex vRegex = new Regex("#Math.Round#(.*?)#Math.Round#");
                xToolTipText = vRegex.Replace(xToolTipText, result.ToString(CultureInfo.InvariantCulture), 1);

            }
        }
        /// <summary>
        /// Replaces only the first ordinal occurrence of search; if it is not found the text comes
        /// back unchanged. ReplaceFirst("a#x#b#x#", "#x#", "") returns "ab#x#".
        /// </summary>
        private static string ReplaceFirst(string text, string search, string replace)
        {
            int pos = text.IndexOf(search, StringComparison.Ordinal);
            if (pos < 0)
            {
                return text;
            }

            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        #endregion

    }
}
