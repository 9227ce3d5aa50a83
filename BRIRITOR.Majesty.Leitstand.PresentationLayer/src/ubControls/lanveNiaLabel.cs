/*
 * Label that places itself beside LabeledControl on the side named by LabelPosition. It places
 * itself again whenever that control moves, resizes or changes font. Swapping the labeled control
 * unhooks the old control's three events before hooking the new one. Left and Right placement
 * gives the label the control's height and its text width plus 10 px, aligning the text toward the
 * control. Top and Down placement only auto-sizes the label and stacks it 2 px away.
 */
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaLabel : Label
    {
        #region Controls and Members

        private Control _LabeledControl;
        private EArrangeDirection _LabelPosition;
        private IContainer components;

        #endregion

        public lanveNiaLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the label to the container makes disposing the container dispose this label.
        /// </summary>
        public lanveNiaLabel(IContainer xContainer)
        {
            xContainer.Add(this);
            InitializeComponent();
        }

        #region Properties

        public Control LabeledControl
        {
            get
            {
                return _LabeledControl;
            }

            set
            {
                // Unhooking first stops a previously labeled control from still moving this label.
                if (_LabeledControl != null)
                {
                    _LabeledControl.LocationChanged -= LabeledControlLayoutChanged;
                    _LabeledControl.SizeChanged -= LabeledControlLayoutChanged;
                    _LabeledControl.FontChanged -= LabeledControlLayoutChanged;
                }

                // A label labeling itself would move, raise its own LocationChanged and adjust
                // again endlessly, so it is stored as null and nothing is hooked.
                if (value == this) value = null;
                _LabeledControl = value;

                if (_LabeledControl == null)
                {
                    return;
                }

                AdjustLabel();

                _LabeledControl.LocationChanged += LabeledControlLayoutChanged;
                _LabeledControl.SizeChanged += LabeledControlLayoutChanged;
                _LabeledControl.FontChanged += LabeledControlLayoutChanged;
            }
        }

        /// <summary>
        /// The attribute only tells the designer when to skip serializing. The field itself starts
        /// at the enum's zero value.
        /// </summary>
        [DefaultValue(EArrangeDirection.Left)]
        public EArrangeDirection LabelPosition
        {
            get
            {
                return _LabelPosition;
            }

            set
            {
                _LabelPosition = value;
                AdjustLabel();
            }
        }

        #endregion

        #region Methods

        #region Protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private

        private void InitializeComponent()
        {
            components = new Container();
        }

        private void AdjustLabel()
        {
            if (LabeledControl == null)
            {
                return;
            }

            // Any other enum value leaves the label where it is.
            switch (LabelPosition)
            {
                case EArrangeDirection.Top:
                    AdjustLabelTop();
                    break;
                case EArrangeDirection.Down:
                    AdjustLabelDown();
                    break;
                case EArrangeDirection.Left:
                    AdjustLabelLeft();
                    break;
                case EArrangeDirection.Right:
                    AdjustLabelRight();
                    break;
            }

        }

        private void AdjustLabelDown()
        {
            AutoSize = true;
            // Example: a control at Top 10 and Height 20 puts the label at Top 32.
            Top = LabeledControl.Top + LabeledControl.Height + 2;
            Left = LabeledControl.Left;
        }

        private void AdjustLabelLeft()
        {
            SuspendLayout();
            // Turning AutoSize on fits the label to its current text. Turning it off again lets
            // Width and Height be set explicitly below.
            AutoSize = true;
            AutoSize = false;
            Width = PreferredWidth + 10;
            Height = LabeledControl.Height;
            var xTextBox = LabeledControl as TextBox;
            // Multiline text boxes and checked list boxes align the text to their top line. Others
            // centre it vertically against the control's height.
            if ((xTextBox != null && xTextBox.Multiline) || LabeledControl is CheckedListBox)
            {
                TextAlign = ContentAlignment.TopRight;
            }
            else
            {
                TextAlign = ContentAlignment.MiddleRight;
            }
            Top = LabeledControl.Top;
            // Example: PreferredWidth 60 gives Width 70, and with a control at Left 100 the label
            // sits at Left 28.
            Left = LabeledControl.Left - 2 - Width;
            ResumeLayout(false);
        }

        private void AdjustLabelRight()
        {
            SuspendLayout();
            AutoSize = true;
            AutoSize = false;
            Width = PreferredWidth + 10;
            Height = LabeledControl.Height;
            var xTextBox = LabeledControl as TextBox;
            if ((xTextBox != null && xTextBox.Multiline) || LabeledControl is CheckedListBox)
            {
                TextAlign = ContentAlignment.TopLeft;
            }
            else
            {
                TextAlign = ContentAlignment.MiddleLeft;
            }
            Top = LabeledControl.Top;
            // Example: a control at Left 100 and Width 80 puts the label at Left 182.
            Left = LabeledControl.Left + 2 + LabeledControl.Width;
            ResumeLayout(false);
        }

        private void AdjustLabelTop()
        {
            AutoSize = true;
            // Height is already set by AutoSize, so the label's bottom ends 2 px above the
            // control. Example: control Top 50 and label Height 13 give Top 35.
            Top = LabeledControl.Top - Height - 2;
            Left = LabeledControl.Left;
        }

        /// <summary>
        /// Shared handler for LocationChanged, SizeChanged and FontChanged of LabeledControl.
        /// </summary>
        private void LabeledControlLayoutChanged(object xSender, System.EventArgs xE)
        {
            AdjustLabel();
        }

        #endregion

        #endregion
    }
}
