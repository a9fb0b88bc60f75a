using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    /// <summary>
    /// Service externe d'initialisation des dossiers - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInitialisationDossierServiceV1 : IServiceBase
    {
        /// <summary>
        /// Initialise un dossier après contrôle des paramètres ; rend l'identifiant du dossier créé.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<Guid> InitialiserDossier(ExternalContextV1 context, InitialisationDossierV1 initParametre);

        /// <summary>
        /// Initialise un dossier a minima, sans dossier de base (FAH).
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 InitialiserDossierSansDossierBasePourFAH(ExternalContextV1 context, InitialisationDossierV1 initParametre);

        /// <summary>
        /// Contrôle qu'un dossier peut être initialisé avec ces paramètres.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<Guid> ControleDossierInitialisable(ExternalContextV1 context, InitialisationDossierV1 initParametre);
    }
}
