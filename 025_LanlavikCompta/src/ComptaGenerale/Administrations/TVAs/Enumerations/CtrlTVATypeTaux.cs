namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Type de taux contrôlé par le contrôle de la TVA.
    /// </summary>
    public enum CtrlTVATypeTaux
    {
        TauxStandard,
        TauxNulOuAutre,
        TVA0,
        SansTVA
    }
}
