namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// État d'un traitement, tel que son rapport l'enregistre.
    /// </summary>
    public enum TreatmentState
    {
        /// <summary>
        /// État pas encore connu.
        /// </summary>
        Unknown,

        /// <summary>
        /// Le traitement est en cours.
        /// </summary>
        InProgress,

        /// <summary>
        /// Le traitement est terminé.
        /// </summary>
        Success,

        /// <summary>
        /// Le traitement est terminé sur une erreur.
        /// </summary>
        Error,

        /// <summary>
        /// Le traitement est abandonné.
        /// </summary>
        Canceled,

        /// <summary>
        /// Le traitement est terminé avec un avertissement.
        /// </summary>
        Warning
    }
}
