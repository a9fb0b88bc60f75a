namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatCompteVisa
    /// </summary>
    public enum EtatCompteVisa
    {
        Aucun,
        CompteVisePartiellement,
        Non_Visé,
        Tous,
        TousComptes,
        ToutAfficher,
        Valorisé,
        Visé
    }
}
