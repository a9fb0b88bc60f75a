using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne d'affectation analytique (activité ou radical, quantité, pourcentage).
    /// </summary>
    public interface ILigneAffectationAnalytique
    {
        /// <summary> Identifiant de l'axe analytique. </summary>
        Guid AxeAnalytiqueId { get; set; }

        /// <summary> Identifiant de l'activité. </summary>
        Guid? ActiviteId { get; set; }

        /// <summary> Radical du code des activités. </summary>
        CodeActivite RadicalCodeActivite { get; set; }

        /// <summary> Identifiant de la quantité analytique. </summary>
        Guid? QteAnalytiqueId { get; set; }

        /// <summary> Pourcentage affecté. </summary>
        decimal? Pourcentage { get; set; }

        /// <summary> Montant et quantités affectés. </summary>
        MtQtAnalytique DonneeAffectation { get; set; }

        /// <summary> Ordre de la ligne. </summary>
        int Ordre { get; set; }

        /// <summary> La répartition se fait au prorata. </summary>
        bool EstRepartitionProrata { get; set; }
    }
}
