using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Reglements
{
    /// <summary>
    /// Service externe des comptes associés aux modes de règlement des dossiers
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDossierModeReglementServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les associations demandées
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<DossierModeReglementV1>> ChargerListeDossierModeReglement(ExternalContextV1 context, List<DossierModeReglementV1> listeALireV1);

        /// <summary>
        /// Enregistre les associations ajoutées, modifiées et supprimées
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerListeDossierModeReglement(ExternalContextV1 context, List<DossierModeReglementV1> listeAjoutesV1, List<DossierModeReglementV1> listeModifiesV1, List<DossierModeReglementV1> listeSupprimesV1);

        /// <summary>
        /// Vérifie que les associations peuvent être supprimées
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 VerifierEstListeDossierModeReglementSupprimable(ExternalContextV1 context, List<DossierModeReglementV1> listeAVerifierV1);
    }
}
