using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// WCF contract for downloading statements from the online supplier, attaching them to files,
    /// and keeping the processing report. Most methods are keyed by traitementId.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IReleveBancaireFournisseurService : IServiceBase
    {
        /// <summary>
        /// Chargement de la liste des relevés bancaires de provenance fournisseur en ligne au format standard Cash pour le code collaborateur en cours
        /// </summary>
        /// <param name="param">paramètre du chargement des fichiers</param>
        /// <returns>liste des fichiers EDI relevés bancaires</returns>
        [OperationContract]
        BusinessResult<string[]> ChargerListeFichierReleveBancaireFrsEnLigne(ParamChargementReleveBancaireFrs param);

        /// <summary>
        /// Chargement de la liste des relevés bancaires de provenance fournisseur en ligne
        /// </summary>
        /// <param name="param">paramètre du chargement des fichiers</param> 
        /// <returns>listes des relevés bancaires et éventuels warnings + liste des nom de fichiers traités</returns>
        [OperationContract]
        BusinessResult<ResultatChargementRelevesBancaires> ChargerListeFichiersReleveBancaireDepuisFrsEnLigne(ParamChargementReleveBancaireFrs param);

        /// <summary>
        /// Associer la liste des relevés bancaires clients
        /// </summary>
        /// <param name="dossierId">identifiant de dossier ou null pour un débug de traitement prématuré</param>
        /// <param name="traitementId">identifiant du traitement</param>
        /// <param name="provenanceReleveBancaire">provenance des relevés</param>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult AssocierRelevesAuxDossiersEtMAJRapport(Guid? dossierId,
                                                              Guid traitementId, 
                                                              ProvenanceReleveBancaire? provenanceReleveBancaire);

        /// <summary>
        /// Affecter l'état des opérations dans le tampon pour les relevés bancaires à l'eat EN_COURS_D_ECRITURE
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult AffecterEtatOperationReleveBancaireTampon(Guid traitementId);

        /// <summary>
        /// Intégrer les relevés bancaires dans les dossiers Collaboratifs
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>
        /// <param name="estModeTraceDebugSynchroActif">mode trace debug actif</param>
        [OperationContract]
        BusinessResult<TreatmentState> TraiterRelevePourDossierCollaboratif(Guid traitementId, bool estModeTraceDebugSynchroActif);

        /// <summary>
        /// Trace debug du process de réintégration des opérations traitées avec édition et intégration des écritures
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>
        /// <param name="codeCollaborateur">le code collaborateur</param>
        /// <param name="listeReleveId">id de relevés bancaires à trater, si null charge tous les relevés bancaires éligbiles</param>
        [OperationContract]
        BusinessResult ChargerEtTraiterIntegrationReleveTamponVersDossier(Guid traitementId, string codeCollaborateur, List<Guid> listeReleveId);

        /// <summary>
        /// Intégrer les relevés bancaires pour les dossiers client en Equipe
        /// </summary>
        /// <param name="repertoirePublication">le fichier avec le mot clef %TRAITEMENT_ID% pour remplacer par l'Id de traitement effectif</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        [OperationContract]
        BusinessResult<RapportTraitementInfosBase> TraiterRelevePourClientEquipe(string repertoirePublication, string codeCollaborateur);

        /// <summary>
        /// Initialiser le rapport de traitement sur un fichier traité
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>
        /// <param name="typeFournisseur">type de fournisseur (Cash, ...)</param>
        /// <param name="cheminFichier">nom du fichier de relevés bancaire associé au traitement</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult InitialiserRapportTraitement(Guid traitementId, TypeFournisseurReleveBancaire typeFournisseur, string cheminFichier, string codeCollaborateur);

        /// <summary>
        /// Création du rapport de traitement pour un traitement de relance
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult InitialiserRapportTraitementTraitementRelance(Guid traitementId, string codeCollaborateur);

        /// <summary>
        /// Initialiser le rapport de traitement de l'intégration des relevés sur dossier
        /// </summary>
        /// <param name="titre">le titre du rapport à afficher</param>
        /// <param name="codeCollaborateur">code collaborateur</param>
        /// <returns>le rapport de traitement</returns>
        [OperationContract]
        BusinessResult<TreatmentReport> InitialiserRapportTraitementIntegrationDossier(string titre, string codeCollaborateur);

        /// <summary>
        /// Enregistrer le rapport"RAPRELBANCAIRE"
        /// </summary>
        /// <param name="rapportTraitement">rapport de traitement</param>
        /// <returns>Retour standard</returns>
        [OperationContract]
        BusinessResult EnregistrerRapport(TreatmentReport rapportTraitement);

        /// <summary>
        /// Création du rapport de traitement de l'intégration des relevés du tampon dans dossier
        /// </summary>
        /// <param name="codeCollaborateur">code du collaborateur</param>
        /// <param name="listeReleveTamponId">Liste de l'id des relevés du tampon à intégrer</param>
        /// <returns>retour standard avec l'id du rapport enregistré</returns>
        [OperationContract]
        BusinessResult<Guid?> CreerRapportTraitementRelevesNonIntegres(string codeCollaborateur, List<Guid> listeReleveTamponId);

        /// <summary>
        /// créer un rapport de traitement selon le BusinessResult
        /// </summary>
        /// <param name="br">le brsultat avec le message et les info pour réaliser le rapport</param>
        /// <param name="codeCollaborateur">le code du collaborateur</param>
        /// <param name="titreRapport">le titre du rapport</param>
        /// <returns>retour standard avec la référence du rapport de traitement</returns>
        [OperationContract]
        BusinessResult CreerRapportSelonBrEtEnregistrer(BusinessResult br, string codeCollaborateur, string titreRapport);

        /// <summary>
        /// Cloturer le rapport de traitement et retourner l'état calculé pour l'envoi du PowerSHell de "frswin.exe /t=xxId_Traitement"
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>        
        /// <returns>Retour standard avec l'état calculé de traitement</returns>
        [OperationContract]
        BusinessResult<TreatmentState> CloturerRapportTraitement(Guid traitementId);

        /// <summary>
        /// Cloturer le rapport de traitement et retourner l'état calculé pour l'envoi du PowerSHell de "frswin.exe /t=xxId_Traitement"
        /// à l'état en paramètre en cas d'absence d'état exploitable significatif
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>        
        /// <param name="etatParDefaut">état retourné en cas d'état du traitement inexploitable</param>
        /// <returns>Retour standard avec l'état calculé de traitement</returns>
        [OperationContract]
        BusinessResult<TreatmentState> CloturerRapportTraitementAvecEtatParDefaut(Guid traitementId,TreatmentState etatParDefaut);

        /// <summary>
        /// Continuer le traitement selon l'état du résulat
        /// </summary>
        /// <remarks>valeur false pour un message bloquant avec retour à l'appelant</remarks>
        [OperationContract]
        bool ContinuerTraitement(BusinessResult br, Guid traitementId);

        /// <summary>
        /// Charger le rapport de traitement associé à un traitement
        /// </summary>
        /// <param name="traitementId">identifiant du traitement</param>
        /// <returns>le rapport de traitement associé à un traitement</returns>
        [OperationContract]
        BusinessResult<TreatmentReport> ChargerRapportTraitement(Guid traitementId);
    }
}
