using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne d'affectation analytique issue du calcul d'une répartition : niveaux de création et de répartition, ligne d'origine.
    /// </summary>
    [DataContract]
    public class LigneAffectationAnalytiqueCalcul : LigneAffectationAnalytique
    {
        /// <summary> Niveau de répartition auquel la ligne a été créée (0 : ligne saisie). </summary>
        [DataMember]
        public int NiveauCreation { get; set; }

        /// <summary> Niveau de répartition atteint par la ligne. </summary>
        [DataMember]
        public int NiveauRepartition { get; set; }

        /// <summary> La ligne porte sur une activité de structure. </summary>
        [DataMember]
        public bool EstStructure { get; set; }

        /// <summary> Ligne dont la répartition a produit celle-ci. </summary>
        [DataMember]
        public LigneAffectationAnalytiqueCalcul OrigineRepartition { get; set; }
    }
}
