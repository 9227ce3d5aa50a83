namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
	partial class lanveNiaTimespanBox
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtTage = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtStunden = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMinuten = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.txtTage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStunden)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinuten)).BeginInit();
			this.SuspendLayout();
			// 
			// txtTage
			// 
			this.txtTage.Location = new System.Drawing.Point(3, 1);
			this.txtTage.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.txtTage.Name = "txtTage";
			this.txtTage.Size = new System.Drawing.Size(38, 20);
			this.txtTage.TabIndex = 0;
			this.txtTage.ValueChanged += new System.EventHandler(this.txtTage_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(43, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Tage";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(120, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(26, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Std.";
			// 
			// txtStunden
			// 
			this.txtStunden.Location = new System.Drawing.Point(79, 1);
			this.txtStunden.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
			this.txtStunden.Name = "txtStunden";
			this.txtStunden.Size = new System.Drawing.Size(38, 20);
			this.txtStunden.TabIndex = 2;
			this.txtStunden.ValueChanged += new System.EventHandler(this.txtStunden_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(192, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Min.";
			// 
			// txtMinuten
			// 
			this.txtMinuten.Location = new System.Drawing.Point(152, 1);
			this.txtMinuten.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.txtMinuten.Name = "txtMinuten";
			this.txtMinuten.Size = new System.Drawing.Size(38, 20);
			this.txtMinuten.TabIndex = 4;
			this.txtMinuten.ValueChanged += new System.EventHandler(this.txtMinuten_ValueChanged);
			// 
			// lanveNiaTimespanBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtMinuten);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtStunden);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtTage);
			this.Name = "lanveNiaTimespanBox";
			this.Size = new System.Drawing.Size(225, 23);
			((System.ComponentModel.ISupportInitialize)(this.txtTage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStunden)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinuten)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.NumericUpDown txtTage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown txtStunden;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown txtMinuten;
	}
}
