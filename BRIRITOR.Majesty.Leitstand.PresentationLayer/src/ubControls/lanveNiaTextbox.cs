/*
 * Binds a TextBox to a property path on the business object of its lanveNiaMetroForm. Inside any
 * other form it does nothing. SetValue copies the property's text into the box. On focus loss,
 * both Leave and Validating write Text back as a string unless the box is read-only. RightMargin
 * reserves space inside the edit area through a window message. That message is sent when the
 * property is set and the handle exists, or later when the handle is created.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls {
  public class lanveNiaTextbox : TextBox {
     /// <summary>
     /// Right margin in pixels; the RightMargin setter keeps it at 0 or more.
     /// </summary>
     private int _RightMargin;
     private IContainer components;

     [DllImport("user32.dll", CharSet = CharSet.Auto)]
      static extern IntPtr SendMessage(IntPtr xHWnd, int xMsg, IntPtr xWp, IntPtr xLp);

      public lanveNiaTextbox() {
         InitializeComponent();
      }

      protected override void OnMouseUp(MouseEventArgs xEvent) {
         // After disposal the mouse-up is not passed on to the base class.
         if(!IsDisposed)
            base.OnMouseUp(xEvent);
      }
      public lanveNiaTextbox(IContainer xContainer) {
         xContainer.Add(this);
         InitializeComponent();
      }

      public string ControlBOProperty { get; set; }

      [DefaultValue(0)]
      public int RightMargin {
         get { return this._RightMargin; }
         set {
            if(value < 0)
               throw new ArgumentOutOfRangeException();
            this._RightMargin = value;
            // Without a handle the margin is only stored; OnHandleCreated applies it later.
            if(this.IsHandleCreated)
               this.UpdateMargin();
         }
      }

      public bool VorbelegungAktiv { get; set; }
      public void SetValue() {
         if(string.IsNullOrEmpty(ControlBOProperty))
            return;
         if(!(this.FindForm() is lanveNiaMetroForm)) {
            return;
         }

         lanveNiaMetroForm form = (this.FindForm() as lanveNiaMetroForm);
         if(form == null) return;
         var x = NestedPropertyValueManager
                            .GetNestedPropertyValue(
                                form.RefBusinessObject,
                                ControlBOProperty
                            );
         if(x == null) {
            return;
         }
         this.Text = x.ToString();
         // decimal, double and int values are right-aligned. Alignment is set here but never reset
         // to left.
         if(x is decimal || x is double || x is int) {
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         }
      }

      public void ubValidate() {
         if(string.IsNullOrEmpty(ControlBOProperty))
            return;
         if(!(this.FindForm() is lanveNiaMetroForm)) {
            return;
         }
         lanveNiaMetroForm form = (this.FindForm() as lanveNiaMetroForm);
         if(form != null) {
            // The raw Text string is handed over as it is.
            NestedPropertyValueManager
                .SetNestedPropertyValue(
                    form.RefBusinessObject,
                    ControlBOProperty,
                    this.Text);
         }
      }

      protected override void OnHandleCreated(EventArgs xE) {
         base.OnHandleCreated(xE);
         if(this._RightMargin > 0)
            this.UpdateMargin();
      }

      /// <summary>
      /// In WinForms, Leave comes before Validating, so on focus loss the text is written twice,
      /// first here and then in Validating.
      /// </summary>
      private void LeitstandTextboxLeave(object xSender, EventArgs xE) {
         // A read-only box only shows its value and writes nothing back.
         if(!this.ReadOnly)
            this.ubValidate();
      }

      private void LeitstandTextboxValidating(object xSender, CancelEventArgs xE) {
         // Cancel is never set, so focus is never held back because of the text.
         if(string.IsNullOrEmpty(ControlBOProperty) || this.ReadOnly)
            return;
         if(!(this.FindForm() is lanveNiaMetroForm)) {
            return;
         }
         lanveNiaMetroForm form = (this.FindForm() as lanveNiaMetroForm);
         if(form != null) {
            NestedPropertyValueManager
                .SetNestedPropertyValue(
                    form.RefBusinessObject,
                    ControlBOProperty,
                    this.Text
                );
         }


      }
      private void UpdateMargin() {
         // 0xd3 is the set-margins edit message, and flag 2 selects the right margin. The right
         // margin sits in the high word of lParam, so 8 pixels is sent as 8 << 16 = 0x80000.
         const int EcSetmargins = 0xd3;
         const int EcRightmargin = 0x0002;
         SendMessage(this.Handle, EcSetmargins, (IntPtr)EcRightmargin, (IntPtr)(this._RightMargin << 16));
      }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       private void InitializeComponent()
        {
         this.SuspendLayout();
         // 
         // LeitstandTextbox
         // 
         this.Leave += new System.EventHandler(this.LeitstandTextboxLeave);
         this.Validating += new System.ComponentModel.CancelEventHandler(this.LeitstandTextboxValidating);
         this.ResumeLayout(false);

        }


   }
}
