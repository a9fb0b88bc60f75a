namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations
{
    /// <summary>
    /// Etat d'une ligne du rapport de traitement des échanges
    /// </summary>
    public enum EtatRapportTraitementEchanges
    {
        /// <summary>
        /// Traitement réussi
        /// </summary>
        Ok,

        /// <summary>
        /// Traitement terminé avec des avertissements
        /// </summary>
        Avertissement,

        /// <summary>
        /// Traitement en erreur
        /// </summary>
        Erreur
    }
}
