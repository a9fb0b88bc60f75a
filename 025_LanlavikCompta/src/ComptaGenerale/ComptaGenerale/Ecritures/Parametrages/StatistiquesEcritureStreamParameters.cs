using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Stream des statistiques des écritures
    /// </summary>
    [MessageContract]
    public class StatistiquesEcritureStreamParameters : ParametersBase
    {
        /// <summary>
        /// Filtres de recherche 
        /// </summary>
        [MessageHeader]
        public FiltreStatistiquesEcriture Filtres { get; set; }

        /// <summary>
        /// Liste de dossiers associees a la recherche
        /// </summary>
        [MessageHeader]
        public List<Dossier> ListeDossier { get; set; }
    }
}
