using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Tab control without visible tab headers at run time: the pages are switched by code
    /// (wizard buttons, a navigation tree). In the designer the headers stay visible.
    /// </summary>
    public class wizardTabControl : TabControl
    {
        protected override void OnCreateControl()
        {
            if (!DesignMode)
            {
                Appearance = TabAppearance.FlatButtons;
                SizeMode = TabSizeMode.Fixed;
                ItemSize = new Size(0, 1);
            }
            base.OnCreateControl();
        }
    }
}
