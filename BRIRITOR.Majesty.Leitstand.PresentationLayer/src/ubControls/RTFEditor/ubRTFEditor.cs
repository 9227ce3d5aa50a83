using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor
{
    /// <summary>
    /// Text editor for logical expressions and message templates: a rich text box with a small
    /// format bar. ContentFormat "rtf" offers bold, italic, underline and text colour; with
    /// "text" the bar is hidden and only plain text is edited.
    /// </summary>
    public class ubRTFEditor : UserControl
    {
        private readonly ToolStrip _FormatBar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private string _ContentFormat = "rtf";

        public ubRTFEditor()
        {
            ContainedRichTextBox = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, DetectUrls = false };
            AddFontButton("F", FontStyle.Bold);
            AddFontButton("K", FontStyle.Italic);
            AddFontButton("U", FontStyle.Underline);
            _FormatBar.Items.Add(new ToolStripButton("Farbe", null, FarbeClick));
            Controls.Add(ContainedRichTextBox);
            Controls.Add(_FormatBar);
            BorderStyle = BorderStyle.FixedSingle;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RichTextBox ContainedRichTextBox { get; }

        /// <summary>
        /// "rtf" or "text"; the format bar is only shown for rtf.
        /// </summary>
        [DefaultValue("rtf")]
        public string ContentFormat
        {
            get { return _ContentFormat; }
            set
            {
                _ContentFormat = value;
                _FormatBar.Visible = string.Equals(value, "rtf", StringComparison.OrdinalIgnoreCase);
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return ContainedRichTextBox.Text; }
            set { ContainedRichTextBox.Text = value; }
        }

        public new bool Focus()
        {
            return ContainedRichTextBox.Focus();
        }

        private void AddFontButton(string xText, FontStyle xStyle)
        {
            var xButton = new ToolStripButton(xText) { Font = new Font(Font, xStyle) };
            xButton.Click += (xS, xE) =>
            {
                // The style is toggled on the selection; a selection in mixed fonts takes the
                // control font as its base.
                var xFont = ContainedRichTextBox.SelectionFont ?? ContainedRichTextBox.Font;
                ContainedRichTextBox.SelectionFont = new Font(xFont, xFont.Style ^ xStyle);
                ContainedRichTextBox.Focus();
            };
            _FormatBar.Items.Add(xButton);
        }

        private void FarbeClick(object xSender, EventArgs xE)
        {
            using (var xDialog = new ColorDialog { Color = ContainedRichTextBox.SelectionColor })
            {
                if (xDialog.ShowDialog() == DialogResult.OK)
                {
                    ContainedRichTextBox.SelectionColor = xDialog.Color;
                }
            }
            ContainedRichTextBox.Focus();
        }
    }
}
