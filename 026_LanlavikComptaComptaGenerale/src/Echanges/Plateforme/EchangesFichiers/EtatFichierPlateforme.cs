namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// Values are set explicitly, so a stored number keeps its meaning only if they are not
    /// renumbered.
    /// </summary>
    public enum EtatFichierPlateforme
    {
        /// <summary>
        /// Fichier en attente de traitement
        /// </summary>
        TraitementEnAttente = 0,

        /// <summary>
        /// Fichier en cours de traitement
        /// </summary>
        TraitementEnCours = 1,

        /// <summary>
        /// Traitement terminé
        /// </summary>
        TraitementTermine = 2
    }
}
