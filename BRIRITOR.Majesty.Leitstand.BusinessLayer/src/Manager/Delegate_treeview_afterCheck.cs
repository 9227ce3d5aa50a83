using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Delegate wird vom DataSoreManager benötigt.
    /// TreeviewEventargs anstatt TreeviewcancelEventargs übergeben.
    /// </summary>
    public delegate void TreeViewBOAfterChecked(object xSource, TreeViewEventArgs xE);
}
