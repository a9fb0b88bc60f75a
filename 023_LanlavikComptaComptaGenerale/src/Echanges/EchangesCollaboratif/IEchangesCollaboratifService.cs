using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using System;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Interface du service d'échanges collaboratif
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IEchangesCollaboratifService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de mettre à jour les tâches de synchro depuis les API Rest de Compta.
        /// </summary>
        /// <param name="traitementId">Id de traitement Service Bus</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <param name="tacheSynchro">Type de tâche de synchronisation</param>
        /// <param name="codeDossier">dossier pour tâches bloquantes sur dossier</param>
        /// <param name="br">br qui décrit le résultat de la tâche</param>
        [OperationContract]
        void GererRapportTraitementTacheDepuisWebApi(Guid traitementId, string utilisateur, NiveauContenuSynchronisation tacheSynchro, string codeDossier, BusinessResult br);

        /// <summary>
        /// Méthode permettant de mettre à jour les tâches de synchro depuis les API Rest de Compta. 
        ///  Ajout du complément du contenu de rapport et la consigne de violations redirigées vers le rapport de traitement 
        /// </summary>
        /// <param name="traitementId">Id de traitement Service Bus</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <param name="tacheSynchro">Type de tâche de synchronisation</param>
        /// <param name="codeDossier">dossier pour tâches bloquantes sur dossier</param>
        /// <param name="br">br qui décrit le résultat de la tâche</param>
        /// <param name="complementContenuRapport">complément du contenu du rapport du traitement</param>
        /// <param name="consignerToutesViolations">Si true on consigne toutes les violations (utile en config pilote), sinon on les consigne ou pas selon le niveau de la règle.</param>
        [OperationContract]
        void GererRapportTraitementTacheDepuisWebApiAvecComplementEtViolations(Guid traitementId, string utilisateur, NiveauContenuSynchronisation tacheSynchro, string codeDossier, BusinessResult br, string complementContenuRapport, bool consignerToutesViolations);

        /// <summary>
        /// Constructeur de données pour la suppression du plan comptable et l'initialisation des écritures préalables.
        /// </summary>
        /// <param name="traitementId">Id de traitement Service Bus</param>
        /// <param name="typeAppelant">Type appelant</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <param name="filtre">filtre pour critère d'extraction des écritures à supprimer et insérer dans ecriturePrealable</param>
        /// <param name="estVersionPrestataire">indique la version d'application</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo1Coche">récupération du paramètre EST_RECUP_ECRIT_A_NOUVEAU_EXTOURNEE dossier Exercice Courant coché</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo2Coche">récupération du paramètre EST_RECUP_ECRIT_A_NOUVEAU_EXTOURNEE dossier Exercice Suivant coché</param>
        /// <param name="listeDeclarationTvaSelectionnees">Liste des déclarations de tva sélectionnées par l'utilisateur dans l'IHM</param>
        /// <returns>Résultat métier de type BusinessResult</returns>
        /// <param name="estAlimentationTableEcriSup">Si vrai alimente la table des écritures pour suppression</param>
        [OperationContract]
        BusinessResult SupprimerListeEcritureAvecControle(Guid traitementId, TypeAppelantEchange typeAppelant, string utilisateur, FiltreSuppressionPrealableEcriture filtre, bool estVersionPrestataire, bool estRecuperationEcriANouveauExtournesExo1Coche, bool estRecuperationEcriANouveauExtournesExo2Coche, List<DeclarationTVAEchangesPrest> listeDeclarationTvaSelectionnees, bool estAlimentationTableEcriSup);


        /// <summary>
        /// Service fournissant la propriété indiquant si l'exercice associé est régulièrement clos.
        /// </summary>
        /// <param name="dossierId">guid du dossier</param>
        /// <param name="exerciceId">guid de l'exercice</param>
        /// <returns>Un objet métier de type bool</returns>
        [OperationContract]
        BusinessResult<bool> EstExcerciceClos(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Méthode permettant de vérifier qu'il existe 
        /// un exercice provisoire à l'état 'clôturé'
        /// </summary>
        /// <param name="dossierId">guid du dossier demandé</param>
        /// <returns>BusinessResult indiquant s'il existe un exercice clôturé (état 'clôturé')</returns>
        [OperationContract]
        BusinessResult<bool> ExisteExerciceClotureProvisoire(Guid dossierId);
    }
}
