namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Base of the settings dialog. The bound controls read and write RefBusinessObject, the
    /// settings copy being edited, and mark SettingsChanged on every edit once the form is visible.
    /// </summary>
    public class lanveNiaFormSettings : lanveNiaMetroForm
    {
        public bool SettingsChanged { get; set; }
    }
}
