/*
 * Pairs a business object of type T with a selection flag. The parameterless constructor leaves
 * BusinessObject at default(T) and the object unselected.
 */
namespace BRIRITOR.Definitions.WinForms.SelectionForms {
    public class SelectableObject<T> : ISelectObject<T>, ISelectable {
        public SelectableObject(T xObject, bool xSelected) {
            IsSelected = xSelected;
            BusinessObject = xObject;
        }

        public SelectableObject() {
            IsSelected = false;
        }

        /// <summary>Current BusinessObject</summary>
        public T BusinessObject { get; set; }

        /// <summary>Is the Object selected?</summary>
        public bool IsSelected { get; set; }
    }
}
