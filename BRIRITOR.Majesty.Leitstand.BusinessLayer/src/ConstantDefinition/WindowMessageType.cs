namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ConstantDefinition
{
    /// <summary>
    /// Nummern der Fenstermeldungen, die ein Meldungsfilter abfängt (rechte Maustaste).
    /// </summary>
    public enum WindowMessageType
    {
        WM_RBUTTONDOWN = 0x0204,
        WM_RBUTTONUP = 0x0205,
        WM_RBUTTONDBLCLK = 0x0206
    }
}
