namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities
{
    /// <summary>Nummern der ERP-Farbtabelle (KAPFARB) für FarbenManager.GetFarbe.</summary>
    public enum ubEnumFarben
    {
        TooltipFarbeLGVerlaesslich = 19
    }
}
