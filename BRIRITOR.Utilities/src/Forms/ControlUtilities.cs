/*
 * Extension methods for WinForms controls. One focuses a control that marks itself as first
 * through IFirstControl, and the other selects all text in every text box of a control tree.
 */
using System.Windows.Forms;
using BRIRITOR.Definitions.WinForms;

namespace BRIRITOR.Utilities.Forms
{
    public static class ControlUtilities
    {
        public static Control FocusIfFirstControl(this Control xControl)
        {
            IFirstControl tFirstControl = xControl as IFirstControl;
            // Returns the control only when it implements IFirstControl with IsFirstControl set.
            // Otherwise it returns null and leaves focus untouched.
            if (tFirstControl == null)
            {
                return null;
            }
            if (!tFirstControl.IsFirstControl)
            {
                return null;
            }
            if (!xControl.Focused)
            {
                xControl.Focus();
            }
            return xControl;
        }

        public static void MarkControlText(this Control xControl)
        {
            TextBoxBase tText = xControl as TextBoxBase;
            if (tText != null)
            {
                tText.SelectAll();
            }
            if (xControl!=null)
            {
                foreach (Control tControl in xControl.Controls)
                {
                    MarkControlText(tControl);
                }
            }
        }
    }
}
