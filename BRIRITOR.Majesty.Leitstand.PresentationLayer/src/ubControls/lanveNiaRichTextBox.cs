/*
 * A RichTextBox that sizes itself to its text, like a tooltip. OnTextChanged measures the text and
 * sets Width and Height. ArrangeSize then grows the height until the vertical scroll bar
 * disappears. Both limits come from TooltipMaxWidth and TooltipMaxHeight in
 * SettingsHelper.ExtSetting; a null or negative value means no limit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls{

  public class lanveNiaRichTextBox : RichTextBox {
     public bool IsOnOwnForm;
     private IContainer components;

      /// <summary>
      /// Used only to read the window style bits of a control.
      /// </summary>
      [System.Runtime.InteropServices.DllImport("user32.dll")]
      static extern int GetWindowLong(IntPtr xHWnd, int xIndex);


      /// <summary>
      /// This constructor skips InitializeComponent, so components stays null here. Only this
      /// constructor turns the scroll bars off.
      /// </summary>
      public lanveNiaRichTextBox() {
         ScrollBars = RichTextBoxScrollBars.None;
      }

      public lanveNiaRichTextBox(IContainer xContainer) {
         xContainer.Add(this);
         InitializeComponent();
      }

      public static bool VerticalScrollBarVisible(Control xCtl) {
         if(!xCtl.Visible) {
            return false;
         }
         try {
            // Index -16 reads the window style, and bit 0x00200000 is the vertical scroll bar
            // flag. Reading Handle may create the window, and any failure is reported as no scroll
            // bar.
            long style = GetWindowLong(xCtl.Handle, -16);
            return (style & 0x00200000L) != 0;
         } catch(Exception) {
            return false;
         }
      }

      public void ArrangeSize() {
         ScrollBars = RichTextBoxScrollBars.Both;
         bool passed = false;
         // Each pass adds 10 pixels and repaints. continue jumps to the while test, so the loop
         // goes on while the scroll bar is still shown and the height is below both the screen
         // height and the limit.
         do {
            Height += 10;
            Refresh();
            if(Height < System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) {
               if(!(SettingsHelper.ExtSetting.TooltipMaxHeight != null && SettingsHelper.ExtSetting.TooltipMaxHeight > -1 && Height >= SettingsHelper.ExtSetting.TooltipMaxHeight)) {
                  continue;
               }
            }
            passed = true;
            break;
         } while(VerticalScrollBarVisible(this));

         // If the scroll bar vanished first, the grown height stays as it is. Only when the screen
         // height or the limit stopped the loop is the height set to 700, then clamped. With a
         // limit of 500 the result is 500.
         if(!passed) return;
            Focus();
            Height = 700;
            if(SettingsHelper.ExtSetting.TooltipMaxHeight != null && SettingsHelper.ExtSetting.TooltipMaxHeight > -1 && Height > SettingsHelper.ExtSetting.TooltipMaxHeight) {
               Height = (int)SettingsHelper.ExtSetting.TooltipMaxHeight;
            }
           
      }

      protected override void OnTextChanged(EventArgs xE) {
         base.OnTextChanged(xE);

         using(System.Drawing.Graphics graphics = this.CreateGraphics()) {
            System.Drawing.SizeF size;
            // Measures with Courier New 9, not the control's own Font, then adds padding. A 200×15
            // measurement gives 250×45; with TooltipMaxWidth 220 the width becomes 220.
            size = graphics.MeasureString(Text, new System.Drawing.Font("Courier New", 9));
            int width = (int)size.Width + 50;
            int height = (int)size.Height + 30;
            Width = width;
            if(SettingsHelper.ExtSetting.TooltipMaxWidth != null && SettingsHelper.ExtSetting.TooltipMaxWidth>-1 && Width > SettingsHelper.ExtSetting.TooltipMaxWidth) {
               Width = (int)SettingsHelper.ExtSetting.TooltipMaxWidth;
            }
            Height = height;
            if(SettingsHelper.ExtSetting.TooltipMaxHeight != null && SettingsHelper.ExtSetting.TooltipMaxHeight > -1 && Height > SettingsHelper.ExtSetting.TooltipMaxHeight) {
               Height = (int)SettingsHelper.ExtSetting.TooltipMaxHeight;
            }
         }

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

        /// <summary>
        /// Only the container constructor calls this.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

    }
}
