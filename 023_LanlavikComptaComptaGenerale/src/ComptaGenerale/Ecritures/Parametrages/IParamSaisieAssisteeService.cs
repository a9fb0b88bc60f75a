/*
 * WCF service contract for assisted-entry settings, with load and save operations for
 * account-level settings, journal-level settings and their aggregate views. Every load takes the
 * same five optional keys: an enterprise folder id and two folder/domain pairs, one for the etalon
 * and one for the standard. Every save takes one folder id and three separate lists of added,
 * modified and deleted entities, so a single call carries a whole change set.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    [ServiceContract]
    [StandardFaults]
    public interface IParamSaisieAssisteeService : IServiceBase
    {
        /// <summary>
        /// All five keys are nullable, so a caller passes only the ones it has; the contract does
        /// not say which combination is required.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ParamSaisieAssisteeCompte>> ChargerListeParamSaisieAssisteeCompte(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);

        [OperationContract]
        BusinessResult<List<ParamSaisieAssisteeJournaux>> ChargerListeParamSaisieAssisteeJournaux(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);

        /// <summary>
        /// The three lists are distinct parameters, so an entity belongs in exactly one of them
        /// according to the change made to it.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeParamSaisieAssiteeCompte(Guid dossierId, List<ParamSaisieAssisteeCompte> ListeEntiteAjoute, List<ParamSaisieAssisteeCompte> ListeEntiteModifie, List<ParamSaisieAssisteeCompte> ListeEntiteSupprime);

        [OperationContract]
        BusinessResult EnregistrerListeParamSaisieAssiteeJournaux(Guid dossierId, List<ParamSaisieAssisteeJournaux> ListeEntiteAjoute, List<ParamSaisieAssisteeJournaux> ListeEntiteModifie, List<ParamSaisieAssisteeJournaux> ListeEntiteSupprime);

        /// <summary>
        /// The aggregate loaders keep the five-key signature of the plain loaders but return
        /// aggregate types.
        /// </summary>
        [OperationContract]
        BusinessResult<List<AgregatParamCompte>> ChargerListeAgregatParamCompte(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);

        [OperationContract]
        BusinessResult<List<AgregatParamJournaux>> ChargerListeAgregatParamJournaux(Guid? dossierEntrepriseId, Guid? dossierEtalonId, int? domaineEtalonId, Guid? dossierStandardId, int? domaineStandardId);
    }
}
