namespace Lanlavik.Compta.External.Periodes.Exercices
{
    /// <summary>
    /// Etat de la clôture d'un dossier
    /// </summary>
    public enum EtatClotureV1
    {
        /// <summary>
        /// Aucune clôture en cours pour le dossier
        /// </summary>
        PasDeClotureEnCoursPourLeDossier,

        /// <summary>
        /// Une clôture est en cours pour le dossier
        /// </summary>
        ClotureEnCoursPourLeDossier,

        /// <summary>
        /// La clôture du dossier est en erreur
        /// </summary>
        ClotureEnErreur
    }
}
