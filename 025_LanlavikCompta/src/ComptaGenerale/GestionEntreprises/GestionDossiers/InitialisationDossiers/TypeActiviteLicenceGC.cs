namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Type d'activité licence de GC.
    /// </summary>
    public enum TypeActiviteLicenceGC
    {
        /// <summary>
        /// Aucun.
        /// </summary>
        Aucun = 0,

        /// <summary>
        /// Isafact 3.0 pour le mode Test.
        /// </summary>
        BellatroFact = 1,

        /// <summary>
        /// Isavigne pour le mode Test.
        /// </summary>
        BellatroVigne = 2,

        /// <summary>
        /// Isaétablissement pour le mode Test.
        /// </summary>
        BellatroETA = 3,

        /// <summary>
        /// Activité BACO (code de licence par défaut).
        /// </summary>
        BACO = 4,
    }
}
