namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// États en cours de la saisie dont les règles de l'écriture tiennent compte.
    /// </summary>
    public enum EtatEnCoursEcriture
    {
        /// <summary>
        /// Un changement d'exercice (ou de période) est en cours.
        /// </summary>
        ChangementExercice,

        /// <summary>
        /// Des mouvements sont ajoutés automatiquement pour le récapitulatif de TVA.
        /// </summary>
        AjoutMvtAutoRecapTVA
    }
}
