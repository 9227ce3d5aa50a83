/*
 * Provides helpers that turn form values into plain text plus an HTML-safe copy.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace BRIRITOR.Utilities.HTML
{
    public static class HtmlHelper
    {
        public static void AddTextAndHtml(this Dictionary<string, object> xDictionary, string xName, string xValue)
        {
            string tValue = xValue?.Trim();
            // Null or whitespace-only values add nothing. Otherwise two keys are added, such as
            // Name and NameHtml, and Dictionary.Add throws if either key already exists.
            if (string.IsNullOrEmpty(tValue))
            {
                return;
            }
            xDictionary.Add(xName, tValue);
            xDictionary.Add(xName+"Html", Text(tValue));
        }

        public static string Text(string xText)
        {
            // Encoding runs first, so the inserted markup is not escaped. Each tab becomes eight
            // non-breaking spaces, and only Environment.NewLine sequences become line breaks.
            return WebUtility.HtmlEncode(xText).Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;")
                        .Replace(Environment.NewLine, "<br />");
        }
    }
}
