using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Contrat du service d'activation de dossier ElreNex - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IElreNexActivationDossierServiceV1 : IServiceBase
    {
        /// <summary>
        /// Importer l'état des dossiers.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1> ImporterEtatDossiers(ExternalContextV1 context, ImportEtatDossierParametersV1 importDossierParameters);

        /// <summary>
        /// Mettre à jour l'état des dossiers.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1> MettreAJourEtatDossiers(ExternalContextV1 context, MiseAJourEtatDossierParametersV1 miseAJourEtatDossierParametersV1);
    }
}
