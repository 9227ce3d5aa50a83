using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    /// <summary>
    /// Klasse für die interne Speicherung der Einstellungen.
    /// </summary>
    [System.Serializable]
	public class internalSetting: System.ICloneable
	{
		/// <summary>
		/// True wenn nach der Plausibilität aus BD-E geprüft werden soll.
		/// </summary>
		bool _PlausipruefungAktiv;
		/// <summary>
		/// Breite des List-Teils im Gantt.
		/// </summary>
		int _ganttListWidth;
		/// <summary>
		/// Die Kalenderverwaltungseinstellungen.
		/// </summary>
		KalenderverwaltungsIntSetting _kalenderverwaltungsIntSetting=null;
		/// <summary>
		/// Der Text, der in Spalte eins im Durchlauf angezeigt werden soll.
		/// </summary>
		ubEnumKostenstellenTextAnzeige _durchlaufKoststText;
		/// <summary>
		/// Der Text, der in Spalte eins im Gantt angezeigt werden soll.
		/// </summary>
		ubEnumKostenstellenTextAnzeige _ganttKoststText;
		/// <summary>
		/// Hintergrundfarbe der Items im Gantt.
		/// </summary>
		ubColor _ganttItemBackcolor;
        /// <summary>
        /// Der Text, der in Spalte eins im Gebirge angezeigt werden soll (Header).
        /// </summary>
		ubEnumKostenstellenTextAnzeige _gebirgeHeaderText;
        /// <summary>
        /// Die Einstellungen für die Leiste, welche die einzelnen Einstellungen enthält.
        /// </summary>
		ubEnumSchnellLeisteItem _schnellLeisteItem;
        /// <summary>
        /// Der Text, der in Spalte eins der Struktur angezeigt werden soll.
        /// </summary>
		ubEnumKostenstellenTextAnzeige _strukturKoststText;
        /// <summary>
        /// Breite des L-Kapazität-Items.
        /// </summary>
		int _widthLItem;
		/// <summary>
		/// Breite des A-Kapazität-Items.
		/// </summary>
		int _widthAItem;
		/// <summary>
		/// Breite des I-Kapazität-Items.
		/// </summary>
		int _widthIItem;
        /// <summary>
        /// Farbe für einen Wochentag.
        /// </summary>
		ubColor _weekdayColor;
        /// <summary>
        /// Farbe für einen Wochenendtag (also Samstag und Sonntag).
        /// </summary>
		ubColor _weekendColor;
		/// <summary>
		/// Die Höhe der Balken.
		/// </summary>
		int _balkenHeight;
		/// <summary>
		/// Abstand zwischen zwei Zeiteinheiten in der Gantt.
		/// </summary>
		int _timeDistance;
		/// <summary>
		/// Abstand zwischen zwei Tagen in der Gantt.
		/// </summary>
		int _timeDistanceTag;
		/// <summary>
		/// Abstand zwischen zwei Wochen in der Gantt.
		/// </summary>
		int _timeDistanceWoche;
		/// <summary>
		/// Abstand zwischen zwei Monaten in der Gantt.
		/// </summary>
		int _timeDistanceMonat;
		/// <summary>
		/// Die Breite der Spalte für die Maschinennamen im Belegungsausgang.
		/// Im Formulardesigner Tabelle B Item A.
		/// </summary>
		int _widthMaschinenItem;
		/// <summary>
		/// Einstellungen für die Formulare.
		/// </summary>
		List<FormSettings> _formSettings;
		/// <summary>
		/// Einstellungen für die Tabellen.
		/// </summary>
		List<TableSetting> _tableSettings;
		/// <summary>
		/// Fontname und Fontsize für die Balkenbeschriftung.
		/// </summary>
		FontSetting _balkenFont;
		/// <summary>
		/// Fontname und Fontsize für die Kostenstellenspalte.
		/// </summary>
		FontSetting _koststFont;
		/// <summary>
		/// Fontname und Fontsize für die Überschrift im Gantt.
		/// </summary>
		FontSetting _ganttItemHeaderFont;
		/// <summary>
		/// Fontname und Fontsize für den Zeitstrahl im Gantt.
		/// </summary>
		FontSetting _ganttItemRulerFont;
        /// <summary>
        /// Fontname und Fontsize für die Überschrift im Gebirge.
        /// </summary>
		FontSetting _gebirgeItemHeaderFont;
		/// <summary>
		/// Fontname und Fontsize für den Zeitstrahl im Gebirge.
		/// </summary>
		FontSetting _gebirgeItemRulerFont;
        /// <summary>
        /// Fontname und Fontsize für die Überschrift im Durchlauf.
        /// </summary>
		FontSetting _durchlaufItemHeaderFont;
		/// <summary>
		/// Fontname und Fontsize für den Zeitstrahl im Durchlauf.
		/// </summary>
		FontSetting _durchlaufItemRulerFont;
        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl in der Gesamtansicht.
        /// </summary>
		FontSetting _gesamtansichtRulerFont;
        /// <summary>
        /// Fontname und Fontsize für die Überschrift in der Gesamtansicht.
        /// </summary>
		FontSetting _gesamtansichtItemHeaderFont;
        /// <summary>
        /// Fontname und Fontsize für die Überschrift in der Struktur.
        /// </summary>
		FontSetting _strukturItemHeaderFont;
        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl in der Struktur.
        /// </summary>
		FontSetting _strukturItemRulerFont;
        /// <summary>
        /// Fontname und Fontsize für die Überschrift in der Ressourcenansicht.
        /// </summary>
		FontSetting _ressourcenItemHeaderFont;
        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl in der Ressourcenansicht.
        /// </summary>
		FontSetting _ressourcenItemRulerFont;
        /// <summary>
        /// Die Überschriftenhöhe im Gebirge.
        /// </summary>
		int _gebirgeHeaderHeight;
        /// <summary>
        /// Die Überschriftenhöhe im Gantt.
        /// </summary>
		int _ganttHeaderHeight;
        /// <summary>
        /// Die Überschriftenhöhe im Durchlauf.
        /// </summary>
		int _durchlaufHeaderHeight;
        /// <summary>
        /// Die Überschriftenhöhe in der Struktur.
        /// </summary>
		int _strukturHeaderHeight;
        /// <summary>
        /// Die Überschriftenhöhe in der Ressourcenansicht.
        /// </summary>
		int _ressourcenHeaderHeight;
        /// <summary>
        /// Die Überschriftenhöhe in der Gesamtansicht.
        /// </summary>
		int _gesamtansichtHeaderHeight;
        /// <summary>
        /// Farbe des Kostenstellengruppen-Balken.
        /// </summary>
		ubColor _kostgruColor;
        /// <summary>
        /// Font des Kostenstellengruppen-Balken.
        /// </summary>
		FontSetting _kostgruFont;
		/// <summary>
		/// Optionen zur Höhe der einzelnen Durchlaufelemente.
		/// </summary>
		List<ubBoItemHeight> _itemHeightList;
		/// <summary>
		/// Optionen zur Höhe der einzelnen Gesamtansichtselemente.
		/// </summary>
		List<ubBoItemHeight> _itemHeightListGesamtansicht;
		/// <summary>
		/// Der Kalender, welchen man beim Start immer ausgewählt haben will, wenn sie Kalender im Striktmodus sind.
		/// </summary>
		string _defaultKalender;
		/// <summary>
		/// Der Abstand für ein Jahr in der Gantt.
		/// </summary>
		int _timeDistanceJahr;
		/// <summary>
		/// Der Abstand für ein Jahr im Durchlauf.
		/// </summary>
		int _timeDistanceOwnDurchlaufJahr;
		/// <summary>
		/// Der Abstand für ein Monat im Durchlauf.
		/// </summary>
		int _timeDistanceOwnDurchlaufMonat;
		/// <summary>
		/// Der Abstand für eine Woche im Durchlauf.
		/// </summary>
		int _timeDistanceOwnDurchlaufWoche;
		/// <summary>
		/// Der Abstand für einen Tag im Durchlauf.
		/// </summary>
		int _timeDistanceOwnDurchlaufTag;
		/// <summary>
		/// Der Abstand für ein Jahr in der Struktur.
		/// </summary>
		int _timeDistanceOwnStrukturJahr;
		/// <summary>
		/// Der Abstand für ein Monat in der Struktur.
		/// </summary>
		int _timeDistanceOwnStrukturMonat;
		/// <summary>
		/// Der Abstand für eine Woche in der Struktur.
		/// </summary>
		int _timeDistanceOwnStrukturWoche;
		/// <summary>
		/// Der Abstand für einen Tag in der Struktur.
		/// </summary>
		int _timeDistanceOwnStrukturTag;
        /// <summary>
        /// Der Abstand für ein Jahr in der Ressourcenansicht.
        /// </summary>
		int _timeDistanceOwnRessourceJahr;
		/// <summary>
		/// Der Abstand für ein Monat in der Ressourcenansicht.
		/// </summary>
		int _timeDistanceOwnRessourceMonat;
		/// <summary>
		/// Der Abstand für eine Woche in der Ressourcenansicht.
		/// </summary>
		int _timeDistanceOwnRessourceWoche;
		/// <summary>
		/// Der Abstand für einen Tag in der Ressourcenansicht.
		/// </summary>
		int _timeDistanceOwnRessourceTag;
        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (erstes gelbes Fenster).
        /// </summary>
		int _workflowBelegauswahlSplitPos;
        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (zweites gelbes Fenster).
        /// </summary>
		int _workflowAusgangSplitPos;
        /// <summary>
        /// Das letzte SplitterDistance im DiagramrForm
        /// </summary>
		int _neueBASplitPos;
        /// <summary>
        /// Das letzte SplitterDistance im UngedruckteBAForm
        /// </summary>
		int _ungedruckteBASplitPos;
        /// <summary>
        /// Das letzte SplitterDistance im UngedruckteBAForm
        /// </summary>
		int _ungedruckteWBSBASplitPos;
        /// <summary>
        /// Das letzte Splitterdistance im Globalform.
        /// </summary>
		int _hauptSplitterDistance;
        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (roter Bereich, Zeilen des Hauptsplitters).
        /// </summary>
		int _terminierungsDetailinfoSplitPos;
        /// <summary>
        /// Das letzte SplitterDistance im Infocockpit (Salden und Übersicht-Working Calendar Accounts).
        /// </summary>
		int _infocockpitSplitPos;
        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (Hauptsplitter rechte Seite).
        /// </summary>
		  int _innerSplitterDistance;
        /// <summary>
        /// Die Werte für benutzerdefinierte SplitContainer.
        /// </summary>
        List<SplitContainerSplitterDistance> _splitContainerSplitterDistances;
        /// <summary>
        /// Die Einstellungen für den Simulationsmodus.
        /// </summary>
		SimulationsIntSetting _simulationsIntSetting;
        /// <summary>
        /// Das Einstellungen für die Terminübersicht.
        /// </summary>
		TerminuebersichtIntSetting _terminuebersichtIntSetting;
        /// <summary>
        /// Die letzte Dateigröße der Tipps.
        /// </summary>
		int _lastTippsFileLength;
        /// <summary>
        /// Vorgelegte Schriftgröße für die Tabellen.
        /// </summary>
		float _tableFontSize;
        /// <summary>
        /// True wenn der Timer anspringen soll um neue BD-E Belege zu holen.
        /// </summary>
		bool? _mDEBDETimerAktiv;

        #region DokumentenViewer & MonitorV2
        /// <summary>
        /// Size of Images in Tooltip windows
        /// </summary>
        public int ImageTooltipWidth { get; set; }

		/// <summary>
		/// Height of Images in Tooltip windows
		/// </summary>
		public int ImageTooltipHeight { get; set; }
        /// <summary>
        /// Boolean der von Usern über die Settings aktiviert werden kann.
        /// Wenn ihnen die Dokumentenview sehr klein ist.
        /// </summary>
		public bool DokumentenViewerBigSymbols { get; set; }

        #endregion

        /// <summary>
        /// Die Breite des List-Teils im Gantt
        /// </summary>
		public int GanttListWidth
        {
            get => _ganttListWidth;
            set { _ganttListWidth = value; }
        }

        /// <summary>
        /// Breite des List-Teils im Grafischen Poolplaner im Gantt
        /// </summary>
		public int PoolplanerGanttWidth { get; set; }

        /// <summary>
        /// Einstellungen für die Kalenderverwaltung
        /// </summary>
		public KalenderverwaltungsIntSetting KalenderverwaltungsIntSetting
        {
            // The nested setting object is created lazily, so this getter never returns null.
            // Assigning null is allowed, but the next read replaces it with a new empty instance,
            // which means null cannot be persisted through this property.
            get { return _kalenderverwaltungsIntSetting ?? (_kalenderverwaltungsIntSetting = new KalenderverwaltungsIntSetting()); }
            set { _kalenderverwaltungsIntSetting = value; }
        }

        /// <summary>
        /// Der Text, der in Spalte eins im Durchlauf angezeigt werden soll
        /// </summary>
		public ubEnumKostenstellenTextAnzeige DurchlaufKoststText
        {
            get => _durchlaufKoststText;
            set { _durchlaufKoststText = value; }
        }

        /// <summary>
        /// Der Text, der in Spalte eins im Gantt angezeigt werden soll
        /// </summary>
		public ubEnumKostenstellenTextAnzeige GanttKoststText
        {
            get => _ganttKoststText;
            set { _ganttKoststText = value; }
        }

        /// <summary>
        /// Hintergrundfarbe der Items im Gantt
        /// </summary>
		public ubColor GanttItemBackcolor
        {
            get => _ganttItemBackcolor;
            set { _ganttItemBackcolor = value; }
        }

        /// <summary>
        /// Gibt an ob auf dem Grafischen Poolplaner im Gantt die Einzelansicht
        /// gewählt ist oder nicht
        /// </summary>
		public bool GanttGrafikEinzelansicht { get; set; }

        /// <summary>
        /// Tage auf denen man in der Einzelansicht ist auf dem Grafischen Poolplaner im Gantt
        /// </summary>
		public double GanttGrafikEinzelansichtTage { get; set; }

        /// <summary>
        /// Der Text, der in Spalte eins im Gebirge angezeigt werden soll (Header).
        /// </summary>
		public ubEnumKostenstellenTextAnzeige GebirgeHeaderText
        {
            get => _gebirgeHeaderText;
            set { _gebirgeHeaderText = value; }
        }

        /// <summary>
        /// Gibt die Einstellungen für die Leiste, welche die einzelnen Einstellungen
        /// enthält, an
        /// </summary>
		public ubEnumSchnellLeisteItem SchnellLeisteItem
        {
            get => _schnellLeisteItem;
            set { _schnellLeisteItem = value; }
        }

        /// <summary>
        /// Der Text, der in Spalte eins der Struktur angezeigt werden soll
        /// </summary>
		public ubEnumKostenstellenTextAnzeige StrukturKoststText
        {
            get => _strukturKoststText;
            set { _strukturKoststText = value; }
        }

        /// <summary>
        /// Breite des L-Kapazität-Items
        /// </summary>
		public int WidthLItem
        {
            get
            {
                if (_widthLItem <= 0)
                {
                    _widthLItem = 25;
                    return 25;
                }
                else
                {
                    return _widthLItem;
                }
            }
            set { _widthLItem = value; }
        }

        /// <summary>
        /// Breite des A-Kapazität-Items
        /// </summary>
		public int WidthAItem
        {
            get
            {
                if (_widthAItem <= 0)
                {
                    _widthAItem = 25;
                    return 25;
                }
                else
                {
                    return _widthAItem;
                }
            }
            set { _widthAItem = value; }
        }

        /// <summary>
        /// Breite des I-Kapazität-Items
        /// </summary>
		public int WidthIItem
        {
            get
            {
                if (_widthIItem <= 0)
                {
                    _widthIItem = 25;
                    return 25;
                }
                else
                {
                    return _widthIItem;
                }
            }
            set { _widthIItem = value; }
        }

        /// <summary>
        /// Farbe für einen Wochentag
        /// </summary>
		public ubColor WeekdayColor
        {
            get
            {
                // Both checks test the same thing. The default is opaque white with all channels
                // at 255. A colour that is set is returned unchanged, whatever its channel values.
                if (_weekdayColor == null || _weekdayColor == null)
                {
                    _weekdayColor = new ubColor() {Alpha = 255, Blue = 255, Green = 255, Red = 255};
                }
                return _weekdayColor;
            }
            set { _weekdayColor = value; }
        }

        /// <summary>
        /// Farbe für einen Wochenendtag (also Samstag und Sonntag)
        /// </summary>
		public ubColor WeekendColor
        {
            get
            {
                if (_weekendColor == null)
                {
                    // The default is opaque, with red 255, green 192 and blue 128. It is created
                    // only when the field is null.
                    _weekendColor = new ubColor() {Alpha = 255, Blue = 128, Green = 192, Red = 255};
                }
                return _weekendColor;
            }
            set { _weekendColor = value; }
        }

        /// <summary>
        /// Die Höhe der Balken
        /// </summary>
		public int BalkenHeight
        {
            // This getter does not write the fallback back. A value of 0 or less keeps being
            // stored, and each read returns 20 for it. A setter that passes 0 therefore still
            // reads as 20.
            get => _balkenHeight > 0 ? _balkenHeight : 20;
            set { _balkenHeight = value; }
        }

        /// <summary>
        /// Abstand zwischen zwei Zeiteinheiten in der Gantt
        /// </summary>
		public int TimeDistance
        {
            // There is no default and no range check here: 0 and negative spacings are returned as
            // stored, so the renderer has to handle them. All the TimeDistance properties behave
            // the same way.
            get => _timeDistance;
            set { _timeDistance = value; }
        }

        /// <summary>
        /// Abstand zwischen zwei Tagen in der Gantt
        /// </summary>
		public int TimeDistanceTag
        {
            get => _timeDistanceTag;
            set { _timeDistanceTag = value; }
        }

        /// <summary>
        /// Abstand zwischen zwei Wochen in der Gantt
        /// </summary>
		public int TimeDistanceWoche
        {
            get => _timeDistanceWoche;
            set { _timeDistanceWoche = value; }
        }

        /// <summary>
        /// Abstand zwischen zwei Monaten in der Gantt
        /// </summary>
		public int TimeDistanceMonat
        {
            get => _timeDistanceMonat;
            set { _timeDistanceMonat = value; }
        }

        /// <summary>
        /// Die Breite der Spalte für die Maschinennamen im Belegungsausgang.
        /// Im Formulardesigner Tabelle B Item A.
        /// </summary>
		public int WidthMaschinenItem
        {
            get
            {
                // Zero or negative values fall back to 200 and are stored, so after the first read
                // the field never again holds a value of 0 or less, until a setter puts one back.
                if (_widthMaschinenItem <= 0)
                {
                    _widthMaschinenItem = 200;
                    return 200;
                }
                else
                {
                    return _widthMaschinenItem;
                }
            }
            set { _widthMaschinenItem = value; }
        }

        /// <summary>
        /// Optionen zur Höhe der einzelnen Durchlaufelemente.
        /// </summary>
        public List<ubBoItemHeight> ItemHeightList
        {
            // The list is created lazily and cached, so callers may add items directly to the
            // returned list. Assigning null makes the next read start with a fresh empty list. The
            // other list properties behave the same way.
            get => _itemHeightList ?? (_itemHeightList = new List<ubBoItemHeight>());
            set => _itemHeightList = value;
        }

        /// <summary>
        /// Optionen zur Höhe der einzelnen Gesamtansichtselemente.
        /// </summary>
        public List<ubBoItemHeight> ItemHeightListGesamtansicht
        {
            get => _itemHeightListGesamtansicht ?? (_itemHeightListGesamtansicht = new List<ubBoItemHeight>());
            set => _itemHeightListGesamtansicht = value;
        }

        /// <summary>
        /// Einstellungen für die Formulare.
        /// </summary>    
        public List<FormSettings> FormSettings
        {
            get => _formSettings ?? (_formSettings = new List<FormSettings>());
            set => _formSettings = value;
        }

        /// <summary>
        /// Einstellungen für die Tabellen.
        /// </summary>    
        public List<TableSetting> TableSettings
        {
            get => _tableSettings ?? (_tableSettings = new List<TableSetting>());
            set => _tableSettings = value;
        }
        /// <summary>
        /// Fontname und Fontsize für die Balkenbeschriftung
        /// </summary>
        public FontSetting BalkenFont
        {
            // Unlike the other fonts, this getter has no default and may return null.
            get => _balkenFont;
            set { _balkenFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für die Kostenstellenspalte
        /// </summary>
        public FontSetting KoststFont
        {
            get
            {
                // Only null is replaced here. A FontSetting with an empty name or a zero size is
                // returned as is, unlike the header and ruler fonts.
                if (_koststFont == null)
                {
                    _koststFont = new FontSetting();
                }
                return _koststFont;
            }
            set { _koststFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für die Überschrift im Gantt
        /// </summary>
        public FontSetting GanttItemHeaderFont
        {
            // A font counts as usable only when it is non-null, has a non-empty name and a
            // non-zero size. If any of these fails, the whole object is replaced with Tahoma 14,
            // so a caller that had set only the size, or only the name, loses that value on the
            // next read. The other header and ruler fonts follow the same rule but use size 9.
            get => _ganttItemHeaderFont != null && !string.IsNullOrEmpty(_ganttItemHeaderFont.FontName) && _ganttItemHeaderFont.FontSize != 0 ? _ganttItemHeaderFont : (_ganttItemHeaderFont = new FontSetting {FontName = "Tahoma", FontSize = 14});
            set { _ganttItemHeaderFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl im Gantt
        /// </summary>
        public FontSetting GanttItemRulerFont
        {
            // This follows the same validity rule as the header font, but falls back to Tahoma 9.
            get => _ganttItemRulerFont != null && !string.IsNullOrEmpty(_ganttItemRulerFont.FontName) && _ganttItemRulerFont.FontSize != 0 ? _ganttItemRulerFont : (_ganttItemRulerFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _ganttItemRulerFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für die Überschrift im Gebirge
        /// </summary>
        public FontSetting GebirgeItemHeaderFont
        {
            get => _gebirgeItemHeaderFont != null && !string.IsNullOrEmpty(_gebirgeItemHeaderFont.FontName) && _gebirgeItemHeaderFont.FontSize != 0 ? _gebirgeItemHeaderFont : (_gebirgeItemHeaderFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _gebirgeItemHeaderFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl im Gebirge
        /// </summary>
        public FontSetting GebirgeItemRulerFont
        {
            get => _gebirgeItemRulerFont != null && !string.IsNullOrEmpty(_gebirgeItemRulerFont.FontName) && _gebirgeItemRulerFont.FontSize != 0 ? _gebirgeItemRulerFont : (_gebirgeItemRulerFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _gebirgeItemRulerFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für die Überschrift im Durchlauf
        /// </summary>
        public FontSetting DurchlaufItemHeaderFont
        {
            get => _durchlaufItemHeaderFont != null && !string.IsNullOrEmpty(_durchlaufItemHeaderFont.FontName) && _durchlaufItemHeaderFont.FontSize != 0 ? _durchlaufItemHeaderFont : (_durchlaufItemHeaderFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _durchlaufItemHeaderFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl im Durchlauf
        /// </summary>
        public FontSetting DurchlaufItemRulerFont
        {
            get => _durchlaufItemRulerFont != null && !string.IsNullOrEmpty(_durchlaufItemRulerFont.FontName) && _durchlaufItemRulerFont.FontSize != 0 ? _durchlaufItemRulerFont : (_durchlaufItemRulerFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _durchlaufItemRulerFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl in der Gesamtansicht
        /// </summary>
        public FontSetting GesamtansichtItemRulerFont
        {
            get => _gesamtansichtRulerFont != null && !string.IsNullOrEmpty(_gesamtansichtRulerFont.FontName) && _gesamtansichtRulerFont.FontSize != 0 ? _gesamtansichtRulerFont : (_gesamtansichtRulerFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _gesamtansichtRulerFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für die Überschrift in der Gesamtansicht
        /// </summary>
        public FontSetting GesamtansichtItemHeaderFont
        {
            get => _gesamtansichtItemHeaderFont != null && !string.IsNullOrEmpty(_gesamtansichtItemHeaderFont.FontName) && _gesamtansichtItemHeaderFont.FontSize != 0 ? _gesamtansichtItemHeaderFont : (_gesamtansichtItemHeaderFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _gesamtansichtItemHeaderFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für die Überschrift in der Struktur
        /// </summary>
        public FontSetting StrukturItemHeaderFont
        {
            get => _strukturItemHeaderFont != null && !string.IsNullOrEmpty(_strukturItemHeaderFont.FontName) && _strukturItemHeaderFont.FontSize != 0 ? _strukturItemHeaderFont : (_strukturItemHeaderFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _strukturItemHeaderFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl in der Struktur
        /// </summary>
        public FontSetting StrukturItemRulerFont
        {
            get => _strukturItemRulerFont != null && !string.IsNullOrEmpty(_strukturItemRulerFont.FontName) && _strukturItemRulerFont.FontSize != 0 ? _strukturItemRulerFont : (_strukturItemRulerFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _strukturItemRulerFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für die Überschrift in der Ressourcenansicht
        /// </summary>
        public FontSetting RessourcenItemHeaderFont
        {
            get => _ressourcenItemHeaderFont != null && !string.IsNullOrEmpty(_ressourcenItemHeaderFont.FontName) && _ressourcenItemHeaderFont.FontSize != 0 ? _ressourcenItemHeaderFont : (_ressourcenItemHeaderFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _ressourcenItemHeaderFont = value; }
        }

        /// <summary>
        /// Fontname und Fontsize für den Zeitstrahl in der Ressourcenansicht
        /// </summary>
        public FontSetting RessourcenItemRulerFont
        {
            get => _ressourcenItemRulerFont != null && !string.IsNullOrEmpty(_ressourcenItemRulerFont.FontName) && _ressourcenItemRulerFont.FontSize != 0 ? _ressourcenItemRulerFont : (_ressourcenItemRulerFont = new FontSetting {FontName = "Tahoma", FontSize = 9});
            set { _ressourcenItemRulerFont = value; }
        }

        /// <summary>
        /// Überschriftenhöhe im Gebirge
        /// </summary>
        public int GebirgeHeaderHeight
        {
            get => _gebirgeHeaderHeight;
            set { _gebirgeHeaderHeight = value; }
        }

        /// <summary>
        /// Überschriftenhöhe im Gantt
        /// </summary>
        public int GanttHeaderHeight
        {
            get => _ganttHeaderHeight;
            set { _ganttHeaderHeight = value; }
        }

        /// <summary>
        /// Überschriftenhöhe im Durchlauf
        /// </summary>
        public int DurchlaufHeaderHeight
        {
            get => _durchlaufHeaderHeight;
            set { _durchlaufHeaderHeight = value; }
        }

        /// <summary>
        /// Überschriftenhöhe in der Struktur
        /// </summary>
        public int StrukturHeaderHeight
        {
            get => _strukturHeaderHeight;
            set { _strukturHeaderHeight = value; }
        }

        /// <summary>
        /// Überschriftenhöhe in der Ressourcenansicht
        /// </summary>
        public int RessourcenHeaderHeight
        {
            get => _ressourcenHeaderHeight;
            set { _ressourcenHeaderHeight = value; }
        }

        /// <summary>
        /// Überschriftenhöhe in der Gesamtansicht
        /// </summary>
        public int GesamtansichtHeaderHeight
        {
            get => _gesamtansichtHeaderHeight;
            set { _gesamtansichtHeaderHeight = value; }
        }

        /// <summary>
        /// Farbe des Kostenstellengruppen-Balken
        /// </summary>
        public ubColor KostgruColor
        {
            get
            {
                if (_kostgruColor == null || _kostgruColor == null)
                {
                    // The default is System.Drawing.Color.Azure, converted once and cached in the
                    // field.
                    _kostgruColor = ubColorConverter.ColorAsUbColor(System.Drawing.Color.Azure);
                }
                return _kostgruColor;
            }
            set { _kostgruColor = value; }
        }

        /// <summary>
        /// Font des Kostenstellengruppen-Balken
        /// </summary>
        public FontSetting KostgruFont
        {
            get
            {
                if (_kostgruFont == null)
                {
                    // Only null is replaced, as with KoststFont. The new instance has whatever
                    // defaults FontSetting itself provides.
                    _kostgruFont = new FontSetting();
                }
                return _kostgruFont;
            }
            set { _kostgruFont = value; }
        }

        /// <summary>
        /// Der Kalender, welchen man beim Start immer ausgewählt haben will, wenn sie Kalender im Striktmodus sind.
        /// </summary>
        public string DefaultKalender
        {
            get
            {
                // Because an empty string counts as unset, a caller cannot keep an empty calendar
                // name: the next read replaces it with the resolved default.
                if (!string.IsNullOrEmpty(_defaultKalender))
                {
                    return _defaultKalender;
                }
                // When the stored name is null or empty, the value is resolved once and cached in
                // the field, so later changes to the company parameter or to MainSetting have no
                // effect on this instance. If MainSetting is null or MajestyVFPAktiv is false,
                // "STANDARD" is used without asking the company parameters. The key "DEFAULT " is
                // passed exactly as written, including its trailing space. The result is trimmed
                // before caching, and "STANDARD" is also the fallback passed to the lookup.
                _defaultKalender = SettingsHelper.MainSetting != null && SettingsHelper.MainSetting.MajestyVFPAktiv ? FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "DEFAULT ", "KALENDER", "STANDARD").Trim() : "STANDARD";
                return _defaultKalender;
            }
            set { _defaultKalender = value; }
        }

        /// <summary>
        /// Der Abstand für ein Jahr in der Gantt
        /// </summary>
        public int TimeDistanceJahr
        {
            get => _timeDistanceJahr;
            set { _timeDistanceJahr = value; }
        }

        /// <summary>
        /// Der Abstand für ein Jahr im Durchlauf
        /// </summary>
        public int TimeDistanceOwnDurchlaufJahr
        {
            get => _timeDistanceOwnDurchlaufJahr;
            set { _timeDistanceOwnDurchlaufJahr = value; }
        }

        /// <summary>
        /// Der Abstand für ein Monat im Durchlauf
        /// </summary>
        public int TimeDistanceOwnDurchlaufMonat
        {
            get => _timeDistanceOwnDurchlaufMonat;
            set { _timeDistanceOwnDurchlaufMonat = value; }
        }

        /// <summary>
        /// Der Abstand für eine Woche im Durchlauf
        /// </summary>
        public int TimeDistanceOwnDurchlaufWoche
        {
            get => _timeDistanceOwnDurchlaufWoche;
            set { _timeDistanceOwnDurchlaufWoche = value; }
        }

        /// <summary>
        /// Der Abstand für einen Tag im Durchlauf
        /// </summary>
        public int TimeDistanceOwnDurchlaufTag
        {
            get => _timeDistanceOwnDurchlaufTag;
            set { _timeDistanceOwnDurchlaufTag = value; }
        }

        /// <summary>
        /// Der Abstand für ein Jahr in der Struktur
        /// </summary>
        public int TimeDistanceOwnStrukturJahr
        {
            get => _timeDistanceOwnStrukturJahr;
            set { _timeDistanceOwnStrukturJahr = value; }
        }

        /// <summary>
        /// Der Abstand für ein Monat in der Struktur
        /// </summary>
        public int TimeDistanceOwnStrukturMonat
        {
            get => _timeDistanceOwnStrukturMonat;
            set { _timeDistanceOwnStrukturMonat = value; }
        }

        /// <summary>
        /// Der Abstand für eine Woche in der Struktur
        /// </summary>
        public int TimeDistanceOwnStrukturWoche
        {
            get => _timeDistanceOwnStrukturWoche;
            set { _timeDistanceOwnStrukturWoche = value; }
        }

        /// <summary>
        /// Der Abstand für einen Tag in der Struktur
        /// </summary>
        public int TimeDistanceOwnStrukturTag
        {
            get => _timeDistanceOwnStrukturTag;
            set { _timeDistanceOwnStrukturTag = value; }
        }

        /// <summary>
        /// Der Abstand für ein Jahr in der Ressourcenansicht
        /// </summary>
        public int TimeDistanceOwnRessourceJahr
        {
            get => _timeDistanceOwnRessourceJahr;
            set { _timeDistanceOwnRessourceJahr = value; }
        }

        /// <summary>
        /// Der Abstand für ein Monat in der Ressourcenansicht
        /// </summary>
        public int TimeDistanceOwnRessourceMonat
        {
            get => _timeDistanceOwnRessourceMonat;
            set { _timeDistanceOwnRessourceMonat = value; }
        }

        /// <summary>
        /// Der Abstand für eine Woche in der Ressourcenansicht
        /// </summary>
        public int TimeDistanceOwnRessourceWoche
        {
            get => _timeDistanceOwnRessourceWoche;
            set { _timeDistanceOwnRessourceWoche = value; }
        }

        /// <summary>
        /// Der Abstand für einen Tag in der Ressourcenansicht
        /// </summary>
        public int TimeDistanceOwnRessourceTag
        {
            get => _timeDistanceOwnRessourceTag;
            set { _timeDistanceOwnRessourceTag = value; }
        }

        /// <summary>
        /// True wenn der Kapazitätsfaktor bei der Maschinenzuweisung in den Kostenstellenstamm zurückgeschrieben werden soll
        /// </summary>
        public bool KapazitaetsfaktorAusKostenstelleUebernehmen { get; set; }

        /// <summary>
        /// True wenn nach der Plausibilität aus BD-E geprüft werden soll
        /// </summary>
		public bool PlausipruefungAktiv

        {
            get => _PlausipruefungAktiv;
            set { _PlausipruefungAktiv = value; }

        }

        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (erstes gelbes Fenster)
        /// </summary>
        public int WorkflowBelegauswahlSplitPos
        {
            get
            {
                // Only exactly 0 is treated as unset, so negative positions pass through
                // unchanged. The default of 497 is written back on the first read. The other split
                // positions use the same pattern with their own defaults: 286, 430, 100 and 164.
                if (_workflowBelegauswahlSplitPos == 0)
                {
                    _workflowBelegauswahlSplitPos = 497;
                }
                return _workflowBelegauswahlSplitPos;
            }
            set { _workflowBelegauswahlSplitPos = value; }
        }

        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (zweites gelbes Fenster)
        /// </summary>
        public int WorkflowAusgangSplitPos
        {
            get
            {
                if (_workflowAusgangSplitPos == 0)
                {
                    _workflowAusgangSplitPos = 286;
                }
                return _workflowAusgangSplitPos;
            }
            set { _workflowAusgangSplitPos = value; }
        }

        /// <summary>
        /// Das letzte SplitterDistance im DiagramrForm
        /// </summary>
	    public int NeueBASplitPos
        {
            get
            {
                if (_neueBASplitPos == 0)
                {
                    _neueBASplitPos = 430;
                }
                return _neueBASplitPos;
            }
            set => _neueBASplitPos = value;
        }

        /// <summary>
        /// Das letzte SplitterDistance im UngedruckteBAForm
        /// </summary>
	    public int UngedruckteBASplitPos
        {
            get
            {
                if (_ungedruckteBASplitPos == 0)
                {
                    _ungedruckteBASplitPos = 430;
                }
                return _ungedruckteBASplitPos;
            }
            set => _ungedruckteBASplitPos = value;
        }

        /// <summary>
        /// Das letzte SplitterDistance im UngedruckteBAForm
        /// </summary>
	    public int UngedruckteWBSBASplitPos
        {
            get
            {
                if (_ungedruckteWBSBASplitPos == 0)
                {
                    _ungedruckteWBSBASplitPos = 430;
                }
                return _ungedruckteWBSBASplitPos;
            }
            set => _ungedruckteWBSBASplitPos = value;
        }

        /// <summary>
        /// Das letzte Splitterdistance im Globalform
        /// </summary>
	    public int HauptSplitterDistance
        {
            // There is no default here, so 0 is returned as stored. Callers must handle a split
            // distance of 0 themselves. The same is true for InnerSplitterDistance.
            get => _hauptSplitterDistance;
            set => _hauptSplitterDistance = value;
        }

        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (roter Bereich, Zeilen des Hauptsplitters)
        /// </summary>
        public int TerminierungsDetailinfoSplitPos
        {
            get
            {
                if (_terminierungsDetailinfoSplitPos == 0)
                {
                    _terminierungsDetailinfoSplitPos = 100;
                }
                return _terminierungsDetailinfoSplitPos;
            }
            set { _terminierungsDetailinfoSplitPos = value; }
        }

        /// <summary>
        /// Das letzte SplitterDistance im Infocockpit (Salden und Übersicht-Working Calendar Accounts)
        /// </summary>
        public int InfocockpitSplitPos
        {
            get
            {
                if (_infocockpitSplitPos == 0)
                {
                    _infocockpitSplitPos = 164;
                }
                return _infocockpitSplitPos;
            }
            set { _infocockpitSplitPos = value; }
        }

        /// <summary>
        /// Das letzte SplitterDistance im Terminierungsmonitor (Hauptsplitter rechte Seite)
        /// </summary>
		    public int InnerSplitterDistance
        {
            get => _innerSplitterDistance;
            set { _innerSplitterDistance = value; }
        }

        /// <summary>
        /// Einstellungen für den Simulationsmodus
        /// </summary>
        public SimulationsIntSetting SimulationsIntSetting
        {
            // The nested setting object is created lazily and never returned as null. It is shared
            // with any clone made by Clone.
            get => _simulationsIntSetting ?? (_simulationsIntSetting = new SimulationsIntSetting());
            set { _simulationsIntSetting = value; }
        }

        /// <summary>
        /// Das Einstellungen für die Terminübersicht
        /// </summary>
        public TerminuebersichtIntSetting TerminuebersichtIntSetting
        {
            get => _terminuebersichtIntSetting ?? (_terminuebersichtIntSetting = new TerminuebersichtIntSetting());
            set { _terminuebersichtIntSetting = value; }
        }

        /// <summary>
        /// Die Werte für benutzerdefinierte SplitContainer.
        /// </summary>
        public List<SplitContainerSplitterDistance> SplitContainerSplitterDistances
        {
            // The list is created lazily. Entries added to the returned list are kept in this
            // instance, and through Clone in every copy made from it.
            get => _splitContainerSplitterDistances ?? (_splitContainerSplitterDistances = new List<SplitContainerSplitterDistance>());
            set { _splitContainerSplitterDistances = value; }
        }

        /// <summary>
        /// Die letzte Dateigröße der Tipps
        /// </summary>
        public int LastTippsFileLength
        {
            get => _lastTippsFileLength;
            set { _lastTippsFileLength = value; }
        }

        /// <summary>
        /// Vorgelegte Schriftgröße für die Tabellen
        /// </summary>
        public float TableFontSize
        {
            get
            {
                // A size of exactly 0 falls back to 9 and is stored. Negative sizes are returned
                // unchanged.
                if (_tableFontSize == 0)
                {
                    _tableFontSize = 9;
                }
                return _tableFontSize;
            }
            set { _tableFontSize = value; }
        }

        /// <summary>
        /// True wenn der Timer anspringen soll um neue BD-E Belege zu holen
        /// </summary>
        public bool MDEBDETimerAktiv
        {
            get
            {
                // The flag is nullable so that an instance that never stored a value can be told
                // apart from one that stored false. Unset means enabled, while an explicit false
                // set through the setter is kept.
                if (_mDEBDETimerAktiv == null)
                {
                    _mDEBDETimerAktiv = true;
                }
                return _mDEBDETimerAktiv.Value;
            }
            set { _mDEBDETimerAktiv = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the lists, font settings, colours and nested
        /// setting objects stay shared with the source, so changing one of them through the clone
        /// also changes the original. Plain value fields such as widths, split positions and flags
        /// are copied separately.
        /// </summary>
        public object Clone() => MemberwiseClone();

        #endregion
	}
}
