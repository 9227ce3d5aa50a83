/*
 * Wraps a text box with a search button so a value can be typed, suggested or picked and then
 * matched to a business object. ControlBO names a type found by reflection among loaded
 * assemblies. The DataStoreManager property whose generic argument has that type's name supplies
 * the item list, and the last segment of ControlBOProperty names the item property compared with
 * the text. Entering the box loads suggestions on a worker thread, and F12 or a left click on the
 * button opens a browse dialog. Validation matches the text, stores a matching item in the owning
 * form's business object and raises F12TextboxObjectChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
   /// <summary>
   /// F12Textbox
   /// </summary>
   public class lanveNiaF12Textbox : UserControl
   {
      #region Private Members

      /// <summary>
      /// Holds the value of the last DataStoreManager property matched to ControlBO. Autocomplete,
      /// browse and validation each overwrite it, and it stays a plain object until one of them
      /// finds a match, so the IList checks below return early until then.
      /// </summary>
      private object _RefList = new object();

      /// <summary>
      /// Backing field for FilterListe, read through its getter so callers get a list rather than
      /// null.
      /// </summary>
      private List<ubFilterListItem> _FilterListe;

      /// <summary>
      /// Set on the first OnLoad so the search button is added only once, even if Load runs again.
      /// </summary>
      private bool _Initialized;

      private bool _TextFieldReadonly;

      /// <summary>
      /// Value last assigned through Wert. While it is null, Wert reads the live text. TxtWertLeave
      /// and the F12 key copy the text back, so between those points Wert can differ from what is
      /// typed.
      /// </summary>
      private string _Wert;

      private System.ComponentModel.IContainer components;

      private lanveNiaTextbox txtWert;

      private ErrorProvider errorProvider;

      #endregion

      #region Constructor

      /// <summary>
      /// xContainer must not be null. Adding this control to it makes the container dispose the
      /// control along with its other components; the child controls are built afterwards.
      /// </summary>
      public lanveNiaF12Textbox(IContainer xContainer)
      {
         xContainer.Add(this);
         InitializeComponent();
      }
      #endregion

      #region Inherited Properties

      /// <summary>
      /// Ruft ab oder legt fest, ob alle Buchstaben im Textfeld in Großbuchstaben umgewandelt werden.
      /// </summary>
      [
         Category("Behavior"),
         Description("TextFieldOnlyUpperCase")
      ]
      public bool TextFieldOnlyUpperCase { get; set; }

      /// <summary>
      /// Ruft ab oder legt fest, ob ein Eingabe nur aus Zahlen bestehen darf
      /// </summary>
      [
         Category("Behavior"), Description("TextFieldNumericOnly")
      ]
      public bool TextFieldNumericOnly { get; set; }

      /// <summary>
      /// Ruft ab oder legt fest, ob das Textfeld editierbar ist
      /// </summary>
      [
         Category("Behavior"), Description("TextFieldReadonly")
      ]
      public bool TextFieldReadonly
      {
         get => _TextFieldReadonly;
         set
         {
            // Only true is passed on to the inner box; setting false changes the flag alone and
            // leaves txtWert read-only until ubReadonly(false) is called.
            if (value)
               ubReadonly(true);
            _TextFieldReadonly = value;
         }
      }

      /// <summary>
      /// Name des Controls
      /// </summary>
      public string ubName { get; set; }

      /// <summary>
      /// Ruft ab oder legt fest, ob der Textfeldinhalt beim Eingang in das Textfeld selektiert wird.
      /// </summary>
      [
         Category("Behavior"), Description("ubSelectAllOnEnter")
      ]
      public bool ubSelectAllOnEnter { get; set; }

      #endregion

      #region Public Properties

      [Category("Behavior"), Description("CanBeNull")]
      public bool CanBeNull { get; set; }

      [Category("Behavior"), Description("CallByParameter")]
      public bool CallByParameter { get; set; }

      public string ControlBO { get; set; }

      public string ControlBOProperty { get; set; }

      public object RefObject { get; set; } = new object();

      /// <summary>
      /// Wenn gesetzt, wird diese Collection bei der AutoCompleteSource genommen, und nicht über die Reflection ermittelt.
      /// </summary>
      [Category("Behavior")]
      [Description("AutoCompleteSourceFilter")]
      public AutoCompleteStringCollection ExternalAutoCompleteStringCollection { get; set; }

      /// <summary>
      ///    Filter, der für die 2. Query der Suche angewendet wird
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public List<ubFilterListItem> FilterListe
      {
         // Creates the list on first read, and again after the setter stored null.
         get => _FilterListe ?? (_FilterListe = new List<ubFilterListItem>());
         set => _FilterListe = value;
      }

      /// <summary>
      /// Ruft ab oder legt fest, ob direkt zum Suchfenster gesprungen wird.
      /// </summary>
      [
         Category("Behavior"), Description("HideAutoComplete")
      ]
      public bool HideAutoComplete { get; set; }

      /// <summary>
      /// Parameter
      /// </summary>
      public string Parameter { get; set; }

      [Category("Behavior"), Description("Quersprungaktiv")]
      public bool QuersprungAktiv { get; set; }

      public bool VorbelegungAktiv { get; set; }

      public string Wert
      {
         // Falls back to the text only while nothing was assigned; an assigned empty string is
         // returned as is.
         get => _Wert ?? txtWert.Text;
         set
         {
            // Both are written so Wert and the visible text agree right after assignment.
            _Wert = value;
            txtWert.Text = value;
         }
      }

      [Category("Behavior"), Description("Zielmaske")]
      public string ZielMaske { get; set; }

      #endregion

      #region EventHandler

      /// <summary>
      /// Delegate fürs RefObject changed.
      /// </summary>
      public delegate void F12TextboxObjectChanged(Object xSource, F12TextboxObjectChangedArgs xE);

      #endregion

      #region Events

      /// <summary>
      /// Wenn Objekt geändert wurde. Vergleich immer mit sich selber.
      /// </summary>
      public event F12TextboxObjectChanged F12TextboxObjectChangedEvent;

      #endregion
      #region Inherited Functions

      /// <summary>
      /// Form_Load
      /// </summary>
      protected override void OnLoad(EventArgs xE)
      {
         // The button height follows the text box: a client height of 20 gives a 25 by 22 button.
         if (!_Initialized)
         {
            _Initialized = true;
            // TabStop false lets keyboard focus skip the button. The button is docked right inside
            // txtWert, not in this control.
            var tCmdF12 = new Button
            {
               Size = new System.Drawing.Size(25, txtWert.ClientSize.Height + 2),
               Dock = DockStyle.Right,
               Cursor = Cursors.Default,
               Image = Resources.F12Search,
               FlatStyle = FlatStyle.Flat,
               TabStop = false
            };
            tCmdF12.MouseDown += CmdF12MouseDown;
            tCmdF12.FlatAppearance.BorderSize = 0;
            txtWert.Controls.Add(tCmdF12);
            // Reserves the button width, 25 pixels, as right margin of the inner box.
            txtWert.RightMargin = tCmdF12.Width;
         }
         // Runs after the button is added, so Load handlers, including LeitstandF12TextboxLoad,
         // find it in place.
         base.OnLoad(xE);
      }

      protected override void Dispose(bool disposing)
      {
         // components was handed to errorProvider and txtWert when they were created in
         // InitializeComponent.
         if (disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }

      #endregion

      #region Private classes

      /// <summary>
      /// Returns early when the custom source is already set, no ControlBO is given, the control is
      /// disabled or it runs in the designer. The collection is built on a thread-pool thread; the
      /// code after await resumes on the UI thread that called it and stops if txtWert was disposed
      /// in the meantime.
      /// </summary>
      private async void AddAutoCompleteSource()
      {
         if (txtWert.AutoCompleteSource == AutoCompleteSource.CustomSource || string.IsNullOrEmpty(ControlBO) ||
             !Enabled || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            return;

         var tCollection = await Task.Run(() => GetAutoCompleteSource());
         if (txtWert.IsDisposed || txtWert.Disposing)
            return;

         txtWert.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
         txtWert.AutoCompleteSource = AutoCompleteSource.CustomSource;
         txtWert.AutoCompleteCustomSource = tCollection;
      }

      private void CmdF12MouseDown(Object xSender, MouseEventArgs xE)
      {
         // A left click opens the search. A right click jumps to ZielMaske with the current text,
         // but only when QuersprungAktiv is set.
         if (xE.Button == MouseButtons.Left)
            ShowBrowse();
         if (xE.Button == MouseButtons.Right && QuersprungAktiv && !string.IsNullOrEmpty(ZielMaske))
            QuersprungManager.DoQuersprung(ZielMaske, txtWert.Text);
      }

      /// <summary>
      /// Returns ExternalAutoCompleteStringCollection when set. Otherwise it looks up the ControlBO
      /// type by simple name in the first assembly whose name contains BusinessLayer, then by name
      /// within one fixed namespace across all loaded assemblies. It takes the matching
      /// DataStoreManager list and adds the text of each item's leaf property, skipping null
      /// values. It runs on a worker thread and also stores the list in _RefList. Any exception
      /// ends the search and returns what was collected so far.
      /// </summary>
      private AutoCompleteStringCollection GetAutoCompleteSource()
      {
         if (ExternalAutoCompleteStringCollection != null)
            return ExternalAutoCompleteStringCollection;

         var tAutoCompleteStringCollection = new AutoCompleteStringCollection();
         try
         {
            var tBLAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(xF => xF.GetName().Name.Contains("BusinessLayer"));
            if (tBLAssembly == null)
               return tAutoCompleteStringCollection;

            var tType = tBLAssembly.GetTypes().FirstOrDefault(xF => xF.Name == ControlBO);
            if (tType == null)
               foreach (var tAssembly in AppDomain.CurrentDomain.GetAssemblies())
               {
                  tType = tAssembly.GetTypes().FirstOrDefault(xF => xF.Namespace == "BRIRITOR.Majesty.Terminierung.BusinessObjects" && xF.Name == ControlBO);
                  if (tType != null)
                     break;
               }
            if (tType == null)
               return tAutoCompleteStringCollection;

            foreach (var tPropertyInfo in typeof(DataStoreManager).GetProperties())
               if (tPropertyInfo.PropertyType.GetGenericArguments()[0].Name == tType.ToString().Split('.').Last())
               {
                  _RefList = tPropertyInfo.GetValue(null, null);
                  break;
               }
            if (!(_RefList is System.Collections.IList tList))
               return tAutoCompleteStringCollection;

            // Only the part after the last dot is read: "A.B" reads B from each item.
            var tstrName = ControlBOProperty.Split('.').Last();
            foreach (var tItem in tList)
            {
               var tObjectValue = NestedPropertyValueManager.GetNestedPropertyValue(tItem, tstrName);
               if (tObjectValue != null)
                  tAutoCompleteStringCollection.Add(tObjectValue.ToString());
            }
         }
         catch (Exception)
         {
         }
         return tAutoCompleteStringCollection;
      }

      private void LeitstandF12TextboxLoad(Object xSender, EventArgs xE)
      {
         // Also called on every Enter; the call returns early once the custom source is set.
         AddAutoCompleteSource();
      }

      /// <summary>
      /// Resolves the ControlBO type and its DataStoreManager list the same way as
      /// GetAutoCompleteSource, skipping assemblies whose types fail to load. It then opens
      /// lanveNiaBrowse modally over the list and passes FilterListe only when it has entries.
      /// Afterwards it moves focus to the next control and calls ValidateChildren, so the current
      /// text goes through TxtWertValidating.
      /// </summary>
      private void ShowBrowse()
      {
         if (string.IsNullOrEmpty(ControlBO))
            return;

         var tBLAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(xF => xF.GetName().Name.Contains("BusinessLayer"));
         if (tBLAssembly == null)
            return;

         var tType = tBLAssembly.GetTypes().FirstOrDefault(xF => xF.Name == ControlBO);
         if (tType == null)
            foreach (var tAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
               try
               {
                  tType = tAssembly.GetTypes().FirstOrDefault(xF => xF.Namespace == "BRIRITOR.Majesty.Terminierung.BusinessObjects" && xF.Name == ControlBO);
               }
               catch (ReflectionTypeLoadException)
               {
               }
               if (tType != null)
                  break;
            }
         if (tType == null)
            return;

         foreach (var tPropertyInfo in typeof(DataStoreManager).GetProperties())
            if (tPropertyInfo.PropertyType.GetGenericArguments()[0].Name == tType.ToString().Split('.').Last())
            {
               _RefList = tPropertyInfo.GetValue(null, null);
               break;
            }

         var tBrowse = new lanveNiaBrowse(new ubBrowseObject {RefListe = _RefList as System.Collections.IList}, this);
         if (FilterListe.Count > 0)
            tBrowse.RefBrowseGrid.Adaptor.FilterListe = FilterListe;
         // Modal over the main form handle from GrafManager; the focus and validation steps run
         // only after the dialog closes.
         tBrowse.ShowDialog(GrafManager.SchedMainManager.HandleForm);
         SelectNextControl(this, true, true, false, true);
         ValidateChildren();
      }

      private void TxtWertEnter(Object xSender, EventArgs xE)
      {
         AddAutoCompleteSource();

         if (!ubSelectAllOnEnter)
            return;

         // Posted with BeginInvoke so the selection happens after the current Enter handling has
         // finished.
         BeginInvoke((Action) (() => { txtWert.SelectAll(); }));
      }

      private void TxtWertKeyDown(Object xSender, KeyEventArgs xE)
      {
         if (xE.KeyCode == Keys.F12)
         {
            // Copies the typed text into Wert before the search opens, so Wert matches the input
            // while the dialog is shown.
            Wert = txtWert.Text;
            ShowBrowse();
         }
         if (xE.KeyCode == Keys.Return)
            Validate();
      }

      private void TxtWertKeyPress(Object xSender, KeyPressEventArgs xE)
      {
         // Upper-casing comes first, so the numeric test sees the converted character.
         if (TextFieldOnlyUpperCase)
            xE.KeyChar = char.ToUpper(xE.KeyChar);

         // Control characters such as Backspace pass. char.IsNumber also accepts other Unicode
         // number characters, for example '½'.
         if (TextFieldNumericOnly && !char.IsNumber(xE.KeyChar) && !char.IsControl(xE.KeyChar))
            xE.Handled = true;
      }

      private void TxtWertLeave(Object xSender, EventArgs xE)
      {
         // Leaving the box stores the typed text, so Wert follows edits once focus moves on.
         Wert = txtWert.Text;
      }

      /// <summary>
      /// With empty text, no ControlBO or no type found, RefObject is cleared and the event fires
      /// with nulls, but only when CanBeNull is set and a handler is attached; validation then
      /// passes. Otherwise the DataStoreManager list is scanned for the first item whose leaf
      /// property equals the text. A match is stored in the form's business object and reported
      /// with the old value. No match turns the box red, shows a notification and cancels, so focus
      /// stays in the box.
      /// </summary>
      private void TxtWertValidating(Object xSender, CancelEventArgs xE)
      {
         // new Color() equals Color.Empty, which lets the box return to its default background
         // after an earlier red mark.
         txtWert.BackColor = new System.Drawing.Color();
         if (string.IsNullOrEmpty(ControlBO) || txtWert.Text == string.Empty)
         {
            if (CanBeNull && F12TextboxObjectChangedEvent != null)
            {
               RefObject = null;
               F12TextboxObjectChangedEvent(null, new F12TextboxObjectChangedArgs(null, null));
            }
            return;
         }

         var tBLAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(xF => xF.GetName().Name.Contains("BusinessLayer"));
         if (tBLAssembly == null)
            return;

         // RefObject holds the found Type for a while; its full name supplies the simple name used
         // in the DataStoreManager match below.
         RefObject = tBLAssembly.GetTypes().FirstOrDefault(xF => xF.Name == ControlBO);
         if (RefObject == null)
            foreach (var tAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
               try
               {
                  RefObject = tAssembly.GetTypes().FirstOrDefault(xF => xF.Namespace == "BRIRITOR.Majesty.Terminierung.BusinessObjects" && xF.Name == ControlBO);
               }
               catch (ReflectionTypeLoadException)
               {
               }
               if (RefObject != null)
                  break;
            }
         if (RefObject == null)
         {
            if (CanBeNull && F12TextboxObjectChangedEvent != null)
            {
               RefObject = null;
               F12TextboxObjectChangedEvent(null, new F12TextboxObjectChangedArgs(null, null));
            }
            return;
         }

         foreach (var tPropertyInfo in typeof(DataStoreManager).GetProperties())
            if (tPropertyInfo.PropertyType.GetGenericArguments().FirstOrDefault()?.Name == RefObject.ToString().Split('.').Last())
            {
               _RefList = tPropertyInfo.GetValue(null, null);
               break;
            }

         var tOwnFormRefBO = new object();
         var tRefForm = FindForm();

         if (tRefForm == null)
            return;

         // Only the direct base type is checked, so only forms deriving directly from
         // lanveNiaMetroForm or lanveNiaForm provide their RefBusinessObject; for any other form
         // tOwnFormRefBO stays a fresh object.
         if (tRefForm.GetType().BaseType == typeof(lanveNiaMetroForm))
            tOwnFormRefBO = ((tRefForm as lanveNiaMetroForm)).RefBusinessObject;

         if (tRefForm.GetType().BaseType == typeof(lanveNiaForm))
            tOwnFormRefBO = (tRefForm as lanveNiaForm).RefBusinessObject;

         if (!(_RefList is System.Collections.IList tRefList))
            return;

         foreach (var tCont in tRefList)
         {
            // As soon as an item lacks a property with the leaf name, the text is written straight
            // to the full ControlBOProperty path on the form's object, and validation ends without
            // a match check.
            var tInfo = tCont.GetType().GetProperties().FirstOrDefault(xF => xF.Name == ControlBOProperty.ToString().Split('.').Last());
            if (tInfo == null)
            {
               NestedPropertyValueManager.SetNestedPropertyValue(tOwnFormRefBO, ControlBOProperty, txtWert.Text);
               return;
            }
            var tTest = tInfo.GetValue(tCont, null);
            // The comparison is ordinal on ToString, so "0042" does not match "42".
            if (tTest == null || tTest.ToString() != txtWert.Text)
               continue;

            RefObject = tCont;
            // For ControlBOProperty "A.B", the form object's current A is read here before the
            // found item replaces it, so handlers receive both the new and the old value.
            var tOldValue = NestedPropertyValueManager.GetNestedPropertyValue(tOwnFormRefBO, ControlBOProperty.Split('.').First());
            var tRelationPropName = ControlBOProperty.Split('.').First();
            NestedPropertyValueManager.SetNestedPropertyValue(tOwnFormRefBO, tRelationPropName, tCont);
            
            F12TextboxObjectChangedEvent?.Invoke(RefObject, new F12TextboxObjectChangedArgs(RefObject, tOldValue));
            return;
         }

         // Reached only when no item matched; the red background stays until the next validation
         // resets it.
         txtWert.BackColor = System.Drawing.Color.Red;
         NotificationManager.ShowNotification("Wert '" + txtWert.Text + "' ungültig. Bitte Eingabe korrigieren oder Info mit F12", ubEnumHinweisArt.Plausibilitaetsverstoss, true);
         xE.Cancel = true;
      }

      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         errorProvider = new ErrorProvider(components);
         txtWert = new lanveNiaTextbox(components);
         ((ISupportInitialize) errorProvider).BeginInit();
         SuspendLayout();

         errorProvider.ContainerControl = this;

         txtWert.ControlBOProperty = null;
         txtWert.Dock = DockStyle.Fill;
         txtWert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
         txtWert.Location = new System.Drawing.Point(0, 0);
         txtWert.Name = "txtWert";
         txtWert.Size = new System.Drawing.Size(179, 22);
         txtWert.TabIndex = 0;
         txtWert.VorbelegungAktiv = false;
         txtWert.Enter += TxtWertEnter;
         txtWert.KeyDown += TxtWertKeyDown;
         txtWert.KeyPress += TxtWertKeyPress;
         txtWert.Leave += TxtWertLeave;
         txtWert.Validating += TxtWertValidating;

         AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
         AutoScaleMode = AutoScaleMode.Font;
         BackColor = System.Drawing.Color.Transparent;
         Controls.Add(txtWert);
         Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
         Name = "lanveNiaF12Textbox";
         Size = new System.Drawing.Size(179, 22);
         Load += LeitstandF12TextboxLoad;
         ((ISupportInitialize) errorProvider).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion

      #region Features public

      /// <summary>
      /// RefObject
      /// </summary>
      public void SetValue(object xRefList)
      {
         // Without ControlBOProperty nothing changes. A null argument reads the full path from the
         // owning form's business object, trying a metro form first and then a plain form. A
         // DataGridViewRow reads the leaf from its bound item, and any other object reads the leaf
         // from itself. The leaf is the text after the last dot, so "A.B" gives "B" and "B" stays
         // "B".
         if (string.IsNullOrEmpty(ControlBOProperty))
            return;

         object tWert;
         if (xRefList == null)
            tWert = NestedPropertyValueManager.GetNestedPropertyValue((FindForm() as lanveNiaMetroForm)?.RefBusinessObject ?? (FindForm() as lanveNiaForm)?.RefBusinessObject, ControlBOProperty);
         else if (xRefList is DataGridViewRow)
            tWert = NestedPropertyValueManager.GetNestedPropertyValue((xRefList as DataGridViewRow).DataBoundItem, ControlBOProperty.Substring(ControlBOProperty.LastIndexOf(".") + 1));
         else
            tWert = NestedPropertyValueManager.GetNestedPropertyValue(xRefList, ControlBOProperty.Substring(ControlBOProperty.LastIndexOf(".") + 1));
         // Wert becomes tWert's text, e.g. "4711".
         Wert = tWert.ToString();
      }

      public void ubReadonly(bool xReadonly)
      {
         // Changes only txtWert; the TextFieldReadonly flag is not updated.
         txtWert.ReadOnly = xReadonly;
      }

      public void ubSetfoucs()
      {
         txtWert.Focus();
      }

      #endregion

      #region Event arguments

      /// <summary>
      /// Carries the item found by validation and the previous value of the relation property; both
      /// are null when the value is cleared.
      /// </summary>
      public class F12TextboxObjectChangedArgs : EventArgs
      {
         #region Private Members

         private readonly object _EventObject;
         private object _oldObject;
         #endregion

         #region Constructor

         
         public F12TextboxObjectChangedArgs(object xRefObject, object xOldObject)
         {
            _EventObject = xRefObject;
            _oldObject = xOldObject;
         }
         
         #endregion

         #region Features   
         
         public object GetObject()
         {
            return _EventObject;
         }

         public object GetOldObject()
         {
            return _oldObject;
         }

         
         #endregion
      }

      #endregion
   }
}
