/*
 * Lets the user enter a year range and a weekly pattern of shifts and hourly capacities, then
 * hands both to the caller as plain values. Each weekday has a shift textbox and a capacity
 * spinner. Choosing a BOTerminierungSchicht in a shift textbox raises its change event, and the
 * matching handler copies that shift's Gesamtstd into the same day's spinner, where the user can
 * still overwrite it. Callers read VonJahr, BisJahr and Wochentemplate. All three are computed
 * from the controls at the moment they are read, so they always reflect what is currently on
 * screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Kalenderverwaltung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.BusinessControls;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.KalenderverwaltungsControls
{
	/// <summary>
	/// Both year spinners start at the current year, and the designer caps each at 2999.
	/// </summary>
	public class lanveNiaKalenderToolsGenerierung : UserControl
	{
		#region Constructor

		/// <summary>
		///   Constructor
		/// </summary>
		public lanveNiaKalenderToolsGenerierung()
		{
			// InitializeComponent must run first because it creates numVonJahr and numBisJahr,
			// which are null until then.
			InitializeComponent();

			// The assigned year has to lie within each spinner's Minimum and Maximum, and the
			// designer sets the Maximum to 2999.
			numVonJahr.Value = DateTime.Now.Year;
			numBisJahr.Value = DateTime.Now.Year;
		}

		#endregion

		#region Members

		/// <summary>
		///   bis Jahr
		/// </summary>
		public int BisJahr
		{
			// Reads the spinner on every access and casts its decimal value to int. The range is
			// not checked here, so whether BisJahr is before or after VonJahr is up to the caller.
			get { return (int) numBisJahr.Value; }
		}

		/// <summary>
		///   von Jahr
		/// </summary>
		public int VonJahr
		{
			get { return (int) numVonJahr.Value; }
		}

		/// <summary>
		///   erstellt das Wochentemplate
		/// </summary>
		public Wochentemplate Wochentemplate
		{
			// Every read builds new Wochentemplate and Tagestemplate objects from the current
			// control values. Changing the returned object does not change the controls, and two
			// reads return separate objects.
			get
			{
				var wt = new Wochentemplate();

				var ttMontag = new Tagestemplate();
				// Takes the spinner value as it stands, whether the user typed it or the shift
				// change handler filled it in.
				ttMontag.Kapazitaet = txtKapazMontag.Value;
				// Without a chosen shift, or if RefObject holds something other than a BOTerminierungSchicht,
				// the day gets a null Schicht while still keeping its capacity value.
				ttMontag.Schicht = txtMontag.RefObject as BOTerminierungSchicht;
				wt.Montag = ttMontag;

				var ttDienstag = new Tagestemplate();
				ttDienstag.Kapazitaet = txtKapazDienstag.Value;
				ttDienstag.Schicht = txtDienstag.RefObject as BOTerminierungSchicht;

				var ttMittwoch = new Tagestemplate();
				ttMittwoch.Kapazitaet = txtKapazMittwoch.Value;
				ttMittwoch.Schicht = txtMittwoch.RefObject as BOTerminierungSchicht;

				var ttDonnerstag = new Tagestemplate();
				ttDonnerstag.Kapazitaet = txtKapazDonnerstag.Value;
				ttDonnerstag.Schicht = txtDonnerstag.RefObject as BOTerminierungSchicht;

				var ttFreitag = new Tagestemplate();
				ttFreitag.Kapazitaet = txtKapazFreitag.Value;
				ttFreitag.Schicht = txtFreitag.RefObject as BOTerminierungSchicht;

				var ttSamstag = new Tagestemplate();
				ttSamstag.Kapazitaet = txtKapazSamstag.Value;
				ttSamstag.Schicht = txtSamstag.RefObject as BOTerminierungSchicht;

				var ttSonntag = new Tagestemplate();
				ttSonntag.Kapazitaet = txtKapazSonntag.Value;
				ttSonntag.Schicht = txtSonntag.RefObject as BOTerminierungSchicht;

				// All seven day templates are attached here only after each of them has been
				// built.
				wt.Montag = ttMontag;
				wt.Dienstag = ttDienstag;
				wt.Mittwoch = ttMittwoch;
				wt.Donnerstag = ttDonnerstag;
				wt.Freitag = ttFreitag;
				wt.Samstag = ttSamstag;
				wt.Sonntag = ttSonntag;

				return wt;
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		///   BO Changed Event vom Dienstag Schicht Textbox handeln
		/// </summary>
		private void TxtDienstagF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
		{
			// Only a BOTerminierungSchicht source updates the capacity. Any other or null source leaves the
			// hours as they were.
			var s = xSource as BOTerminierungSchicht;
			if (s != null)
			{
				// For example, if the chosen shift has a Gesamtstd of 8, this spinner shows 8. A
				// later manual edit to the spinner is what Wochentemplate then reads.
				txtKapazDienstag.Value = s.Gesamtstd;
			}
		}

		/// <summary>
		///   BO Changed Event vom Donnerstag Schicht Textbox handeln
		/// </summary>
		private void TxtDonnerstagF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
		{
			// Follows the same pattern as the Dienstag handler: only a BOTerminierungSchicht
			// source overwrites Donnerstag's capacity.
			var s = xSource as BOTerminierungSchicht;
			if (s != null)
			{
				txtKapazDonnerstag.Value = s.Gesamtstd;
			}
		}

		/// <summary>
		///   BO Changed Event vom Freitag Schicht Textbox handeln
		/// </summary>
		private void TxtFreitagF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
		{
			var s = xSource as BOTerminierungSchicht;
			if (s != null)
			{
				txtKapazFreitag.Value = s.Gesamtstd;
			}
		}

		/// <summary>
		///   BO Changed Event vom Mittwoch Schicht Textbox handeln
		/// </summary>
		private void TxtMittwochF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
		{
			var s = xSource as BOTerminierungSchicht;
			if (s != null)
			{
				txtKapazMittwoch.Value = s.Gesamtstd;
			}
		}

		/// <summary>
		///   BO Changed Event vom Montag Schicht Textbox handeln
		/// </summary>
		private void TxtMontagF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
		{
			var s = xSource as BOTerminierungSchicht;
			if (s != null)
			{
				txtKapazMontag.Value = s.Gesamtstd;
			}
		}

		/// <summary>
		///   BO Changed Event vom Samstag Schicht Textbox handeln
		/// </summary>
		private void TxtSamstagF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
		{
			var s = xSource as BOTerminierungSchicht;
			if (s != null)
			{
				txtKapazSamstag.Value = s.Gesamtstd;
			}
		}

		/// <summary>
		///   BO Changed Event vom Sonntag Schicht Textbox handeln
		/// </summary>
		private void TxtSonntagF12TextboxObjectChangedEvent(object xSource, lanveNiaF12Textbox.F12TextboxObjectChangedArgs xE)
		{
			var s = xSource as BOTerminierungSchicht;
			if (s != null)
			{
				txtKapazSonntag.Value = s.Gesamtstd;
			}
		}

		#endregion

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes every control that InitializeComponent registered
			// with it, including all labels, textboxes and spinners.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(lanveNiaKalenderToolsGenerierung));
			lanveNiaLabel6 = new lanveNiaLabel(components);
			txtDienstag = new lanveNiaF12Textbox(components);
			lanveNiaLabel1 = new lanveNiaLabel(components);
			txtMontag = new lanveNiaF12Textbox(components);
			txtKapazMittwoch = new lanveNiaNumericUpDown(components);
			txtSonntag = new lanveNiaF12Textbox(components);
			txtSamstag = new lanveNiaF12Textbox(components);
			txtFreitag = new lanveNiaF12Textbox(components);
			txtDonnerstag = new lanveNiaF12Textbox(components);
			txtMittwoch = new lanveNiaF12Textbox(components);
			txtKapazDienstag = new lanveNiaNumericUpDown(components);
			lanveNiaLabel5 = new lanveNiaLabel(components);
			lanveNiaLabel4 = new lanveNiaLabel(components);
			txtKapazMontag = new lanveNiaNumericUpDown(components);
			txtKapazSonntag = new lanveNiaNumericUpDown(components);
			txtKapazSamstag = new lanveNiaNumericUpDown(components);
			txtKapazFreitag = new lanveNiaNumericUpDown(components);
			txtKapazDonnerstag = new lanveNiaNumericUpDown(components);
			lanveNiaLabel3 = new lanveNiaLabel(components);
			numBisJahr = new lanveNiaNumericUpDown(components);
			lanveNiaLabel2 = new lanveNiaLabel(components);
			numVonJahr = new lanveNiaNumericUpDown(components);
			lanveNiaLabel7 = new lanveNiaLabel(components);
			lanveNiaLabel8 = new lanveNiaLabel(components);
			lanveNiaLabel9 = new lanveNiaLabel(components);
			lanveNiaLabel10 = new lanveNiaLabel(components);
			lanveNiaLabel11 = new lanveNiaLabel(components);
			((ISupportInitialize) txtKapazMittwoch).BeginInit();
			((ISupportInitialize) txtKapazDienstag).BeginInit();
			((ISupportInitialize) txtKapazMontag).BeginInit();
			((ISupportInitialize) txtKapazSonntag).BeginInit();
			((ISupportInitialize) txtKapazSamstag).BeginInit();
			((ISupportInitialize) txtKapazFreitag).BeginInit();
			((ISupportInitialize) txtKapazDonnerstag).BeginInit();
			((ISupportInitialize) numBisJahr).BeginInit();
			((ISupportInitialize) numVonJahr).BeginInit();
			SuspendLayout();
			// 
			// lanveNiaLabel6
			// 
			lanveNiaLabel6.LabeledControl = txtDienstag;
			lanveNiaLabel6.Location = new Point(21, 86);
			lanveNiaLabel6.Name = "lanveNiaLabel6";
			lanveNiaLabel6.Size = new Size(59, 22);
			lanveNiaLabel6.TabIndex = 57;
			lanveNiaLabel6.Text = "Dienstag";
			lanveNiaLabel6.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtDienstag
			// 
			txtDienstag.BackColor = Color.White;
			txtDienstag.CallByParameter = false;
			txtDienstag.CanBeNull = false;
			txtDienstag.ControlBO = "BOTerminierungSchicht";
			txtDienstag.ControlBOProperty = "Schichtnr";
			txtDienstag.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			txtDienstag.HideAutoComplete = false;
			txtDienstag.Location = new Point(82, 86);
			txtDienstag.Name = "txtDienstag";
			txtDienstag.Parameter = null;
			txtDienstag.QuersprungAktiv = false;
			txtDienstag.RefObject = ((object) (resources.GetObject("txtDienstag.RefObject")));
			txtDienstag.Size = new Size(179, 22);
			txtDienstag.TabIndex = 4;
			txtDienstag.TextFieldNumericOnly = false;
			txtDienstag.TextFieldOnlyUpperCase = false;
			txtDienstag.TextFieldReadonly = false;
			txtDienstag.ubName = null;
			txtDienstag.ubSelectAllOnEnter = false;
			txtDienstag.VorbelegungAktiv = false;
			txtDienstag.Wert = "";
			txtDienstag.ZielMaske = null;
			txtDienstag.F12TextboxObjectChangedEvent += TxtDienstagF12TextboxObjectChangedEvent;
			// 
			// lanveNiaLabel1
			// 
			lanveNiaLabel1.LabeledControl = txtMontag;
			lanveNiaLabel1.Location = new Point(-24, 60);
			lanveNiaLabel1.Name = "lanveNiaLabel1";
			lanveNiaLabel1.Size = new Size(104, 22);
			lanveNiaLabel1.TabIndex = 56;
			lanveNiaLabel1.Text = "Montag";
			lanveNiaLabel1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtMontag
			// 
			txtMontag.BackColor = Color.White;
			txtMontag.CallByParameter = false;
			txtMontag.CanBeNull = false;
			txtMontag.ControlBO = "BOTerminierungSchicht";
			txtMontag.ControlBOProperty = "Schichtnr";
			txtMontag.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			txtMontag.HideAutoComplete = false;
			txtMontag.Location = new Point(82, 60);
			txtMontag.Name = "txtMontag";
			txtMontag.Parameter = null;
			txtMontag.QuersprungAktiv = false;
			txtMontag.RefObject = ((object) (resources.GetObject("txtMontag.RefObject")));
			txtMontag.Size = new Size(179, 22);
			txtMontag.TabIndex = 2;
			txtMontag.TextFieldNumericOnly = false;
			txtMontag.TextFieldOnlyUpperCase = false;
			txtMontag.TextFieldReadonly = false;
			txtMontag.ubName = null;
			txtMontag.ubSelectAllOnEnter = false;
			txtMontag.VorbelegungAktiv = false;
			txtMontag.Wert = "";
			txtMontag.ZielMaske = null;
			txtMontag.F12TextboxObjectChangedEvent += TxtMontagF12TextboxObjectChangedEvent;
			// 
			// txtKapazMittwoch
			// 
			txtKapazMittwoch.ControlBOProperty = null;
			txtKapazMittwoch.Location = new Point(273, 113);
			txtKapazMittwoch.Name = "txtKapazMittwoch";
			txtKapazMittwoch.Size = new Size(61, 20);
			txtKapazMittwoch.TabIndex = 7;
			txtKapazMittwoch.VorbelegungAktiv = false;
			// 
			// txtSonntag
			// 
			txtSonntag.BackColor = Color.White;
			txtSonntag.CallByParameter = false;
			txtSonntag.CanBeNull = false;
			txtSonntag.ControlBO = "BOTerminierungSchicht";
			txtSonntag.ControlBOProperty = "Schichtnr";
			txtSonntag.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			txtSonntag.HideAutoComplete = false;
			txtSonntag.Location = new Point(82, 226);
			txtSonntag.Name = "txtSonntag";
			txtSonntag.Parameter = null;
			txtSonntag.QuersprungAktiv = false;
			txtSonntag.RefObject = ((object) (resources.GetObject("txtSonntag.RefObject")));
			txtSonntag.Size = new Size(179, 22);
			txtSonntag.TabIndex = 14;
			txtSonntag.TextFieldNumericOnly = false;
			txtSonntag.TextFieldOnlyUpperCase = false;
			txtSonntag.TextFieldReadonly = false;
			txtSonntag.ubName = null;
			txtSonntag.ubSelectAllOnEnter = false;
			txtSonntag.VorbelegungAktiv = false;
			txtSonntag.Wert = "";
			txtSonntag.ZielMaske = null;
			txtSonntag.F12TextboxObjectChangedEvent += TxtSonntagF12TextboxObjectChangedEvent;
			// 
			// txtSamstag
			// 
			txtSamstag.BackColor = Color.White;
			txtSamstag.CallByParameter = false;
			txtSamstag.CanBeNull = false;
			txtSamstag.ControlBO = "BOTerminierungSchicht";
			txtSamstag.ControlBOProperty = "Schichtnr";
			txtSamstag.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			txtSamstag.HideAutoComplete = false;
			txtSamstag.Location = new Point(82, 198);
			txtSamstag.Name = "txtSamstag";
			txtSamstag.Parameter = null;
			txtSamstag.QuersprungAktiv = false;
			txtSamstag.RefObject = ((object) (resources.GetObject("txtSamstag.RefObject")));
			txtSamstag.Size = new Size(179, 22);
			txtSamstag.TabIndex = 12;
			txtSamstag.TextFieldNumericOnly = false;
			txtSamstag.TextFieldOnlyUpperCase = false;
			txtSamstag.TextFieldReadonly = false;
			txtSamstag.ubName = null;
			txtSamstag.ubSelectAllOnEnter = false;
			txtSamstag.VorbelegungAktiv = false;
			txtSamstag.Wert = "";
			txtSamstag.ZielMaske = null;
			txtSamstag.F12TextboxObjectChangedEvent += TxtSamstagF12TextboxObjectChangedEvent;
			// 
			// txtFreitag
			// 
			txtFreitag.BackColor = Color.White;
			txtFreitag.CallByParameter = false;
			txtFreitag.CanBeNull = false;
			txtFreitag.ControlBO = "BOTerminierungSchicht";
			txtFreitag.ControlBOProperty = "Schichtnr";
			txtFreitag.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			txtFreitag.HideAutoComplete = false;
			txtFreitag.Location = new Point(82, 169);
			txtFreitag.Name = "txtFreitag";
			txtFreitag.Parameter = null;
			txtFreitag.QuersprungAktiv = false;
			txtFreitag.RefObject = ((object) (resources.GetObject("txtFreitag.RefObject")));
			txtFreitag.Size = new Size(179, 22);
			txtFreitag.TabIndex = 10;
			txtFreitag.TextFieldNumericOnly = false;
			txtFreitag.TextFieldOnlyUpperCase = false;
			txtFreitag.TextFieldReadonly = false;
			txtFreitag.ubName = null;
			txtFreitag.ubSelectAllOnEnter = false;
			txtFreitag.VorbelegungAktiv = false;
			txtFreitag.Wert = "";
			txtFreitag.ZielMaske = null;
			txtFreitag.F12TextboxObjectChangedEvent += TxtFreitagF12TextboxObjectChangedEvent;
			// 
			// txtDonnerstag
			// 
			txtDonnerstag.BackColor = Color.White;
			txtDonnerstag.CallByParameter = false;
			txtDonnerstag.CanBeNull = false;
			txtDonnerstag.ControlBO = "BOTerminierungSchicht";
			txtDonnerstag.ControlBOProperty = "Schichtnr";
			txtDonnerstag.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			txtDonnerstag.HideAutoComplete = false;
			txtDonnerstag.Location = new Point(82, 141);
			txtDonnerstag.Name = "txtDonnerstag";
			txtDonnerstag.Parameter = null;
			txtDonnerstag.QuersprungAktiv = false;
			txtDonnerstag.RefObject = ((object) (resources.GetObject("txtDonnerstag.RefObject")));
			txtDonnerstag.Size = new Size(179, 22);
			txtDonnerstag.TabIndex = 8;
			txtDonnerstag.TextFieldNumericOnly = false;
			txtDonnerstag.TextFieldOnlyUpperCase = false;
			txtDonnerstag.TextFieldReadonly = false;
			txtDonnerstag.ubName = null;
			txtDonnerstag.ubSelectAllOnEnter = false;
			txtDonnerstag.VorbelegungAktiv = false;
			txtDonnerstag.Wert = "";
			txtDonnerstag.ZielMaske = null;
			txtDonnerstag.F12TextboxObjectChangedEvent += TxtDonnerstagF12TextboxObjectChangedEvent;
			// 
			// txtMittwoch
			// 
			txtMittwoch.BackColor = Color.White;
			txtMittwoch.CallByParameter = false;
			txtMittwoch.CanBeNull = false;
			txtMittwoch.ControlBO = "BOTerminierungSchicht";
			txtMittwoch.ControlBOProperty = "Schichtnr";
			txtMittwoch.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			txtMittwoch.HideAutoComplete = false;
			txtMittwoch.Location = new Point(82, 113);
			txtMittwoch.Name = "txtMittwoch";
			txtMittwoch.Parameter = null;
			txtMittwoch.QuersprungAktiv = false;
			txtMittwoch.RefObject = ((object) (resources.GetObject("txtMittwoch.RefObject")));
			txtMittwoch.Size = new Size(179, 22);
			txtMittwoch.TabIndex = 6;
			txtMittwoch.TextFieldNumericOnly = false;
			txtMittwoch.TextFieldOnlyUpperCase = false;
			txtMittwoch.TextFieldReadonly = false;
			txtMittwoch.ubName = null;
			txtMittwoch.ubSelectAllOnEnter = false;
			txtMittwoch.VorbelegungAktiv = false;
			txtMittwoch.Wert = "";
			txtMittwoch.ZielMaske = null;
			txtMittwoch.F12TextboxObjectChangedEvent += TxtMittwochF12TextboxObjectChangedEvent;
			// 
			// txtKapazDienstag
			// 
			txtKapazDienstag.ControlBOProperty = null;
			txtKapazDienstag.Location = new Point(273, 86);
			txtKapazDienstag.Name = "txtKapazDienstag";
			txtKapazDienstag.Size = new Size(61, 20);
			txtKapazDienstag.TabIndex = 5;
			txtKapazDienstag.VorbelegungAktiv = false;
			// 
			// lanveNiaLabel5
			// 
			lanveNiaLabel5.AutoSize = true;
			lanveNiaLabel5.LabeledControl = null;
			lanveNiaLabel5.Location = new Point(270, 37);
			lanveNiaLabel5.Name = "lanveNiaLabel5";
			lanveNiaLabel5.Size = new Size(73, 13);
			lanveNiaLabel5.TabIndex = 48;
			lanveNiaLabel5.Text = "Kapaz. in Std.";
			// 
			// lanveNiaLabel4
			// 
			lanveNiaLabel4.AutoSize = true;
			lanveNiaLabel4.LabeledControl = null;
			lanveNiaLabel4.Location = new Point(80, 37);
			lanveNiaLabel4.Name = "lanveNiaLabel4";
			lanveNiaLabel4.Size = new Size(43, 13);
			lanveNiaLabel4.TabIndex = 47;
			lanveNiaLabel4.Text = "Schicht";
			// 
			// txtKapazMontag
			// 
			txtKapazMontag.ControlBOProperty = null;
			txtKapazMontag.Location = new Point(273, 60);
			txtKapazMontag.Name = "txtKapazMontag";
			txtKapazMontag.Size = new Size(61, 20);
			txtKapazMontag.TabIndex = 3;
			txtKapazMontag.VorbelegungAktiv = false;
			// 
			// txtKapazSonntag
			// 
			txtKapazSonntag.ControlBOProperty = null;
			txtKapazSonntag.Location = new Point(273, 226);
			txtKapazSonntag.Name = "txtKapazSonntag";
			txtKapazSonntag.Size = new Size(61, 20);
			txtKapazSonntag.TabIndex = 15;
			txtKapazSonntag.VorbelegungAktiv = false;
			// 
			// txtKapazSamstag
			// 
			txtKapazSamstag.ControlBOProperty = null;
			txtKapazSamstag.Location = new Point(273, 198);
			txtKapazSamstag.Name = "txtKapazSamstag";
			txtKapazSamstag.Size = new Size(61, 20);
			txtKapazSamstag.TabIndex = 13;
			txtKapazSamstag.VorbelegungAktiv = false;
			// 
			// txtKapazFreitag
			// 
			txtKapazFreitag.ControlBOProperty = null;
			txtKapazFreitag.Location = new Point(273, 169);
			txtKapazFreitag.Name = "txtKapazFreitag";
			txtKapazFreitag.Size = new Size(61, 20);
			txtKapazFreitag.TabIndex = 11;
			txtKapazFreitag.VorbelegungAktiv = false;
			// 
			// txtKapazDonnerstag
			// 
			txtKapazDonnerstag.ControlBOProperty = null;
			txtKapazDonnerstag.Location = new Point(273, 141);
			txtKapazDonnerstag.Name = "txtKapazDonnerstag";
			txtKapazDonnerstag.Size = new Size(61, 20);
			txtKapazDonnerstag.TabIndex = 9;
			txtKapazDonnerstag.VorbelegungAktiv = false;
			// 
			// lanveNiaLabel3
			// 
			lanveNiaLabel3.LabeledControl = numBisJahr;
			lanveNiaLabel3.Location = new Point(156, 10);
			lanveNiaLabel3.Name = "lanveNiaLabel3";
			lanveNiaLabel3.Size = new Size(54, 20);
			lanveNiaLabel3.TabIndex = 31;
			lanveNiaLabel3.Text = "Bis Jahr";
			lanveNiaLabel3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// numBisJahr
			// 
			numBisJahr.ControlBOProperty = null;
			numBisJahr.Location = new Point(212, 10);
			numBisJahr.Maximum = new decimal(new[]{2999, 0, 0, 0});
			numBisJahr.Name = "numBisJahr";
			numBisJahr.Size = new Size(65, 20);
			numBisJahr.TabIndex = 1;
			numBisJahr.VorbelegungAktiv = false;
			// 
			// lanveNiaLabel2
			// 
			lanveNiaLabel2.LabeledControl = numVonJahr;
			lanveNiaLabel2.Location = new Point(21, 10);
			lanveNiaLabel2.Name = "lanveNiaLabel2";
			lanveNiaLabel2.Size = new Size(59, 20);
			lanveNiaLabel2.TabIndex = 32;
			lanveNiaLabel2.Text = "Von Jahr";
			lanveNiaLabel2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// numVonJahr
			// 
			numVonJahr.ControlBOProperty = null;
			numVonJahr.Location = new Point(82, 10);
			numVonJahr.Maximum = new decimal(new[]{2999, 0, 0, 0});
			numVonJahr.Name = "numVonJahr";
			numVonJahr.Size = new Size(65, 20);
			numVonJahr.TabIndex = 0;
			numVonJahr.VorbelegungAktiv = false;
			// 
			// lanveNiaLabel7
			// 
			lanveNiaLabel7.LabeledControl = txtMittwoch;
			lanveNiaLabel7.Location = new Point(20, 113);
			lanveNiaLabel7.Name = "lanveNiaLabel7";
			lanveNiaLabel7.Size = new Size(60, 22);
			lanveNiaLabel7.TabIndex = 58;
			lanveNiaLabel7.Text = "Mittwoch";
			lanveNiaLabel7.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lanveNiaLabel8
			// 
			lanveNiaLabel8.LabeledControl = txtDonnerstag;
			lanveNiaLabel8.Location = new Point(8, 141);
			lanveNiaLabel8.Name = "lanveNiaLabel8";
			lanveNiaLabel8.Size = new Size(72, 22);
			lanveNiaLabel8.TabIndex = 59;
			lanveNiaLabel8.Text = "Donnerstag";
			lanveNiaLabel8.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lanveNiaLabel9
			// 
			lanveNiaLabel9.LabeledControl = txtFreitag;
			lanveNiaLabel9.Location = new Point(31, 169);
			lanveNiaLabel9.Name = "lanveNiaLabel9";
			lanveNiaLabel9.Size = new Size(49, 22);
			lanveNiaLabel9.TabIndex = 60;
			lanveNiaLabel9.Text = "Freitag";
			lanveNiaLabel9.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lanveNiaLabel10
			// 
			lanveNiaLabel10.LabeledControl = txtSamstag;
			lanveNiaLabel10.Location = new Point(22, 198);
			lanveNiaLabel10.Name = "lanveNiaLabel10";
			lanveNiaLabel10.Size = new Size(58, 22);
			lanveNiaLabel10.TabIndex = 61;
			lanveNiaLabel10.Text = "Samstag";
			lanveNiaLabel10.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lanveNiaLabel11
			// 
			lanveNiaLabel11.LabeledControl = txtSonntag;
			lanveNiaLabel11.Location = new Point(23, 226);
			lanveNiaLabel11.Name = "lanveNiaLabel11";
			lanveNiaLabel11.Size = new Size(57, 22);
			lanveNiaLabel11.TabIndex = 62;
			lanveNiaLabel11.Text = "Sonntag";
			lanveNiaLabel11.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lanveNiaKalenderToolsGenerierung
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(lanveNiaLabel11);
			Controls.Add(lanveNiaLabel10);
			Controls.Add(lanveNiaLabel9);
			Controls.Add(lanveNiaLabel8);
			Controls.Add(lanveNiaLabel7);
			Controls.Add(lanveNiaLabel6);
			Controls.Add(lanveNiaLabel1);
			Controls.Add(txtKapazMittwoch);
			Controls.Add(txtSonntag);
			Controls.Add(txtSamstag);
			Controls.Add(txtFreitag);
			Controls.Add(txtDonnerstag);
			Controls.Add(txtMittwoch);
			Controls.Add(txtDienstag);
			Controls.Add(txtKapazDienstag);
			Controls.Add(txtMontag);
			Controls.Add(lanveNiaLabel5);
			Controls.Add(lanveNiaLabel4);
			Controls.Add(txtKapazMontag);
			Controls.Add(txtKapazSonntag);
			Controls.Add(txtKapazSamstag);
			Controls.Add(txtKapazFreitag);
			Controls.Add(txtKapazDonnerstag);
			Controls.Add(lanveNiaLabel3);
			Controls.Add(numBisJahr);
			Controls.Add(lanveNiaLabel2);
			Controls.Add(numVonJahr);
			Name = "lanveNiaKalenderToolsGenerierung";
			Size = new Size(351, 262);
			((ISupportInitialize) txtKapazMittwoch).EndInit();
			((ISupportInitialize) txtKapazDienstag).EndInit();
			((ISupportInitialize) txtKapazMontag).EndInit();
			((ISupportInitialize) txtKapazSonntag).EndInit();
			((ISupportInitialize) txtKapazSamstag).EndInit();
			((ISupportInitialize) txtKapazFreitag).EndInit();
			((ISupportInitialize) txtKapazDonnerstag).EndInit();
			((ISupportInitialize) numBisJahr).EndInit();
			((ISupportInitialize) numVonJahr).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		///   Required designer variable.
		/// </summary>
		private IContainer components;

		private lanveNiaLabel lanveNiaLabel5;
		private lanveNiaLabel lanveNiaLabel4;
		/// <summary>
		/// Each txtKapaz spinner pairs with the shift textbox of the same weekday. Both the change
		/// handlers and Wochentemplate depend on this day-by-day pairing.
		/// </summary>
		private lanveNiaNumericUpDown txtKapazMontag;
		private lanveNiaNumericUpDown txtKapazSonntag;
		private lanveNiaNumericUpDown txtKapazSamstag;
		private lanveNiaNumericUpDown txtKapazFreitag;
		private lanveNiaNumericUpDown txtKapazDonnerstag;
		private lanveNiaLabel lanveNiaLabel3;
		private lanveNiaNumericUpDown numBisJahr;
		private lanveNiaLabel lanveNiaLabel2;
		private lanveNiaNumericUpDown numVonJahr;
		/// <summary>
		/// The shift textboxes are set to the BOTerminierungSchicht business object, and
		/// InitializeComponent wires each one's change event to its weekday handler.
		/// </summary>
		private lanveNiaF12Textbox txtMontag;
		private lanveNiaNumericUpDown txtKapazDienstag;
		private lanveNiaF12Textbox txtDienstag;
		private lanveNiaF12Textbox txtMittwoch;
		private lanveNiaF12Textbox txtDonnerstag;
		private lanveNiaF12Textbox txtFreitag;
		private lanveNiaF12Textbox txtSamstag;
		private lanveNiaF12Textbox txtSonntag;
		private lanveNiaNumericUpDown txtKapazMittwoch;
		private lanveNiaLabel lanveNiaLabel1;
		private lanveNiaLabel lanveNiaLabel6;
		private lanveNiaLabel lanveNiaLabel7;
		private lanveNiaLabel lanveNiaLabel8;
		private lanveNiaLabel lanveNiaLabel9;
		private lanveNiaLabel lanveNiaLabel10;
		private lanveNiaLabel lanveNiaLabel11;

		#endregion
	}
}
