using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Forme WCF du contrat IParamSaisieAssisteeService (ses opérations et celles des contrats dont il hérite), servie par les adaptateurs
    /// </summary>
    [ServiceContract(Name = "IParamSaisieAssisteeService")]
    [StandardFaults]
    public interface IParamSaisieAssisteeServiceDynamic_ForWCF
    {
        [OperationContract]
        BusinessResult<List<ParamSaisieAssisteeCompte>> ChargerListeParamSaisieAssisteeCompte(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);

        [OperationContract]
        BusinessResult<List<ParamSaisieAssisteeJournaux>> ChargerListeParamSaisieAssisteeJournaux(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);

        [OperationContract]
        BusinessResult EnregistrerListeParamSaisieAssiteeCompte(Guid dossierId, List<ParamSaisieAssisteeCompte> ListeEntiteAjoute, List<ParamSaisieAssisteeCompte> ListeEntiteModifie, List<ParamSaisieAssisteeCompte> ListeEntiteSupprime);

        [OperationContract]
        BusinessResult EnregistrerListeParamSaisieAssiteeJournaux(Guid dossierId, List<ParamSaisieAssisteeJournaux> ListeEntiteAjoute, List<ParamSaisieAssisteeJournaux> ListeEntiteModifie, List<ParamSaisieAssisteeJournaux> ListeEntiteSupprime);

        [OperationContract]
        BusinessResult<List<AgregatParamCompte>> ChargerListeAgregatParamCompte(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);

        [OperationContract]
        BusinessResult<List<AgregatParamJournaux>> ChargerListeAgregatParamJournaux(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);
    }
}
