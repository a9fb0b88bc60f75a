namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Enumerations
{
    /// <summary>
    /// Lorsque plusieurs sont cumulés, l'ordre d'application est celui du membre dans l'enum.
    /// </summary>
    [System.Flags]
    public enum TypeMigrateurDPDossier
    {
        /// <summary>
        /// When several flags are combined, they are applied in member order: Etablissement, then
        /// Participation, then InfoClient.
        /// </summary>
        Aucun = 0,
        Etablissement = 1,
        Participation = 2,
        InfoClient = 4,
        /// <summary>
        /// Equals 7; any new member must also be added here for it to be included.
        /// </summary>
        Tous = 1 | 2 | 4,
    }
}
