using System.ComponentModel;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Combo box of the Leitstand forms; registered in the form's component container so the
    /// forms can walk their controls through it.
    /// </summary>
    public class lanveNiaCombobox : ComboBox
    {
        public lanveNiaCombobox()
        {
        }

        public lanveNiaCombobox(IContainer xContainer)
        {
            xContainer.Add(this);
        }
    }
}
