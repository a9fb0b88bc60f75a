namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatCompteVisa (valeurs nommées par le code).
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
