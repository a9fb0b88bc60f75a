using System;
using System.ServiceModel;
using Lanlavik.Compta.External.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common.Dossiers
{
    /// <summary>
    /// Service externe des dossiers de la comptabilité.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDossierServiceV1 : IServiceBase
    {
        /// <summary>
        /// Libellé du dossier : celui de l'entreprise, ou celui du dossier étalon.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<string> ObtenirLibelleDossier(ExternalContextV1 context, DossierV1 dossier);

        /// <summary>
        /// Charge le dossier portant le code donné.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<DossierV1> ChargerDossierParCode(ExternalContextV1 context, string codeDossier);

        /// <summary>
        /// Charge le dossier portant le code donné, avec ou sans ses liens vers les dossiers étalons.
        /// </summary>
        [OperationContract(Name = "ChargerDossierParCodeAvecLiensDossierEtalon")]
        SimpleBusinessResultV2<DossierV1> ChargerDossierParCode(ExternalContextV1 context, string codeDossier, bool avecLiensDossierEtalon);

        /// <summary>
        /// Charge le dossier de l'entreprise donnée.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<DossierV1> ChargerDossierParEntrepriseId(ExternalContextV1 context, Guid entrepriseId, bool avecLiensDossierEtalon);

        /// <summary>
        /// Charge le dossier d'identifiant donné.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<DossierV1> ChargerDossierParId(ExternalContextV1 context, Guid dossierId, bool avecLiensDossierEtalon);

        /// <summary>
        /// Charge les paramètres du dossier de l'entreprise donnée.
        /// </summary>
        [OperationContract(Name = "ChargerDossierParamParEntrepriseId")]
        SimpleBusinessResultV2<DossierParamV1> ChargerDossierParam(ExternalContextV1 context, Guid entrepriseId);

        /// <summary>
        /// Charge les paramètres du dossier désigné par son identifiant ou par celui de son entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<DossierParamV1> ChargerDossierParam(ExternalContextV1 context, ParamBaseV1 param);

        /// <summary>
        /// Enregistre dans la comptabilité les paramètres synchronisés du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 SynchroniserDossier(ExternalContextV1 context, ParametresSynchroDossierV1 paramSynchroDossier);

        /// <summary>
        /// Enregistre l'exercice de travail du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerExerciceTravail(ExternalContextV1 context, int domaineId, Guid dossierId, Guid? exerciceTravailId);
    }
}
