using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Stream des statistiques des écritures pour un exercice donnée
    /// </summary>
    [MessageContract]
    public class StatistiquesEcritureExerciceStreamParameters : ParametersBase
    {
        /// <summary>
        /// Filtres de recherche 
        /// </summary>
        [MessageHeader]
        public FiltreStatistiquesEcriture Filtres { get; set; }

        /// <summary>
        /// Dossier contenant l'exercice
        /// </summary>
        [MessageHeader]
        public Dossier Dossier { get; set; }

        /// <summary>
        /// Dossier associé l'exercice
        /// </summary>
        [MessageHeader]
        public DPEntreprise DPEntreprise { get; set; }

        /// <summary>
        /// Exercice
        /// </summary>
        [MessageHeader]
        public Exercice Exercice { get; set; }
    }
}
