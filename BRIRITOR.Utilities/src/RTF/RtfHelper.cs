/*
 * Copies the body of one RTF string, from its first \par to just before its last, into another RTF
 * string just before that string's final closing brace.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Utilities.RTF
{
	public class RtfHelper
	{
		public static bool Append(string xTarget, string xContent, ref string xResult)
		{
			try
			{
				int xIndexPar = xContent.IndexOf("\\par");
				int xIndexPard = xContent.LastIndexOf("\\par") - 1;

				if (xIndexPar < 0 || xIndexPard < 0)
					return false;

				int xEnd = xTarget.LastIndexOf("}");

				if (xEnd < 0)
					return false;

				// For content "{x\pard A\par}" the markers sit at 2 and 9, so the slice is "\pard
				// A"; its leading \pard is then dropped, leaving " A".
				string xInsert = xContent.Substring(xIndexPar, xIndexPard - xIndexPar + 1);

				if (xInsert.StartsWith("\\pard"))
					xInsert = xInsert.Remove(0, 5);

				xResult = xTarget.Insert(xEnd, xInsert);

				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
