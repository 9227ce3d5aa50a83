/*
 * Resolves dotted property paths such as "A.B.C" into chained NestedPropertyInfo links, starting
 * either from a type or from a live object, and reads the value at the end of a path. Each segment
 * is looked up through the GetProperty extension here. Each link receives the previous link and
 * the root type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BRIRITOR.Definitions.Reflection {
    public static class NewReflection {
        public static NestedPropertyInfo GetNestedProperty(this Type xType, string xPropertyName, EReflectionFlags xFlags = EReflectionFlags.None) {
            return GetNestedProperty(xType, xFlags, xPropertyName.Split('.'));
        }

        public static NestedPropertyInfo GetNestedProperty(this Type xType, EReflectionFlags xFlags = EReflectionFlags.None, params string[] xPropertyName) {
            NestedPropertyInfo vRet = null;
            Type            vType   = xType;
            IEnumerable<string> vQue = xPropertyName;
            if ((xFlags & EReflectionFlags.SkipFirst) != 0) {
                vQue = vQue.Skip(1);
            }
            // Once a segment is not found, the next type becomes null, so every later link gets a
            // null property and the loop does not stop; with no segments, a single empty link for
            // the root type is returned.
            foreach (string vSeg in vQue) {
                // Passing EReflectionFlags makes this bind to the GetProperty extension below, not
                // to Type.GetProperty.
                PropertyInfo vPropInfo = vType?.GetProperty(vSeg, xFlags);
                vRet    = new NestedPropertyInfo(vRet, xType, vPropInfo);
                vType   = vPropInfo?.PropertyType;
            }
            return vRet ?? new NestedPropertyInfo(null,xType,null);
        } //NestedPropertyInfo()


        /// <summary>
        /// Gibt für die Eigenschaft, die im PropertyPath angegeben ist, die verschachtelte Eigenschaftsinfo zurück.
        /// Berücksichtigt Property Paths der Form xPath.Liste[5].Letzter
        /// </summary>
        /// <param name="xObject">The object to be inspected.</param>
        /// <param name="xPropertyName">The name of the property to be found.</param>
        /// <returns>The nested property info found.</returns>
        public static NestedPropertyInfo GetNestedProperty(this object xObject, String xPropertyName, EReflectionFlags xFlags = EReflectionFlags.None) {
            bool vWasItemBefore = false;
            string[] vPropPath = xPropertyName.Split('.');
            NestedPropertyInfo vRet = null;
            object vCur = xObject;
            List<string> vQue = vPropPath.ToList();
            if ((xFlags & EReflectionFlags.SkipFirst) != 0) {
                vQue = vQue.Skip(1).ToList();
            }
            Type vObjType = xObject.GetType();
            // Each segment is looked up on the runtime type of the current value, not on the
            // declared property type.
            for (int i = 0; i < vQue.Count; i++) {
                string vPropName = vQue[i];
                PropertyInfo vProp = vCur?.GetType().GetProperty(vPropName, xFlags);
                vRet = new NestedPropertyInfo(vRet, vObjType, vProp);
                // After a value that is an IList, a segment named Item is the indexer. Its value
                // cannot be read without an index, so the rest of the path is resolved from types
                // only, starting at the indexer's type, with interface lookup enabled.
                if (!vWasItemBefore || vPropName != "Item") {
                    vCur = vProp?.GetValue(vCur, null);
                } else {
                    if (vRet.Property == null) {
                        break;
                    }
                    Type vTypeOfItem = vRet.Property.PropertyType;
                    foreach (string vName in  vQue.GetRange(i + 1, vQue.Count - (i + 1))) {
                        vProp = GetProperty(vTypeOfItem,vName,EReflectionFlags.IncludeInterfaces);
                        vRet = new NestedPropertyInfo(vRet, vObjType, vProp);

                        if (vProp?.PropertyType != null) {
                            vTypeOfItem = vProp.PropertyType;
                        }
                    }
                    break;
                }
                vWasItemBefore = vCur is IList;
            }
            return vRet ?? new NestedPropertyInfo(null, vObjType, null) ;
        } //GetNestedProperty()

        public static object GetNestedPropertyValue(this object xObject, string xPropertyName, EReflectionFlags xFlags = EReflectionFlags.None) {
            NestedPropertyInfo vNestInfo = GetNestedProperty(xObject, xPropertyName,xFlags);
            // Reads through the resolved chain from the root object, or gives null when the chain
            // reports itself not valid.
            return !vNestInfo.Valid ? null : vNestInfo.GetValue(xObject);
        } //GetNestedGetValue


        /// <summary>
        /// Liefert die Eigenschaft.
        /// </summary>
        public static PropertyInfo GetProperty(this Type xType, string xName, EReflectionFlags xFlags= EReflectionFlags.None) {
            PropertyInfo vRet = xType.GetProperty(xName, GetPropertyBindngFlags(xFlags));
            if (vRet != null)return vRet;
            if (!xFlags.HasFlag(EReflectionFlags.IncludeInterfaces)) {
                return null;
            }
            return GetInterfaceProperty(xType, xName, xFlags);
        } //GetProperty()

        private static BindingFlags GetPropertyBindngFlags(EReflectionFlags xFlags) {
            // Only public members, instance or static, are matched.
            BindingFlags vRet  = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            if (xFlags.HasFlag(EReflectionFlags.IgnoreCase)) {
                vRet |= BindingFlags.IgnoreCase;
            }
            return vRet;
        } //GetPropertyBindingFlags

        internal static PropertyInfo GetInterfaceProperty(this Type xType, string xName, EReflectionFlags xFlags) {
            // Type.GetProperty on an interface does not search the interfaces it inherits, so only
            // interface types get this walk, which returns the first match; class types get null.
            if (!xType.IsInterface){ return null;}
            foreach (Type vInter in Reflection.GetAllInterfaces(xType)) {
                PropertyInfo vRet = vInter.GetProperty(xName, GetPropertyBindngFlags(xFlags));
                if (vRet != null) return vRet;
            }
            return null;
        }

    } //NewReflection
}
