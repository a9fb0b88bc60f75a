/*
 * WCF contract that loads one DossierCollaboratif wrapped in a BusinessResult, either from a
 * company Guid or from a dossier code string used in single-opening mode.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
    [ServiceContract]
    [StandardFaults]
    public interface IDossierCollaboratifService : IServiceBase
    {
        [OperationContract]
        BusinessResult<DossierCollaboratif> ChargerDossierParEntrepriseId(Guid entrepriseId);

        [OperationContract]
        BusinessResult<DossierCollaboratif> ChargerDossierModeOuvertureUnique(string codeDossier);
    }
}
