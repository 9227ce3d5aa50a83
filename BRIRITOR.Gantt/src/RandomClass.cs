using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// Class provides a random field
    /// </summary>
    public static class RandomClass
    {
        /// <summary>
        /// One shared Random is used because new instances created close together can give equal
        /// sequences.
        /// </summary>
        private static Random rnd = new Random();

        /// <summary>
        /// Returns a random number
        /// </summary>
        public static int GetRandom(int xMin, int xMax)
        {
            // The upper bound is exclusive: GetRandom(2, 9) returns 2 to 8.
            return rnd.Next(xMin, xMax);
        }
    }
}
