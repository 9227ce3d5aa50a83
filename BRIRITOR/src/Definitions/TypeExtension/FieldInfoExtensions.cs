/*
 * Builds a field identifier from the declaring type's full name, an exclamation mark and the field
 * name.
 */
using System.Reflection;

namespace BRIRITOR.Definitions.TypeExtension
{
    public static class FieldInfoExtensions
    {
        public static string GetFieldName(this FieldInfo xInstance)
        {
            string vFieldName = string.Empty;
            return (vFieldName = xInstance.DeclaringType.FullName + "!" + xInstance.Name);
        }
    }
}
