using Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons;
using Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Standards;
using System;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    /// <summary>
    /// Entité contenant les informations communes aux échanges des paramètres d'intégration.
    /// </summary>
    public class ContexteIntegrationParametrages
    {
        /// <summary>
        /// Identifiant de l'exécution d'intégration côté cabinet.
        /// </summary>
        public Guid IdIntegration { get; set; }

        /// <summary>
        /// Version de l'application du cabinet.
        /// </summary>
        public Version VersionApplication { get; set; }

        /// <summary>
        /// Informations sur l'intégration des étalons.
        /// </summary>
        public ContexteIntegrationEtalons ContexteEtalons { get; set; }

        /// <summary>
        /// Informations sur l'intégration des paramétages standards.
        /// </summary>
        public ContexteIntegrationParametragesStandards ContexteStandards { get; set; }
    }

    /// <summary>
    /// Requête pour envoyer un fichier en stream
    /// </summary>
    [MessageContract]
    public class ParametresEnvoiFichierStream : StreamParameters
    {
        /// <summary>
        /// Identifiant du poste
        /// </summary>
        [MessageHeader]
        public string UserLogin { get; set; }
    }
}
