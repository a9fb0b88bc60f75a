namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Statut de règlement d'une échéance.
    /// </summary>
    public enum StatutReglementEcheance
    {
        NonReglee,
        Partiellement,
        Regle,
        Total,
        NonLettree,
        Soldee,
        Valide,
        AVenir,
        Du,
        EnProgress,
        NonPointe,
        Termine,

        /// <summary>
        /// Échéance lettrée
        /// </summary>
        Lettre
    }
}
