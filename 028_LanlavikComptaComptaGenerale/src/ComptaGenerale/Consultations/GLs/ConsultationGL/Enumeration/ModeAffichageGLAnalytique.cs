namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration
{
    /// <summary>
    /// Enumération permettant de savoir le mode de la consultation GL
    /// </summary>
    public enum ModeAffichageGLAnalytique
    {
        /// <summary>
        /// Mode comptabilité analytique
        /// </summary>
        Analytique = 0,

        /// <summary>
        /// Mode gestion des stocks
        /// </summary>
        StockAppro = 1,

        /// <summary>
        /// Mode normal
        /// </summary>
        Normal = 2,

        /// <summary>
        /// Mode affectation
        /// </summary>
        Affectation = 3,

        /// <summary>
        /// Mode cumulé
        /// </summary>
        Cumule = 4,

        /// <summary>
        /// Mode détaillé
        /// </summary>
        Detaille = 5,

        /// <summary>
        /// Mode par période
        /// </summary>
        ParPeriode = 6,

        /// <summary>
        /// Mode à-nouveau
        /// </summary>
        Anouveau = 7
    }
}
