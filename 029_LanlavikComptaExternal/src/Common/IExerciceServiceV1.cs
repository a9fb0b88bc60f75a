using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Service externe de gestion des exercices - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IExerciceServiceV1 : IServiceBase
    {
        /// <summary>
        /// Donne l'exercice de l'entreprise correspondant au code demandé.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ExerciceV1> DonnerExerciceParCode(ExternalContextV1 context, Guid entrepriseId, int codeExercice);

        /// <summary>
        /// Donne pour chaque entreprise l'exercice commençant à la date donnée.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<Dictionary<Guid, ExerciceV1>> DonnerExerciceParDateDebutEnLot(ExternalContextV1 context, Dictionary<Guid, DateTime> listeDateParEntreprise);

        /// <summary>
        /// Donne l'exercice de l'entreprise commençant à la date donnée.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ExerciceV1> DonnerExerciceParDateDebut(ExternalContextV1 context, Guid entrepriseId, DateTime dateDebut);

        /// <summary>
        /// Charge la liste des exercices de l'entreprise.
        /// </summary>
        [OperationContract(Name = "ChargerListeExerciceParEntreprise")]
        SimpleBusinessResultV2<List<ExerciceV1>> ChargerListeExercice(ExternalContextV1 context, Guid entrepriseId, bool donnerNbEcrMvt);

        /// <summary>
        /// Charge la liste des exercices du dossier désigné par les paramètres de base.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ExerciceV1>> ChargerListeExercice(ExternalContextV1 context, ParamBaseV1 param, bool donnerNbEcrMvt);

        /// <summary>
        /// Fait de l'exercice demandé l'exercice par défaut de l'entreprise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 ModifierExerciceParDefaut(ExternalContextV1 context, Guid entrepriseId, int codeExercice);

        /// <summary>
        /// Indique si les à-nouveaux sont générés sur l'exercice.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> EstANouveauxGeneresSurExercice(ExternalContextV1 context, Guid entrepriseId, Guid exerciceId);

        /// <summary>
        /// Charge la liste des exercices du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ExerciceV1>> ChargerListeExerciceSuivantDossier(ExternalContextV1 context, Guid dossierId, bool donnerNbEcrMvt);

        /// <summary>
        /// Supprime l'exercice du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 SupprimerExercice(ExternalContextV1 context, string codeDossier, int codeExercice);
    }
}
