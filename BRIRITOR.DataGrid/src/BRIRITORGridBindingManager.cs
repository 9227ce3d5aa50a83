/*
 * Collects business objects that report unsaved changes so they can be saved or reloaded together;
 * a HashSet keeps each object once.
 */
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Definitions.BusinessObject;

namespace BRIRITOR.DataGrid
{
    public class BRIRITORGridBindingManager
    {
        private readonly HashSet<IBusinessObjectBase> _ChangedObjects = new HashSet<IBusinessObjectBase>();
        public bool HasChangedObjects()
        {
            return _ChangedObjects.Count > 0;
        }

        public void MarkObjectForSave(IBusinessObjectBase xBusinessObjectBase)
        {
            // Clean objects are ignored, and a null argument throws here.
            if (xBusinessObjectBase.IsDirty)
            {
                _ChangedObjects.Add(xBusinessObjectBase);
            }
        }

        public void RevertChangedObjects()
        {
            // Reloads each object but leaves the set unchanged, so HasChangedObjects still returns
            // true.
            foreach (var lChangedObject in _ChangedObjects)
            {
                lChangedObject.ReloadFromDB();
            }
        }

        public void SaveChangedObjects()
        {
            while (_ChangedObjects.Count > 0)
            {
                var lChangedObject = _ChangedObjects.FirstOrDefault();

                if (lChangedObject == null)
                    continue;

                // Removed before saving, so an object whose Save throws is no longer held.
                _ChangedObjects.Remove(lChangedObject);
                lChangedObject.Save();
            }
        }
    }
}
