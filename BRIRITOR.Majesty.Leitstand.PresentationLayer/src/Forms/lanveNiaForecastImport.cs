/*
 * Reads a semicolon-separated forecast file and turns each valid row into a simulative production
 * order with backward-scheduled operations, then reloads the Gantt chart. The path button only
 * fills the path field. The import button rebuilds _ImportTuples from the file and adds each order
 * to DataStoreManager.BetaufList. It then loads and schedules each order's operations, links
 * orders to parent orders and refreshes the scheduling views. Row errors are written to the output
 * box and the row is skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
	public class lanveNiaForecastImport : lanveNiaMetroForm
	{
		#region Variablendeklaration

		/// <summary>
		/// One entry per accepted row: article, completion date, quantity, the integer values from
		/// columns five and six (0 when missing) and the order built for the row.
		/// </summary>
		private List<Tuple<ubBoArtikel, DateTime, double, int, int, ubBoBetauf>> _ImportTuples;
		private System.ComponentModel.IContainer components;
		private Button cmdImport;
		private GroupBox groupBox1;
		private TextBox txtAusgabe;
		private lanveNiaTextbox txtImportpfad;
		private lanveNiaLabel lblImpordatei;
		private Button cmdPfadauswahl;
		private lanveNiaNumericUpDown txtStartBetriebsauftragsnummer;
		private lanveNiaLabel lanveNiaLabel1;

		#endregion

		#region Konstruktor

		public lanveNiaForecastImport()
		{
			InitializeComponent();
		}

		#endregion Konstruktor

		#region ControlEvents

		/// <summary>
		/// Direktimport aus einer csv-Datei beim Button-Click.
		/// </summary>
		/// <param name="xSender">-</param>
		/// <param name="xE">-</param>
		private void CmdImportClick(object xSender, EventArgs xE)
		{
			txtAusgabe.Clear();
			_ImportTuples = new List<Tuple<ubBoArtikel, DateTime, double, int, int, ubBoBetauf>>();
			// Throws OverflowException if the spinner value is above 32767.
			Int16 xBastart = Convert.ToInt16(txtStartBetriebsauftragsnummer.Value);
			IEnumerable<string[]> lines;
			try
			{
				// ReadLines opens the file here, so a bad path is caught below. Lines are read and
				// split lazily in the following foreach, outside this try.
				lines = File.ReadLines(txtImportpfad.Text).Select(x => x.Split(';'));
			}
			catch (Exception ex)
			{
				MessageBox.Show("Die CSV-Datei konnte nicht importiert werden." + Environment.NewLine + ex.Message, @"Importfehler",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Counts every physical line, including header rows, so messages report 1-based file
			// line numbers.
			int zeile = 0;
			foreach (var forecastItem in lines)
			{
				zeile++;
				// Any row whose first field reads ARTNR in any case is treated as a header and
				// skipped, wherever it appears.
				if (forecastItem[0].ToUpper() == "ARTNR")
					continue;
				// Case-sensitive exact match on the article number; the first match wins.
				var xArtikel = DataStoreManager.ArtikelList.Where(artikelItem => artikelItem.Artnr == forecastItem[0]).FirstOrDefault();
				if (xArtikel == null)
				{
					txtAusgabe.AppendText(string.Format("FEHLER: Artikel '{0}' nicht gefunden in Zeile {1}", forecastItem[0], zeile));
					txtAusgabe.AppendText(Environment.NewLine);
					continue;
				}

				DateTime xFertigstellungstermin;
				// ElementAtOrDefault yields null for a missing column, which fails parsing and
				// reports the row. Parsing uses the current culture.
				if (!DateTime.TryParse(forecastItem.ElementAtOrDefault(1), out xFertigstellungstermin))
				{
					txtAusgabe.AppendText(string.Format("FEHLER: Ungültiges Datum '{0}' in Zeile {1}", forecastItem.ElementAtOrDefault(1), zeile));
					txtAusgabe.AppendText(Environment.NewLine);
					continue;
				}

				double xMenge;
				if (!double.TryParse(forecastItem.ElementAtOrDefault(2), out xMenge))
				{
					txtAusgabe.AppendText(string.Format("FEHLER: Ungültige Menge '{0}' in Zeile {1}", forecastItem.ElementAtOrDefault(2), zeile));
					txtAusgabe.AppendText(Environment.NewLine);
					continue;
				}

				// Columns five and six are optional; a missing or non-integer value becomes 0.
				var xLeadBasis = 0;
				if (forecastItem.Length > 4)
				{
					if (!int.TryParse(forecastItem[4], out xLeadBasis))
						xLeadBasis = 0;
				}

				var xCustomScatter = 0;
				if (forecastItem.Length > 5)
				{
					if (!int.TryParse(forecastItem[5], out xCustomScatter))
						xCustomScatter = 0;
				}

				var xBetaufNeu = new ubBoBetauf()
				{
					Betaufnr = xBastart,
					ArtikelItem = xArtikel,
					Menge = xMenge,
					BetaufKommListe = new List<ubBoBetaufKomm>(),
					BAStatusNummer = 1,
					Zeichnr = string.Empty,
					Zeichindex = string.Empty,
					Anlagedatum = DateTime.Now,
					Simulativ = true,
					Wunschtermin = xFertigstellungstermin
				};
				_ImportTuples.Add(new Tuple<ubBoArtikel, DateTime, double, int, int, ubBoBetauf>(xArtikel, xFertigstellungstermin, xMenge, xLeadBasis, xCustomScatter, xBetaufNeu));
				// The order joins the global list at once, before its operations exist.
				DataStoreManager.BetaufList.Add(xBetaufNeu);
				// Only accepted rows consume a number: with start 100 and an invalid second row,
				// rows one and three get 100 and 101. Incrementing past 32767 wraps to -32768.
				xBastart++;
			}
			foreach (var importItem in _ImportTuples)
			{
				CreateArbeitsgang(importItem);
			}

			// Children are rows with a column-five value above 0. Every row with the same value
			// and a smaller column-six value is assigned in turn, so the last such row in file
			// order wins. Rows 1, 2, 3 in group 2 with column-six values 1, 2, 3 end with parents
			// none, 1 and 2.
			foreach (var childItem in _ImportTuples.FindAll(f => f.Item4 > 0).OrderByDescending(f => f.Item4))
			{
				foreach (var parentItem in _ImportTuples.FindAll(f => f.Item4 == childItem.Item4 && f.Item5 < childItem.Item5))
				{
					childItem.Item6.Parentauf = parentItem.Item6.Betaufnr;
				}
			}
			txtAusgabe.AppendText("Simulative Arbeitsgänge werden in Grafik geladen...");
			txtAusgabe.AppendText(Environment.NewLine);
			SchedGanttManager.LadeBalken2Gantt(true); //Ganttbalken sollen geladen werden
			SchedGanttManager.RefreshStati(false);
			SchedGanttManager.ManageScheduleGantt.Refresh();
			// Search suggestions are reloaded only when a quick search box exists.
			if (SchedMainManager.QuickSearchBox != null)
				SchedMainManager.LoadSearchSuggestions(SchedMainManager.QuickSearchBox, null);
			txtAusgabe.AppendText("Forecastimport abgeschlossen");
		}

		/// <summary>
		/// Dateipfadauswahl beim Button-Click.
		/// </summary>
		/// <param name="xSender">-</param>
		/// <param name="xE">-</param>
		private void CmdPfadauswahlClick(object xSender, EventArgs xE)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.InitialDirectory = @"c:\";
				openFileDialog.Filter = @"csv files (*.csv)|*.csv|All files (*.*)|*.*";
				// FilterIndex is 1-based, so the dialog opens on "All files".
				openFileDialog.FilterIndex = 2;
				openFileDialog.RestoreDirectory = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					txtImportpfad.Text = openFileDialog.FileName;
				}
			}
		}

		#endregion ControlEvents

		#region Methoden

		/// <summary>
		/// Walks the article's routing from the highest position number down. The last operation
		/// ends at the completion date, and each earlier one ends where the next one's scheduled
		/// start lies.
		/// </summary>
		private void CreateArbeitsgang(Tuple<ubBoArtikel, DateTime, double, int, int, ubBoBetauf> xImportItem)
		{
			// A default DateTime equals DateTime.MinValue and marks that no end date has been set
			// yet.
			var lastEndtermin = new DateTime();
			txtAusgabe.AppendText(string.Format("Temporärer Betriebsauftrag {0} erzeugt", xImportItem.Item6));
			txtAusgabe.AppendText(Environment.NewLine);
			var xArbgangsatz = VfpDataHandler.LoadArbeitsplan(xImportItem.Item1.Artnr);
			foreach (var xArbgang in xArbgangsatz.OrderByDescending(xF => xF.Arbposnr))
			{
				xArbgang.BetaufItem = xImportItem.Item6;
				xArbgang.Menge = xImportItem.Item3;
				xArbgang.Restmenge = xImportItem.Item3;
				xArbgang.Zustand = ubEnumArbgangZustand.Unbearbeitet;
				if (lastEndtermin == DateTime.MinValue)
				{
					lastEndtermin = xImportItem.Item2; //Fertigstellungstermin im ersten Durchlauf
				}
				xArbgang.EndeTermin = lastEndtermin;

				TerminierungsManagerLeitstand xTerminiermanagerVorwaerts =
					new TerminierungsManagerLeitstand(xArbgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts };
				xTerminiermanagerVorwaerts.AnschlussVariante.Anschluss = false;

				xTerminiermanagerVorwaerts.StartTerminierung(false, false);
				xArbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Unbearbeitet;
				xArbgang.ArbeitsgangVerschoben = DateTime.MinValue;
				xArbgang.Freigegeben = false;
				// The start computed by backward scheduling becomes the end of the next, earlier
				// operation.
				lastEndtermin = xArbgang.StartTermin;
				txtAusgabe.AppendText(string.Format(" -Temporärer Arbeitsgang {0} erzeugt", xArbgang));
				txtAusgabe.AppendText(Environment.NewLine);
				DataStoreManager.ArbeitsgangListKomplett.Add(xArbgang);
			}
			// Assigns the list as loaded; OrderByDescending above did not reorder it.
			xImportItem.Item6.ArbgangListe = xArbgangsatz;
		}

		#endregion Methoden

		#region Designer

		protected override void Dispose(bool disposing)
		{
			// Only managed disposal releases the designer container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdImport = new Button();
			this.groupBox1 = new GroupBox();
			this.txtAusgabe = new TextBox();
			this.txtImportpfad = new lanveNiaTextbox(this.components);
			this.lblImpordatei = new lanveNiaLabel(this.components);
			this.cmdPfadauswahl = new Button();
			this.txtStartBetriebsauftragsnummer = new lanveNiaNumericUpDown(this.components);
			this.lanveNiaLabel1 = new lanveNiaLabel(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStartBetriebsauftragsnummer)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdImport
			// 
			this.cmdImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cmdImport.Location = new Point(26, 141);
			this.cmdImport.Name = "cmdImport";
			this.cmdImport.Size = new Size(499, 40);
			this.cmdImport.TabIndex = 0;
			this.cmdImport.Text = "Import starten";
			this.cmdImport.UseVisualStyleBackColor = true;
			this.cmdImport.Click += new EventHandler(this.CmdImportClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.txtAusgabe);
			this.groupBox1.Location = new Point(26, 187);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(511, 182);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ausgabe";
			// 
			// txtAusgabe
			// 
			this.txtAusgabe.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtAusgabe.Location = new Point(6, 21);
			this.txtAusgabe.Multiline = true;
			this.txtAusgabe.Name = "txtAusgabe";
			this.txtAusgabe.ReadOnly = true;
			this.txtAusgabe.ScrollBars = ScrollBars.Both;
			this.txtAusgabe.Size = new Size(499, 155);
			this.txtAusgabe.TabIndex = 0;
			// 
			// txtImportpfad
			// 
			this.txtImportpfad.ControlBOProperty = null;
			this.txtImportpfad.Location = new Point(146, 63);
			this.txtImportpfad.Name = "txtImportpfad";
			this.txtImportpfad.Size = new Size(297, 22);
			this.txtImportpfad.TabIndex = 2;
			this.txtImportpfad.VorbelegungAktiv = false;
			// 
			// lblImpordatei
			// 
			this.lblImpordatei.LabeledControl = this.txtImportpfad;
			this.lblImpordatei.Location = new Point(59, 63);
			this.lblImpordatei.Name = "lblImpordatei";
			this.lblImpordatei.Size = new Size(85, 22);
			this.lblImpordatei.TabIndex = 3;
			this.lblImpordatei.Text = "Importdatei:";
			this.lblImpordatei.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdPfadauswahl
			// 
			this.cmdPfadauswahl.Location = new Point(449, 63);
			this.cmdPfadauswahl.Name = "cmdPfadauswahl";
			this.cmdPfadauswahl.Size = new Size(49, 23);
			this.cmdPfadauswahl.TabIndex = 4;
			this.cmdPfadauswahl.Text = "...";
			this.cmdPfadauswahl.UseVisualStyleBackColor = true;
			this.cmdPfadauswahl.Click += new EventHandler(this.CmdPfadauswahlClick);
			// 
			// txtStartBetriebsauftragsnummer
			// 
			this.txtStartBetriebsauftragsnummer.ControlBOProperty = null;
			this.txtStartBetriebsauftragsnummer.Location = new Point(146, 91);
			this.txtStartBetriebsauftragsnummer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtStartBetriebsauftragsnummer.Name = "txtStartBetriebsauftragsnummer";
			this.txtStartBetriebsauftragsnummer.Size = new Size(102, 22);
			this.txtStartBetriebsauftragsnummer.TabIndex = 5;
			this.txtStartBetriebsauftragsnummer.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtStartBetriebsauftragsnummer.VorbelegungAktiv = false;
			// 
			// lanveNiaLabel1
			// 
			this.lanveNiaLabel1.LabeledControl = this.txtStartBetriebsauftragsnummer;
			this.lanveNiaLabel1.Location = new Point(23, 91);
			this.lanveNiaLabel1.Name = "lanveNiaLabel1";
			this.lanveNiaLabel1.Size = new Size(121, 22);
			this.lanveNiaLabel1.TabIndex = 6;
			this.lanveNiaLabel1.Text = "Start-BA.-Nummer:";
			this.lanveNiaLabel1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lanveNiaForecastImport
			// 
			this.AutoScaleDimensions = new SizeF(7F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(557, 381);
			this.Controls.Add(this.lanveNiaLabel1);
			this.Controls.Add(this.txtStartBetriebsauftragsnummer);
			this.Controls.Add(this.cmdPfadauswahl);
			this.Controls.Add(this.lblImpordatei);
			this.Controls.Add(this.txtImportpfad);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmdImport);
			this.Name = "lanveNiaForecastImport";
			this.Text = "Forecast-Import";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStartBetriebsauftragsnummer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Designer
	}
}
