namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Affectation analytique d'un mouvement de relevé bancaire importé
    /// </summary>
    public interface IAnalytiqueReleveBancaire
    {
        /// <summary> Code de la découpe (axe). </summary>
        string CodeDecoupe { get; }

        /// <summary> Code de l'activité. </summary>
        string CodeActivite { get; }

        /// <summary> Libellé. </summary>
        string Libelle { get; }

        /// <summary> Pourcentage affecté. </summary>
        decimal? Pourcentage { get; }

        /// <summary> Affectation au prorata. </summary>
        bool EstProrata { get; }
    }
}
