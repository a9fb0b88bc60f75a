namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Contenu chargé pour des écritures désignées par leur identifiant fonctionnel.
    /// </summary>
    public enum NiveauContenuEcritureParIdFonctionnel
    {
        MouvementsAvecComptesEtInfosCompte,
        Tout,
        IdFonctionnel,
        IdentifiantSeulement,
        IdsPlusNoOrdre,
        InfosBase,
        MinimalPourPointage
    }
}
