namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

partial class lanveNiaKalenderAuswahl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.calendar = new System.Windows.Forms.MonthCalendar();
            this.chkEinzelansicht = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // calendar
            // 
            this.calendar.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                   | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar.CalendarDimensions = new System.Drawing.Size(1, 2);
            this.calendar.Location = new System.Drawing.Point(6, 7);
            this.calendar.Margin = new System.Windows.Forms.Padding(8);
            this.calendar.Name = "calendar";
            this.calendar.TabIndex = 0;
            // 
            // chkEinzelansicht
            // 
            this.chkEinzelansicht.AutoSize = true;
            this.chkEinzelansicht.Location = new System.Drawing.Point(12, 329);
            this.chkEinzelansicht.Name = "chkEinzelansicht";
            this.chkEinzelansicht.Size = new System.Drawing.Size(105, 17);
            this.chkEinzelansicht.TabIndex = 1;
            this.chkEinzelansicht.Text = "Als Einzelansicht";
            this.chkEinzelansicht.UseVisualStyleBackColor = true;
            this.chkEinzelansicht.CheckedChanged +=
                new System.EventHandler(this.chkEinzelansicht_CheckedChanged);
            // 
            // lanveNiaKalenderAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(186, 392);
            this.Controls.Add(this.chkEinzelansicht);
            this.Controls.Add(this.calendar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "lanveNiaKalenderAuswahl";
            this.Text = "Kalender";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    #endregion

    private System.Windows.Forms.MonthCalendar calendar;
    private System.Windows.Forms.CheckBox chkEinzelansicht;
}
