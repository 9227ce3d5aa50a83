/*
 * A Metro tab control that defaults to the orange colour style. The designer is stopped from
 * saving a `Style` value, so the constructor's orange setting is never replaced by stored designer
 * code.
 */
using MetroFramework;
using MetroFramework.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base
{
    [ToolboxBitmap(typeof(TabControl))]
    public class lanveNiaMetroBaseTabControl : MetroTabControl
    {
        /// <summary>
        /// Only forwards to the base property; the attribute keeps the designer from writing
        /// `Style` into form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MetroColorStyle Style
        {
            get
            {
                return base.Style;
            }
            set
            {
                base.Style = value;
            }
        }

        public lanveNiaMetroBaseTabControl()
        {
            Style = MetroColorStyle.Orange;
        }
    }
}
