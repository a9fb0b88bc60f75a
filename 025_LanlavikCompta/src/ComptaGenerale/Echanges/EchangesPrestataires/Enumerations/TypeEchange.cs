namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type d'échange inscrit dans l'en-tête d'un fichier d'échange.
    /// </summary>
    public enum TypeEchange
    {
        /// <summary>
        /// Envoi de la balance de l'exercice N.
        /// </summary>
        EnvoiBalanceN
    }
}
