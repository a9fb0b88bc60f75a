using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Fichier d'intégration
    /// </summary>
    [MessageContract()]
    public class DiffusionParametrageStreaming
    {
        /// <summary>
        /// Fichier à intégrer
        /// </summary>        
        [MessageHeader]
        public ProgTravailDomaine ProgTrv { get; set; }

        /// <summary>
        /// Fichier à intégrer
        /// </summary>        
        [MessageHeader]
        public List<FeuilleTravail> ListeFeuilTrv { get; set; }
    }
}
