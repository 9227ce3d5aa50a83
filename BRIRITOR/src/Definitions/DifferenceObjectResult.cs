namespace BRIRITOR.Definitions {
    /// <summary>Stores an object together with its distance in a <c>Difference</c>.</summary>
    public class DifferenceObjectResult {
        /// <summary>Creates a new result for an object and its distance.</summary>
        /// <param name="xObject">Object to use in the <c>Distance</c>.</param>
        /// <param name="xDifference">Distance to the object.</param>
        public DifferenceObjectResult(object xObject, int xDifference) {
            // Both values are stored exactly as given, with no check on null or on the range of
            // the distance.
            Object = xObject;
            Difference = xDifference;
        }

        /// <summary>Distance to the object.</summary>
        public int Difference { get; set; }

        /// <summary>Object to use in the <c>Distance</c>.</summary>
        public object Object { get; set; }
    }
}
