using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Critères de calcul du plan d'amortissement d'une immobilisation lus par le moteur
    /// </summary>
    [DataContract]
    public class CriteresCalculImmoComptable
    {
        /// <summary>
        /// Critères simples
        /// </summary>
        [DataMember]
        public CriteresSimplesImmoComptable CriteresSimples { get; set; }

        /// <summary>
        /// Exercices du dossier à partir de l'acquisition
        /// </summary>
        [DataMember]
        public List<PeriodeImmoComptable> ExerciceComptable { get; set; }

        /// <summary>
        /// Amortissements antérieurs
        /// </summary>
        [DataMember]
        public AmortAnterieurImmoComptable AmortAnterieur { get; set; }

        /// <summary>
        /// Changements de taux
        /// </summary>
        [DataMember]
        public List<TauxSimpleImmoComptable> TauxAmort { get; set; }

        /// <summary>
        /// Véhicule de tourisme
        /// </summary>
        [DataMember]
        public VehiculeParticulierComptable VehiculeParticulier { get; set; }
    }
}
