namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations
{
    /// <summary>
    /// Date de mouvement contrôlée pour la TVA.
    /// </summary>
    public enum CtrlTVADateMouvement
    {
        Aucune,
        DateDebutPeriode,
        DateFinPeriode,
        TypeDateJourPrecedent,
        TypeDateUnJourApres,
        TypeDateUnJourAvant,
        TypeDateDeclarationEncaissement
    }
}
