namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Affectation analytique d'un mouvement comptable remis par un module externe
    /// </summary>
    public interface IAffectationAnalytiqueComptableV1
    {
        /// <summary>
        /// Code de l'activité
        /// </summary>
        string CodeActivite { get; }

        /// <summary>
        /// Code de la découpe
        /// </summary>
        string CodeDecoupe { get; }

        /// <summary>
        /// Libellé
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Pourcentage affecté
        /// </summary>
        decimal? Pourcentage { get; }

        /// <summary>
        /// La répartition se fait au prorata
        /// </summary>
        bool EstProrata { get; }
    }
}
