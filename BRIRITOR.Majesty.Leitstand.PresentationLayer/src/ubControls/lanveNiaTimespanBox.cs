/*
 * Edits a TimeSpan as days, hours and minutes in three spin boxes, and fills them from the hosting
 * form's business object property named by ControlBOProperty. Minutes reaching 60 carry into
 * hours, and hours reaching 24 carry into days.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
	public partial class lanveNiaTimespanBox : UserControl
	{
		public string ControlBOProperty { get; set; }
		public lanveNiaTimespanBox()
		{
			InitializeComponent();
		}

		public TimeSpan getValue()
		{
			// Seconds are always zero.
			return new TimeSpan((int)this.txtTage.Value, (int)this.txtStunden.Value, (int)this.txtMinuten.Value, 0);
		}

		public void setValue()
		{
			if(string.IsNullOrEmpty(ControlBOProperty))
			{
				return;
			}

			object value = NestedPropertyValueManager.GetNestedPropertyValue((this.FindForm() as lanveNiaMetroForm).RefBusinessObject,this.ControlBOProperty);

			string cleaned = Regex.Replace(this.ControlBOProperty, this.ControlBOProperty, value.ToString());

			TimeSpan timespan = TimeSpan.Parse(cleaned);

			// Seconds and fractions of the parsed value are dropped.
			this.txtMinuten.Value = timespan.Minutes;
			this.txtStunden.Value = timespan.Hours;
			this.txtTage.Value = timespan.Days;
		}

		private void txtMinuten_ValueChanged(object sender, EventArgs e)
		{
			// Example: stepping minutes from 59 to 60 resets them to 0 and adds an hour, which at
			// 24 hours also carries into days.
			if (this.txtMinuten.Value >= 60)
			{
				this.txtStunden.Value++;
				this.txtMinuten.Value = 0;
			}

		}

		private void txtStunden_ValueChanged(object sender, EventArgs e)
		{
			if(this.txtStunden.Value >= 24)
			{
				this.txtTage.Value++;
				this.txtStunden.Value = 0;
			}
		}

		private void txtTage_ValueChanged(object sender, EventArgs e)
		{

		}
	}
}
