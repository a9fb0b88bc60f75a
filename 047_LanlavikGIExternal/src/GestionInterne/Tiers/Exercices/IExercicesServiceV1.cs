using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Exercices
{
    /// <summary>
    /// Contrat du service ExercicesServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IExercicesServiceV1 : IServiceBase
    {
        /// <summary>
        /// Autoriser l'arrêté provisoire des journaux.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="codesJournaux">Codes des journaux concernés</param>
        /// <param name="exercice">Exercice</param>
        [OperationContract]
        SimpleBusinessResultV2<bool> AutoriserArreteJournal(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<System.String> codesJournaux, ExerciceV1 exercice);

        /// <summary>
        /// Autoriser la suppression d'un compte.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="compte">Compte à supprimer</param>
        /// <param name="exercice">Exercice</param>
        [OperationContract]
        SimpleBusinessResultV2<bool> AutoriserSuppressionCompte(ExternalContextV1 context, System.Guid entrepriseId, System.String compte, ExerciceV1 exercice);

        /// <summary>
        /// Autoriser la suppression d'une liste de comptes.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="comptes">Liste des comptes</param>
        /// <param name="exercice">Exercice</param>
        [OperationContract]
        SimpleBusinessResultV2<System.Collections.Generic.List<System.String>> AutoriserSuppressionListeComptes(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<System.String> comptes, ExerciceV1 exercice);

        /// <summary>
        /// Autoriser la clôture d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId"> Identifiant de l'entreprise</param>
        /// <param name="exercice"> Exercice à contrôler</param>
        [OperationContract]
        SimpleBusinessResultV2 AutoriserClotureExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Lancer les traitements par phases de la clôture d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à clôturer.</param>
        [OperationContract]
        SimpleBusinessResultV2 NotifierClotureExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Lancer les traitements par phases de la clôture d'un exercice avec choix pour les informations extra-comptables.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à clôturer.</param>
        /// <param name="repriseInfosExtraComptable">L'utilisateur souhaite-t-il reprendre les informations extra comptables.</param>
        [OperationContract]
        SimpleBusinessResultV2 NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice, System.Boolean repriseInfosExtraComptable);

        /// <summary>
        /// Lancer les traitements par phases de la déclôture d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à déclôturer.</param>
        [OperationContract]
        SimpleBusinessResultV2 NotifierDeclotureExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Lancer les traitements par phases de la création d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à créer.</param>
        [OperationContract]
        SimpleBusinessResultV2 NotifierCreationExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Lancer les traitements par phases de la autorisation de modification d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à modifier.</param>
        /// <param name="newExercice">Les nouvelles valeurs pour l'exercice.</param>
        [OperationContract]
        SimpleBusinessResultV2 AutoriserModificationExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice, ExerciceV1 newExercice);

        /// <summary>
        /// Lancer les traitements par phases de la modification d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à modifier.</param>
        [OperationContract]
        SimpleBusinessResultV2 NotifierModificationExerciceCompta(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Lancement les traitements par phases de la modification d'un exercice lorsq'il n'y a qu'un seul exercice actif.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">Valeurs de l'exercice à modifier.</param>
        [OperationContract]
        SimpleBusinessResultV2<System.String> NotifierModificationExerciceComptaQuandUnSeulExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Lancer les traitements par phases de la autorisation de suppression d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à supprimer.</param>
        [OperationContract]
        SimpleBusinessResultV2 AutoriserSuppressionExercice(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Lancer les traitements par phases de la suppression d'un exercice.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">L'identifiant de l'entreprise.</param>
        /// <param name="exercice">Exercice à supprimer.</param>
        [OperationContract]
        SimpleBusinessResultV2 NotifierSuppressionExerciceCompta(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Surcharge du service interne; lancer les traitements par phases de la création d'un exercice par défaut.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="exercice">L'exercice à créer. C'est un exercice par défaut.</param>
        [OperationContract]
        SimpleBusinessResultV2 NotifierModificationExerciceDefautCompta(ExternalContextV1 context, System.Guid entrepriseId, ExerciceV1 exercice);

        /// <summary>
        /// Donner l'exercice suivant sur la date de fin d'un exercice donné.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="dateFin">Date de fin de l'exercice pour lequel on veut l'exercice suivant.</param>
        [OperationContract]
        SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> DonnerExerciceSuivant(ExternalContextV1 context, System.Guid entrepriseId, System.DateTime dateFin);

        /// <summary>
        /// Donner l'exercice qui précède une date donnée.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="dateRecherche">Date pour laquelle on veut l'exercice précédent.</param>
        [OperationContract]
        SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1> DonnerExercicePrecedent(ExternalContextV1 context, System.Guid entrepriseId, System.DateTime dateRecherche);

        /// <summary>
        /// Met à jour sur les exercices donnés en paramètrele nombre d'écritures et de mouvements.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="lstExercices">Liste des exercices pour mettre à jour le nombre de mouvements et d'écritures.</param>
        [OperationContract]
        SimpleBusinessResultV2 MettreAJourNbEcrituresEtMouvements(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<ExerciceV1> lstExercices);

        /// <summary>
        /// Harmoniser la liste des exercices par rapport aux états des exercices adjacents.
        /// </summary>
        /// <param name="context">Informations de contexte.</param>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <param name="listeExercices">Liste des exercices à harmoniser.</param>
        [OperationContract]
        SimpleBusinessResultV2 HarmoniserListeExercices(ExternalContextV1 context, System.Guid entrepriseId, System.Collections.Generic.List<ExerciceV1> listeExercices);
    }
}
