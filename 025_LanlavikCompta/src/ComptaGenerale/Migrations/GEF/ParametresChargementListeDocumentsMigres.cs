using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Données en entrée pour l'appel de la méthode DonneesCorrespondantes
    /// </summary>
    [MessageContract]
    public class ParametresChargementListeDocumentsMigres : ParametersBase
    {
        /// <summary>
        /// Id du dossier
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }
    }
}
