using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Vollbild (Monitorbetrieb) des Hauptfensters: ohne Rahmen über den ganzen Bildschirm und
    /// zurück in den vorherigen Zustand. Höhe und Lage der Grafikfläche davor hält das Fenster hier fest.
    /// </summary>
    public class FullScreenManager
    {
        private FormWindowState _WindowState;
        private FormBorderStyle _BorderStyle;
        private Rectangle _Bounds;
        private bool _TopMost;
        private bool _Maximiert;

        public int PanelHeight { get; set; }

        public int PanelTop { get; set; }

        public void Maximize(Form xForm)
        {
            if (_Maximiert) return;
            _WindowState = xForm.WindowState;
            _BorderStyle = xForm.FormBorderStyle;
            _Bounds = xForm.WindowState == FormWindowState.Normal ? xForm.Bounds : xForm.RestoreBounds;
            _TopMost = xForm.TopMost;
            _Maximiert = true;

            xForm.WindowState = FormWindowState.Normal;
            xForm.FormBorderStyle = FormBorderStyle.None;
            xForm.Bounds = Screen.FromControl(xForm).Bounds;
            xForm.TopMost = true;
        }

        public void Restore(Form xForm)
        {
            if (!_Maximiert) return;
            _Maximiert = false;
            xForm.TopMost = _TopMost;
            xForm.FormBorderStyle = _BorderStyle;
            xForm.Bounds = _Bounds;
            xForm.WindowState = _WindowState;
        }
    }
}
