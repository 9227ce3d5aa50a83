/*
 * Shows a notification inside the main window instead of as a separate window. Each call builds a
 * new notification form from the text and the kind of notice, adds it as a child control of
 * SchedMainManager.HandleForm, and shows it in front of the other controls.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public static class NotificationManager
    {
        /// <summary>
        /// Overwritten on every call, so it only refers to the most recently shown notification.
        /// </summary>
        private static lanveNiaNotificationForm _UbWaitWindow;

        public static void ShowNotification(string xText, ubEnumHinweisArt xHinweisart, bool xEnsureHide = false)
        {
            // TopLevel is set to false because WinForms does not allow a top-level form to be
            // added to another control's Controls collection.
            _UbWaitWindow = new lanveNiaNotificationForm
            {
                KurzBezeichnung = EnumDescriptionManager.GetEnumDescription(xHinweisart),
                HinweisText = xText,
                HinweisArt = xHinweisart,
                TopLevel = false,
                EnusureHide = xEnsureHide
            };
            SchedMainManager.HandleForm.Controls.Add(_UbWaitWindow);
            _UbWaitWindow.Show();
            _UbWaitWindow.BringToFront();
        }
    }
}
