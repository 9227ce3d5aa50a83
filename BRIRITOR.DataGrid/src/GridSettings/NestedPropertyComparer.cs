/*
 * Compares two row objects by the value at a property path, for sorting in either direction.
 * Compare takes the ascending result from CompareInternal and negates it for Descending. Null rows
 * order before any object. Otherwise both nested values are read through NewReflection and
 * compared with Comparer.Default.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BRIRITOR.Definitions.Reflection;

namespace BRIRITOR.DataGrid.GridSettings
{
	public class NestedPropertyComparer: IComparer, IComparer<object>
  {
    private readonly string _DataPropertyName;
    private readonly ListSortDirection _Direction;

    public NestedPropertyComparer(string xDataPropertyName, ListSortDirection xDirection)
    {
      _DataPropertyName = xDataPropertyName;
      _Direction = xDirection;
    }

    public int Compare(object x, object y)
    {
      var result = CompareInternal(x, y);
      if (_Direction == ListSortDirection.Descending)
      {
        // Negation flips the sign, for example 1 becomes -1, so null rows then sort last.
        return result * -1;
      }
      else
      {
        return result;
      }
    }

    private int CompareInternal(object x, object y)
    {
      if (x == null)
      {
        if (y == null)
        {
          return 0;
        }
        return -1;
      }

      if (y == null)
      {
        return 1;
      }

      var first = NewReflection.GetNestedPropertyValue(x, _DataPropertyName);
      var second = NewReflection.GetNestedPropertyValue(y, _DataPropertyName);

      // Comparer.Default places a null value first and throws ArgumentException when neither value
      // implements IComparable.
      return Comparer.Default.Compare(first, second);
    }
  }
}
