/*
 * Acts as a value key for a list of named, typed properties. Two signatures are equal when name
 * and type match at every position, and the hash is fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIRITOR.Utilities.Linq
{
    class Signature : IEquatable<Signature>
    {
        public DynamicProperty[] Properties;
        public readonly int HashCode;

        public Signature(IEnumerable<DynamicProperty> xProperties)
        {
            this.Properties = xProperties.ToArray();
            this.HashCode = 0;
            foreach (DynamicProperty p in this.Properties)
            {
                // XOR ignores order, so reordered properties share a hash but still differ in
                // Equals. Identical pairs cancel out: two (A, int) properties hash to 0. Because
                // the hash is stored once, Properties must not change after construction.
                this.HashCode ^= p.Name.GetHashCode() ^ p.Type.GetHashCode();
            }
        }

        public override bool Equals(object xObj)
        {
            if (!(xObj is Signature)) return false;

            return this.Equals((Signature)xObj);
        }

        #region IEquatable<Signature> Members
        public bool Equals(Signature xOther)
        {
            if (this.Properties.Length != xOther.Properties.Length) return false;
            for (int i = 0; i < this.Properties.Length; i++)
            {
                if (this.Properties[i].Name != xOther.Properties[i].Name ||
                    this.Properties[i].Type != xOther.Properties[i].Type) return false;
            }
            return true;
        }
        #endregion

        public override int GetHashCode()
        {
            return this.HashCode;
        }
    }
}
