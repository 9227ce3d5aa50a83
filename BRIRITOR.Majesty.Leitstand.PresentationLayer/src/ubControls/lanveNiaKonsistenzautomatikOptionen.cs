/*
 * Maps the shift options of the consistency automatic between this control's buttons, an
 * ubKonsistenzAutomatikOptionen object and the shared SettingsHelper.ExtSetting. GetOptionen reads
 * the control state into a new options object. LoadOptionen fills the controls from a given object
 * or, when none is given, from the settings. SaveOptionen writes the control state back into the
 * settings. The shift mode is one enum value picked from five option buttons, while the four
 * structure buttons and two checkboxes each map onto one boolean.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaKonsistenzautomatikOptionen : UserControl
    {
        public lanveNiaKonsistenzautomatikOptionen()
        {
            // Builds the controls with their designer defaults: "alle anderen Arbeitsgänge" and
            // "nur diesen Betriebsauftrag" start checked, so GetOptionen called before any
            // LoadOptionen reports those choices.
            InitializeComponent();
        }

        /// <summary>
        /// Returns a fresh object built from the current control state. Nothing is stored, so
        /// callers get a snapshot that later clicks do not change.
        /// </summary>
        public ubKonsistenzAutomatikOptionen GetOptionen()
        {
            ubKonsistenzAutomatikOptionen xOptions = new ubKonsistenzAutomatikOptionen();

            // The five tests are separate ifs, not else-ifs. If several buttons reported Checked,
            // the last match would win, so PassiveMitschieben takes precedence. If none is
            // checked, SchiebeArt keeps whatever value the new object was constructed with.
            if (rbAlleAnderenArbeitsgaenge.Checked)
            {
                xOptions.SchiebeArt = ubEnumSchiebeArt.AlleAnderenArbeitsgaenge;
            }

            if (rbNurNachfolgende.Checked)
            {
                xOptions.SchiebeArt = ubEnumSchiebeArt.NurDieNachfolgenden;
            }

            if (rbNurVorherige.Checked)
            {
                xOptions.SchiebeArt = ubEnumSchiebeArt.NurDieVorherigen;
            }

            if (rbBeiLinksNachf.Checked)
            {
                xOptions.SchiebeArt = ubEnumSchiebeArt.BeiLinksNachfuellenHalten;
            }

            if (rbPassivMitschieben.Checked)
            {
                xOptions.SchiebeArt = ubEnumSchiebeArt.PassiveMitschieben;
            }

            // Each structure button is copied as its own boolean rather than folded into one enum,
            // so the object carries exactly the state of every button, including combinations.
            xOptions.SchiebeArtStrukturen.NurDiesen = this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Checked;
            xOptions.SchiebeArtStrukturen.AlleAnderen = this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Checked;
            xOptions.SchiebeArtStrukturen.NurDieUeberGeordneten = this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Checked;
            xOptions.SchiebeArtStrukturen.NurDieUnterGeordneten = this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Checked;
            xOptions.SchiebeArtStrukturen.LueckenErstFuellen = this.chkKonistenzOptionenStrukturLueckenFuellen.Checked;
            xOptions.EigeneArbeitsgaengeVorziehen = this.chkKonsistenzEigeneArbeitsgaengeVorziehen.Checked;

            return xOptions;
        }

        public void LoadOptionen()
        {
            // Passing null selects the settings branch of the overload below, so this loads the
            // stored defaults from SettingsHelper.ExtSetting.
            this.LoadOptionen(null);
        }

        /// <summary>
        /// With a null argument the controls come from SettingsHelper.ExtSetting; otherwise they
        /// come from the given object. Both branches set the same controls in the same order, so
        /// GetOptionen after LoadOptionen(x) reproduces x's mapped values.
        /// </summary>
        public void LoadOptionen(ubKonsistenzAutomatikOptionen xOptions)
        {
            if (xOptions == null)
            {
                // The switch has no default case. A SchiebeArt value outside the five listed
                // leaves the shift-mode buttons as they were, either the designer defaults or the
                // previous load.
                switch (SettingsHelper.ExtSetting.KonsistenzautomatikOptionen)
                {
                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        rbAlleAnderenArbeitsgaenge.Checked = true;
                        break;
                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        rbNurNachfolgende.Checked = true;
                        break;
                    case ubEnumSchiebeArt.NurDieVorherigen:
                        rbNurVorherige.Checked = true;
                        break;
                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        rbBeiLinksNachf.Checked = true;
                        break;
                    case ubEnumSchiebeArt.PassiveMitschieben:
                        rbPassivMitschieben.Checked = true;
                        break;
                }

                // The shift mode, the structure buttons, the gap checkbox and the pull-forward flag
                // come from the settings in this branch.
                this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Checked = SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.NurDiesen;
                this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Checked = SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.AlleAnderen;
                this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Checked = SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.NurDieUeberGeordneten;
                this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Checked = SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.NurDieUnterGeordneten;
                this.chkKonistenzOptionenStrukturLueckenFuellen.Checked = SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.LueckenErstFuellen;
                chkKonsistenzEigeneArbeitsgaengeVorziehen.Checked = SettingsHelper.ExtSetting.KonsistenzautomatikEigeneArbeitsgaengeVorziehen;
            }
            else
            {
                // Same mapping as the settings branch, driven by the caller's object instead of
                // the stored setting.
                switch (xOptions.SchiebeArt)
                {
                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        rbAlleAnderenArbeitsgaenge.Checked = true;
                        break;
                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        rbNurNachfolgende.Checked = true;
                        break;
                    case ubEnumSchiebeArt.NurDieVorherigen:
                        rbNurVorherige.Checked = true;
                        break;
                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        rbBeiLinksNachf.Checked = true;
                        break;
                    case ubEnumSchiebeArt.PassiveMitschieben:
                        rbPassivMitschieben.Checked = true;
                        break;
                }

                // Assumes xOptions.SchiebeArtStrukturen is set. The structure values are taken
                // from the object as given, with no check against each other.
                this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Checked = xOptions.SchiebeArtStrukturen.NurDiesen;
                this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Checked = xOptions.SchiebeArtStrukturen.AlleAnderen;
                this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Checked = xOptions.SchiebeArtStrukturen.NurDieUeberGeordneten;
                this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Checked = xOptions.SchiebeArtStrukturen.NurDieUnterGeordneten;
                this.chkKonistenzOptionenStrukturLueckenFuellen.Checked = xOptions.SchiebeArtStrukturen.LueckenErstFuellen;
                this.chkKonsistenzEigeneArbeitsgaengeVorziehen.Checked = xOptions.EigeneArbeitsgaengeVorziehen;
            }
        }

        /// <summary>
        /// Inverse of LoadOptionen(null): writes the shift mode, the four structure flags, the gap
        /// checkbox and the pull-forward flag into SettingsHelper.ExtSetting. It only assigns
        /// properties on that object.
        /// </summary>
        public void SaveOptionen()
        {
            // As in GetOptionen, the separate ifs mean the last checked button wins. If none is
            // checked, the stored KonsistenzautomatikOptionen keeps its previous value.
            if (rbAlleAnderenArbeitsgaenge.Checked)
            {
                SettingsHelper.ExtSetting.KonsistenzautomatikOptionen = ubEnumSchiebeArt.AlleAnderenArbeitsgaenge;
            }

            if (rbNurNachfolgende.Checked)
            {
                SettingsHelper.ExtSetting.KonsistenzautomatikOptionen = ubEnumSchiebeArt.NurDieNachfolgenden;
            }

            if (rbNurVorherige.Checked)
            {
                SettingsHelper.ExtSetting.KonsistenzautomatikOptionen = ubEnumSchiebeArt.NurDieVorherigen;
            }

            if (rbBeiLinksNachf.Checked)
            {
                SettingsHelper.ExtSetting.KonsistenzautomatikOptionen = ubEnumSchiebeArt.BeiLinksNachfuellenHalten;
            }

            if (rbPassivMitschieben.Checked)
            {
                SettingsHelper.ExtSetting.KonsistenzautomatikOptionen = ubEnumSchiebeArt.PassiveMitschieben;
            }

            SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.NurDiesen = this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Checked;
            SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.AlleAnderen = this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Checked;
            SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.NurDieUeberGeordneten = this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Checked;
            SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.NurDieUnterGeordneten = this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Checked;
            SettingsHelper.ExtSetting.KonsistenzautomatikOptionenStruktur.LueckenErstFuellen = this.chkKonistenzOptionenStrukturLueckenFuellen.Checked;

            // Stored outside the KonsistenzautomatikOptionenStruktur block, matching where
            // LoadOptionen reads it, so a save followed by a settings load round-trips this flag.
            SettingsHelper.ExtSetting.KonsistenzautomatikEigeneArbeitsgaengeVorziehen = this.chkKonsistenzEigeneArbeitsgaengeVorziehen.Checked;
        }
    }
}
