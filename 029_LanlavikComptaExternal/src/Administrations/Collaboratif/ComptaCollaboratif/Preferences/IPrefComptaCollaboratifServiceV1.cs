using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Service externe des préférences collaboratif
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPrefComptaCollaboratifServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge l'agrégat des préférences collaboratif des différents niveaux (standard, étalon, dossier) suivant un dossier donné
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<AggregatPreferenceComptaCollaboratifV1> ChargerAggregatPreferenceComptaCollaboratifSuivantDossier(ExternalContextV1 context, Guid dossierId);

        /// <summary>
        /// Charge la synthèse des préférences collaboratif d'un dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<PreferenceComptaCollaboratifV1> ChargerSynthesePreferenceComptaCollaboratifSuivantDossier(ExternalContextV1 context, Guid dossierId);

        /// <summary>
        /// Enregistre la préférence collaboratif d'un dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerPreferenceComptaCollaboratif(ExternalContextV1 context, Guid dossierId, PreferenceComptaCollaboratifV1 preferenceV1);
    }
}
