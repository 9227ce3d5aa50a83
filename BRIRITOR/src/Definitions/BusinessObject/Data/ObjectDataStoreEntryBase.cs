/*
 * Holds an original and a current value for one stored entry, and gives a database-ready form of
 * each in which null, an empty Guid and a DateTime on the minimum date all become DBNull. Equality
 * and hashing look only at the current value.
 */
namespace BRIRITOR.Definitions.BusinessObject.Data
{
    public class ObjectDataStoreEntryBase
    {
        /// <summary>
        /// This is worked out again from CurrentValue on every read, so it tracks later changes to
        /// that value.
        /// </summary>
        public object CurrentDBValue
        {
            get { return GetDBValue(CurrentValue); }
        }

        public object CurrentValue { get; set; }

        public object OriginalDBValue
        {
            get { return GetDBValue(OriginalValue); }
        }

        public object OriginalValue { get; set; }

        public override bool Equals(object xObj)
        {
            // Only an ObjectDataStoreEntry can compare equal; null or any other type, including a
            // plain base instance, gives false.
            ObjectDataStoreEntry xObjectDataStoreEntry = xObj as ObjectDataStoreEntry;
            if (xObjectDataStoreEntry == null)
            {
                return false;
            }

            return Equals((ObjectDataStoreEntryBase)xObjectDataStoreEntry);
        }

        public override int GetHashCode()
        {
            // Null returns 0, which keeps hashing in line with Equals, where two null current
            // values count as equal.
            if (CurrentValue == null)
            {
                return 0;
            }

            return CurrentValue.GetHashCode();
        }

        protected bool Equals(ObjectDataStoreEntryBase xOther)
        {
            return Equals(CurrentValue, xOther.CurrentValue);
        }

        private static object GetDBValue(object xValue)
        {
            if (xValue == null)
            {
                return System.DBNull.Value;
            }

            // For example, Guid.Empty or a DateTime whose date part equals DateTime.MinValue, even
            // with a nonzero time, returns DBNull.Value; every other value passes through
            // unchanged.
            if (xValue is System.Guid)
            {
                if ((System.Guid) xValue == System.Guid.Empty)
                {
                    return System.DBNull.Value;
                }
            }
            else if (xValue is System.DateTime)
            {
                if (((System.DateTime) xValue).Date == System.DateTime.MinValue)
                {
                    return System.DBNull.Value;
                }
            }

            return xValue;
        }
    }
}
