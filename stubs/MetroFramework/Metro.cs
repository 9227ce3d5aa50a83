// Stand-in for the MetroFramework UI library (MetroForm, MetroTabControl, MetroTabPage and their enums), which no
// registry serves. The forms stay normal windows with the system frame; the Metro look is kept to an accent stripe
// in the style colour and the header band (logo and title) that the forms' top padding leaves room for.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Orange, Black }

    internal static class MetroColors
    {
        public static Color Of(MetroColorStyle xStyle) => xStyle == MetroColorStyle.Black ? Color.Black : Color.DarkOrange;
    }
}

namespace MetroFramework.Forms
{
    public enum MetroFormShadowType { None, AeroShadow }

    /// <summary>Values for MetroForm.BorderStyle, which is a WinForms BorderStyle: inside the forms, "BorderStyle.FixedSingle"
    /// set on a child control must still name the WinForms value.</summary>
    public static class MetroFormBorderStyle
    {
        public const BorderStyle None = BorderStyle.None, FixedSingle = BorderStyle.FixedSingle;
    }

    public class MetroForm : Form
    {
        private const int WmNcHitTest = 0x84, WmSysCommand = 0x112, HtCaption = 2, HtClient = 1, ScMove = 0xF010, CsDropShadow = 0x20000;
        private MetroColorStyle _Style;
        private BorderStyle _BorderStyle;
        private bool _Resizable = true;
        private Image _BackImage;

        public MetroForm()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
        }

        public MetroColorStyle Style { get => _Style; set { _Style = value; Invalidate(); } }

        /// <summary>FixedSingle draws a thin frame in the style colour around the client area, Fixed3D a sunken one.</summary>
        public BorderStyle BorderStyle { get => _BorderStyle; set { _BorderStyle = value; Invalidate(); } }

        public MetroFormShadowType ShadowType { get; set; }

        /// <summary>False keeps the window where it is: its title bar cannot be dragged.</summary>
        [DefaultValue(true)]
        public bool Movable { get; set; } = true;

        [DefaultValue(true)]
        public bool Resizable
        {
            get => _Resizable;
            set
            {
                _Resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                MaximizeBox = value;
            }
        }

        /// <summary>Logo in the header band, at most BackMaxSize pixels high, placed by BackImagePadding.</summary>
        public Image BackImage { get => _BackImage; set { _BackImage = value; Invalidate(); } }

        public Padding BackImagePadding { get; set; }

        public int BackMaxSize { get; set; }

        /// <summary>Space around the title drawn in the header band.</summary>
        public Padding TextPadding { get; set; }

        protected override CreateParams CreateParams
        {
            get
            {
                var tParams = base.CreateParams;
                if (ShadowType == MetroFormShadowType.AeroShadow)
                    tParams.ClassStyle |= CsDropShadow;
                return tParams;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (!Movable && m.Msg == WmSysCommand && ((int)m.WParam & 0xFFF0) == ScMove)
                return;
            base.WndProc(ref m);
            if (!Movable && m.Msg == WmNcHitTest && (int)m.Result == HtCaption)
                m.Result = (IntPtr)HtClient;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var tAccent = MetroColors.Of(Style);
            using (var tBrush = new SolidBrush(tAccent))
                e.Graphics.FillRectangle(tBrush, 0, 0, ClientSize.Width, 5);
            if (BorderStyle == BorderStyle.FixedSingle)
                using (var tPen = new Pen(tAccent))
                    e.Graphics.DrawRectangle(tPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            else if (BorderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            if (Padding.Top < 30)
                return;
            int tX = TextPadding.Left;
            if (BackImage != null)
            {
                int tSize = BackMaxSize > 0 ? BackMaxSize : BackImage.Height;
                var tBox = new Rectangle(BackImagePadding.Left, BackImagePadding.Top + 5, tSize * BackImage.Width / Math.Max(1, BackImage.Height), tSize);
                e.Graphics.DrawImage(BackImage, tBox);
                tX += tBox.Right;
            }
            using (var tFont = new Font(Font.FontFamily, 14f))
                TextRenderer.DrawText(e.Graphics, Text, tFont, new Rectangle(tX, 5 + TextPadding.Top, ClientSize.Width - tX - TextPadding.Right, Padding.Top - 10),
                                      ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        private MetroColorStyle _Style;

        /// <summary>Accent colour handed to the pages, which draw it as a line under the tab strip.</summary>
        public MetroColorStyle Style
        {
            get => _Style;
            set
            {
                _Style = value;
                foreach (var tPage in TabPages.OfType<MetroTabPage>())
                    tPage.Style = value;
            }
        }

        /// <summary>Whether the tab strip takes the focus when clicked or tabbed to.</summary>
        [DefaultValue(true)]
        public bool UseSelectable { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is MetroTabPage tPage)
                tPage.Style = Style;
        }
    }

    /// <summary>A tab page with the accent line at its top; along a direction it can scroll, the page edge shows a bar of the
    /// given size, in the accent colour when BarColor is set (else grey), lit up after the mouse wheel moved it when
    /// HighlightOnWheel is set.</summary>
    public class MetroTabPage : TabPage
    {
        private MetroColorStyle _Style;
        private bool _WheelLit;

        public MetroTabPage()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public MetroColorStyle Style { get => _Style; set { _Style = value; Invalidate(); } }

        public bool HorizontalScrollbarBarColor { get; set; } = true;

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; } = 10;

        public bool VerticalScrollbarBarColor { get; set; } = true;

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; } = 10;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            _WheelLit = VerticalScroll.Visible && VerticalScrollbarHighlightOnWheel || HorizontalScroll.Visible && HorizontalScrollbarHighlightOnWheel;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _WheelLit = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var tAccent = MetroColors.Of(Style);
            using (var tBrush = new SolidBrush(tAccent))
                e.Graphics.FillRectangle(tBrush, 0, 0, ClientSize.Width, 2);
            if (VerticalScroll.Visible)
                EdgeBar(e.Graphics, VerticalScrollbarBarColor, VerticalScrollbarSize, tAccent, true);
            if (HorizontalScroll.Visible)
                EdgeBar(e.Graphics, HorizontalScrollbarBarColor, HorizontalScrollbarSize, tAccent, false);
        }

        private void EdgeBar(Graphics xGraphics, bool xBarColor, int xSize, Color xAccent, bool xVertical)
        {
            int tThickness = Math.Max(2, xSize / 3);
            var tColor = xBarColor ? (_WheelLit ? ControlPaint.Light(xAccent) : xAccent) : (_WheelLit ? Color.DarkGray : Color.LightGray);
            using (var tBrush = new SolidBrush(tColor))
                xGraphics.FillRectangle(tBrush, xVertical ? new Rectangle(ClientSize.Width - tThickness, 0, tThickness, ClientSize.Height)
                                                          : new Rectangle(0, ClientSize.Height - tThickness, ClientSize.Width, tThickness));
        }
    }
}
