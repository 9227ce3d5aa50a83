/*
 * Dialog that asks which entry of a list element to use and returns the numeric up-down's value in
 * ElementNum. The OK button copies the value and closes the form. The closing handler then copies
 * it again and sets the result to OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

public class lanveNiaListItemAbfrage : lanveNiaMetroForm
{
	/// <summary>
	/// Read by the caller after the dialog closes. No range is set, so the NumericUpDown defaults
	/// of 0 to 100 apply.
	/// </summary>
	public decimal ElementNum;

	private IContainer components;

	private lanveNiaLabel lanveNiaLabel1;

	private lanveNiaLabel lanveNiaLabel2;

	private lanveNiaLabel lanveNiaLabel3;

	private lanveNiaLabel lanveNiaLabel4;

	private System.Windows.Forms.NumericUpDown numericUpDown;

	private System.Windows.Forms.Button cmdOK;

	public lanveNiaListItemAbfrage()
	{
		InitializeComponent();
	}

	private void CmdOkClick(object sender, EventArgs e)
	{
		ElementNum = numericUpDown.Value;
		Close();
	}

	private void LeitstandListItemAbfrageFormClosing(object sender, FormClosingEventArgs e)
	{
		// Every way of closing, including the window's close box, reports OK and stores the
		// current value.
		DialogResult = DialogResult.OK;
		ElementNum = numericUpDown.Value;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.numericUpDown = new System.Windows.Forms.NumericUpDown();
		this.cmdOK = new System.Windows.Forms.Button();
		this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
		this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
		this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
		this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
		base.SuspendLayout();
		this.numericUpDown.Location = new System.Drawing.Point(105, 126);
		this.numericUpDown.Name = "numericUpDown";
		this.numericUpDown.Size = new System.Drawing.Size(89, 22);
		this.numericUpDown.TabIndex = 4;
		this.cmdOK.Location = new System.Drawing.Point(29, 158);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.Size = new System.Drawing.Size(120, 23);
		this.cmdOK.TabIndex = 5;
		this.cmdOK.Text = "OK";
		this.cmdOK.UseVisualStyleBackColor = true;
		this.cmdOK.Click += new System.EventHandler(CmdOkClick);
		this.lanveNiaLabel4.AutoSize = true;
		this.lanveNiaLabel4.Location = new System.Drawing.Point(30, 128);
		this.lanveNiaLabel4.Name = "lanveNiaLabel4";
		this.lanveNiaLabel4.Size = new System.Drawing.Size(56, 14);
		this.lanveNiaLabel4.TabIndex = 3;
		this.lanveNiaLabel4.Text = "Element:";
		this.lanveNiaLabel3.AutoSize = true;
		this.lanveNiaLabel3.Location = new System.Drawing.Point(26, 98);
		this.lanveNiaLabel3.Name = "lanveNiaLabel3";
		this.lanveNiaLabel3.Size = new System.Drawing.Size(435, 14);
		this.lanveNiaLabel3.TabIndex = 2;
		this.lanveNiaLabel3.Text = "Zur korrekten Darstellung ist es daher notwendig das Element zu spezifizieren.";
		this.lanveNiaLabel2.AutoSize = true;
		this.lanveNiaLabel2.Location = new System.Drawing.Point(26, 81);
		this.lanveNiaLabel2.Name = "lanveNiaLabel2";
		this.lanveNiaLabel2.Size = new System.Drawing.Size(117, 14);
		this.lanveNiaLabel2.TabIndex = 1;
		this.lanveNiaLabel2.Text = "Element beinhalten.";
		this.lanveNiaLabel1.AutoSize = true;
		this.lanveNiaLabel1.Location = new System.Drawing.Point(26, 65);
		this.lanveNiaLabel1.Name = "lanveNiaLabel1";
		this.lanveNiaLabel1.Size = new System.Drawing.Size(533, 14);
		this.lanveNiaLabel1.TabIndex = 0;
		this.lanveNiaLabel1.Text = "Beim gewählten Element handelt es sich um eine Liste. Dieses Element kann also mehr als nur 1\r\n";
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(571, 206);
		base.Controls.Add(this.cmdOK);
		base.Controls.Add(this.numericUpDown);
		base.Controls.Add(this.lanveNiaLabel4);
		base.Controls.Add(this.lanveNiaLabel3);
		base.Controls.Add(this.lanveNiaLabel2);
		base.Controls.Add(this.lanveNiaLabel1);
		base.Name = "lanveNiaListItemAbfrage";
		this.Text = "Listenelemenauswahl";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(LeitstandListItemAbfrageFormClosing);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
