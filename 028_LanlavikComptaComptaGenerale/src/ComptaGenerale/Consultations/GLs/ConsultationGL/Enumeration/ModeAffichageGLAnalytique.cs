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
        StockAppro = 1
    }
}
