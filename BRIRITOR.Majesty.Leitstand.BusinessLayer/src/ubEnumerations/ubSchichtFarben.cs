/*
 * Builds a numbered color table for shifts: fixed colors for numbers 0 to 14, then every other
 * named System.Drawing color.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public static class ubSchichtFarben
    {
        public static Dictionary<int, Color> Schichtfarben
        {
            get
            {
                // A new dictionary is built on every read, so each caller gets its own copy and
                // every read repeats the reflection work.
                Dictionary<int, Color> _Schichtfarben = new Dictionary<int, Color>
                {
                    { 0, Color.Aqua },
                    { 1, Color.Green },
                    { 2, Color.Orange },
                    { 3, Color.LightBlue },
                    { 4, Color.Brown },
                    { 5, Color.BlueViolet },
                    { 6, Color.CornflowerBlue },
                    { 7, Color.Crimson },
                    { 8, Color.DarkCyan },
                    { 9, Color.DimGray },
                    { 10, Color.Goldenrod },
                    { 11, Color.Chocolate },
                    { 12, Color.DarkOliveGreen },
                    { 13, Color.Salmon },
                    { 14, Color.Magenta },
                };
                int schichtnr = _Schichtfarben.Count;

                // Numbering continues at 15. Each property of type Color is read statically; a
                // color already in the table is skipped, so numbers stay consecutive, and which
                // color gets each number from 15 on follows the order GetProperties returns.
                foreach (PropertyInfo property in typeof(Color).GetProperties())
                {
                    if (property.PropertyType == typeof(Color))
                    {
                        Color newColor = (Color)property.GetValue(null);
                        if (!_Schichtfarben.ContainsValue(newColor))
                        {
                            _Schichtfarben.Add(schichtnr, newColor);
                            schichtnr++;
                        }
                    }
                }
                return _Schichtfarben;
            }
        }
    }
}
