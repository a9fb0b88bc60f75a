using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>Contrat pour les méthodes liées aux programmes de travail</summary>
    [System.ServiceModel.ServiceContract(Name = "IParamProgTravailService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IParamProgTravailServiceDynamic_ForWCF
    {
        /// <summary>
        ///  Service Liste des branches avec un precedent non null alors que l'a branche père est null en Premier parcours
        ///  Ou Liste des branches avec un precedent incorrect alors que l'a branche père est null en Second parcours
        /// </summary>
        /// <param name="perimetreId">id du perimetre source et cible à prendre en compte</param>
        /// <returns>Retourne les branches ayant un précèdent incorrect alors que son père est null (en 1er parcours) ou non null(en 2eme parcours)</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<ParamBrancheLeger>> ChargerListeBrancheAvecPrecedentIdentique(Guid perimetreId);

        /// <summary>
        ///  Service permettant de charger le programme de travail lié au numéro de version passé en paramètre
        ///  Ou charger la première version si aucun numero de version n'est passé en paramètre
        /// </summary>
        /// <param name="progTravailId">id du programme de travail</param>
        /// <param name="progTravailDomainId">Id du domaine pour le programme</param>
        /// <returns>Retourne un ProgTravail contenant les infos du ProgTravailDomaine à charger</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<string>> ChargerListeNumeroVersion(Guid progTravailId, int progTravailDomainId);

        /// <summary>
        /// Service permettant de charger la liste des version d'un programme de travail
        /// </summary>
        /// <param name="progTravailId">id du programme de travail</param>
        /// <param name="progTravailDomainId">l'id du domaine du programme</param>
        /// <returns>Retourne la liste des version triées par leur numero de version avec leur branches</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<VersionProgTravail>> ChargerListeVersion(Guid progTravailId, int progTravailDomainId);

        /// <summary>
        /// Service permettant de charger une version d'un programme de travail
        /// </summary>
        /// <param name="versionId">id de la version du programme de travail</param>
        /// <param name="domaineId">l'id du domaine du programme</param>
        /// <returns>Retourne une version</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<VersionProgTravail> ChargerVersion(Guid versionId, int domaineId);

        /// <summary>
        /// Service permettant de charger un programme de travail
        /// </summary>
        /// <param name="progTravailId">id du programme de travail</param>
        /// <param name="perimetreId">id d'un perimetre</param>
        /// <param name="domaineId">l'id du domaine du programme</param>
        /// <param name="niveauContenu">enum permet de savoir si il faut charger les branches </param>
        /// <returns>Retourne le programme de travail</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<ProgTravailDomaine> ChargerProgTravail(Guid progTravailId, Guid perimetreId, int domaineId, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Service permettant de charger la liste des programmes de travail
        /// </summary>
        /// <param name="listePerimetreId">la liste des perimetres correspondants aux programmes</param>
        /// <param name="perimetreUtilisateurId">perimètre utilisateur courant.</param>
        /// <param name="niveauContenu">Niveau contenu des programmes : Entête ou entête + branche + activation.</param>
        /// <returns>Retourne la liste des programmes</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravail(List<Guid> listePerimetreId, Guid perimetreUtilisateurId, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Service permettant de charger les infos qui vont permettre de savoir ce qu'il y a à copier
        /// </summary>
        /// <param name="perimetreId">identifiant de périmètre</param>
        /// <param name="progTrvCode">Code programme de travail</param>
        /// <param name="niveauContenu">enum permet de savoir si il faut charger les branches </param>
        /// <returns>Retourne les infos d'un programme</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<ProgTravailDomaine> ChargerProgTrvDomaineParCodeEtPerimetre(Guid perimetreId, string progTrvCode, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Service permettant de charger infos importatnes d'un programme de travail
        /// </summary>
        /// <param name="perimetreUtilisateurId">perimètre utilisateur courant.</param>
        /// <returns>Retourne le nécessaire d'un programme</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravailParPerimetreDeRatachement(Guid perimetreUtilisateurId, NiveauContenuProgTravail niveau);

        /// <summary>
        /// Service permettant de charger infos importantes d'un programme de travail remplacant
        /// </summary>
        /// <param name="listePerimetreId">ensemble des perimetres correspondants aux programmes</param>
        /// <param name="idProgTravailExclu">l'id du ProgTravail source</param>
        /// <returns>Retourne les infos d'un programme</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravailRemplacement(List<Guid> listePerimetreId, Guid idProgTravailExclu);
        
        /// <summary>
        /// Service permettant de charger la liste des branches d'un programme de travail
        /// </summary>
        /// <param name="versionId">l'id de la version du programme de travail</param>
        /// <param name="domaineId">le domaine id du programme</param>
        /// <returns>Retourne la liste des branches correspondantes</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<ProgTrvBranche>> ChargerListeProgTrvBranche(Guid versionId, int domaineId);

        /// <summary>
        /// Service permettant de charger une branche d'un programme de travail
        /// </summary>     
        /// <param name="brancheId">l'id de la branche du programme de travail</param>
        /// <param name="versionId">l'id de la version du programme de travail</param>
        /// <param name="domaineId">le domaine id du programme</param>
        /// <returns>Retourne la branche correspondante</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<ProgTrvBranche> ChargerProgTrvBranche(Guid brancheId, Guid? versionId, int domaineId);

        /// <summary>
        /// Service d'enregistrement d'un programme de travail
        /// </summary>
        /// <param name="progTravail">progTravail à modifier</param>
        /// <param name="niveauContenu">enum permettant de savoir si il faut enregistrer les branches</param>
        /// <returns>Retourne la dernière date de modification de la version</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<DateTime> EnregistrerProgTravail(ProgTravailDomaine progTravail, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Enregistre une liste de branche (ajouté / modifié / supprimé) d'un programme de travail
        /// </summary>
        /// <param name="listeBranche">liste des branches à enregistrer</param>
        /// <param name="dateInitialeModifVersion">la date de modification initiale (avant toutes modif) : la RG</param>
        /// <param name="versionId">id de la version du programme</param>
        /// <param name="versionDomaineId">Id du domaine pour la version du programme</param>
        /// <returns>Retourne le resultat avec la nouvelle date de modification initiale (avec toutes les modifs)</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<DateTime> EnregistrerListeBranche(List<ProgTrvBranche> listeBranche, DateTime dateInitialeModifVersion, Guid versionId, int versionDomaineId);

        /// <summary>
        /// Service d'ajout d'un programme de travail
        /// </summary>
        /// <param name="progTravail">programme de travail ajouté</param>
        /// <returns>Le résultat</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult CreerProgTravail(ProgTravailDomaine progTravail);
        
        /// <summary>
        /// Service permettant de copier une version d'un programme de travail
        /// </summary>
        /// <param name="infosCopie">les infos de la copie (null si erreur dans la copie)</param>
        /// <returns>Retourne la nouvelle version crée</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult CopierProgTravailVersion(InfoCopieVersionProgTravail infosCopie);

        /// <summary>
        /// Methode permettant de charger la liste des versions en production dont les dates productions chevauchent les périodes passées en paramètres
        /// </summary>
        /// <param name="statutAChanger">Statut de la version passée en paramètre</param>
        /// <param name="progTravailDomaineId">Id du dommaine du programme de travail</param>
        /// <param name="progTravailId">Id du programme de travail</param>
        /// <param name="versionPerimetreId">Id du périmètre</param>
        /// <param name="dateDebut">Date debut de production elmentaire passée en paramètre</param>
        /// <param name="dateFin">Date fin de la production</param>
        /// <returns>Liste des versions en production dont les durées chevauchent le plage de temps passée en paramètre</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<List<VersionProgTravail>> ChargerListeVersionEnProductionChevauchante(StatutVersionProgTravail statutAChanger, int progTravailDomaineId, Guid progTravailId, Guid versionPerimetreId, DateTime? dateDebut, DateTime? dateFin);

        /// <summary>
        /// Methode permettant de savoir si une version peut être placée en test alors qu'elle a des dates confictuelles
        /// </summary>
        /// <param name="progTravailDomaineId">Id du domaine du programme de travail</param>
        /// <param name="progTravailId">Id du programme de travail</param>
        /// <param name="versionPerimetreId">Id du périmètre de la version</param>
        /// <param name="dateDebut">date de début de la version</param>
        /// <param name="dateFin">date de fin de la version</param>
        /// <returns>Ok : si le programme de travail peut passer en test; Warning : si celui ci est absent du test mais présent en production</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult PeutPasserVersionEnTest(int progTravailDomaineId, Guid progTravailId, Guid versionPerimetreId, DateTime? dateDebut, DateTime? dateFin);

        /// <summary>
        /// Methode permettant de modifier le statut d'une version
        /// </summary>
        /// <param name="versionId">Id de la version</param>
        /// <param name="domaineId">Id du domaine de la version</param>
        /// <param name="statutVersion">statut de la version à modifier</param>
        /// <param name="dateHeureModif">Date de la dernière modification</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult ModifierStatutVersion(Guid versionId, int domaineId, StatutVersionProgTravail statutVersion, DateTime dateHeureModif);

        /// <summary>
        /// Méthode permettant de modifier le statut d'un ensemble de versions en une seule requête.
        /// </summary>
        /// <param name="versionsAModifier">Liste de versions à modifier</param>
        /// <param name="dateHeureModif">Date modif</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult ModifierStatutVersions(List<VersionProgTravail> versionsAModifier, DateTime dateHeureModif);

        /// <summary>
        /// Methode permettant de Dupliquer un programme
        /// </summary>
        /// <param name="infosDuplicationProgramme">Les infos du programme à dupliquer</param>
        /// <returns>NULL ou le résultat de la Duplication du programme</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult DupliquerProgTravail(InfoDuplicationProgTravail infosDuplicationProgramme);

        /// <summary>
        /// Service permettant de supprimer une version d'un programme de travail
        /// </summary>
        /// <param name="versionId">id de la version du programme de travail</param>
        /// <param name="domaineId">le domaine id du programme</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult SupprimerVersion(Guid versionId, int domaineId);

        /// <summary>
        /// Service avec mise à jour optimistique permettant de supprimer une branche d'un programme de travail
        /// </summary>
        /// <param name="branche">la branche du programme de travail</param>
        /// <param name="dateMAJVersion">la date de modif de la version actuelle</param>
        /// <returns>Retourne la date de modif de la version du programme</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<DateTime> SupprimerBranche(ProgTrvBranche branche, DateTime dateMAJVersion);

        /// <summary>
        /// Service recodifiant les id fonctionnels supérieurs à la branche à supprimer
        /// </summary>
        /// <param name="idTechniqueBranche">Identifiant technique de la branche</param>
        /// <param name="domaineId">Domaine de la version de la branche</param>
        [System.ServiceModel.OperationContract]
        BusinessResult RecodifierIdFoncPrecedentParamBranche(Guid idTechniqueBranche, int domaineId);

        /// <summary>
        /// Service permettant de supprimer un programme de travail
        /// </summary>
        /// <param name="programme">programme à supprimer</param>
        [System.ServiceModel.OperationContract]
        BusinessResult SupprimerProgTravail(ProgTravailDomaine programme);

        /// <summary>
        /// Service pour la MAJ des programmes de travail
        /// </summary>
        /// <param name="domaineId">domaine id de la période</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="periodeId">Id de la période</param>
        /// <param name="versionId">Id de la version</param>
        /// <param name="domaineCourant">Domaine du progTrv</param>
        /// <param name="possedeMajAssociationExerciceImplicite">Indique si le processus de mise à jour doit actualiser ou non les associations implicites en
        /// fonction du fait que des MAJ doivent forcément être faîtes au niveau du périmètre de rattachement des programmes de travail</param>     
        /// <returns>BusinessResult pour savoir si la mise à jour à eu lieu</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult MAJProgTrv(int domaineId, Guid dossierId, Guid periodeId, Guid versionId, int domaineCourant, bool possedeMajAssociationExerciceImplicite);

        /// <summary>
        /// Service permettant de savoir si il ne se trouve pas une version plus récente pour les progTravail
        /// </summary>
        /// <param name="activationDomaineId">Id du domain d'activation du progTravail</param>
        /// <param name="progTravailId">L'ID du progTravail à verifier</param>
        /// <param name="infoProgTravail">Permet de fournir les infos à verrifier</param>
        /// <param name="derniereDateMAJProg">La date de dernier mise à jour du progTravail actuel</param>
        /// <returns>Result(1) ProgTravailPlusRecentFalse lorsqu'elle ne trouve pas de version plus recente correspondant</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<ProgTravailDomaine> VerifierExistenceProgTravailPlusRecent(int activationDomaineId, Guid progTravailId, InfosProgTravail infoProgTravail, DateTime? derniereDateMAJProg);

        /// <summary>
        /// Service permettant de récupérer la date de dernière modification d'un progTravail existant
        /// </summary>
        /// <param name="activationDomaineId">Id du domaine d'activation du progTravail</param>
        /// <param name="progTravailId">L'ID du progTravail à verifier</param>
        /// <param name="infoProgTravail">Permet de fournir les infos à verifier</param>
        /// <returns>Result(1) ProgTravailPlusRecentFalse lorsqu'elle ne trouve pas de version plus recente correspondant</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<DateTime?> LireDateDerniereModificationProgTravailExistant(int activationDomaineId, Guid progTravailId, InfosProgTravail infoProgTravail);

        /// <summary> 
        /// Service de restauration d'un programme de travail  
        /// </summary>
        /// <param name="progTrv">programme de travail à restaurer</param>
        /// <returns>BusinessResult</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult RestaurerProgTrv(ProgTravailDomaine progTrv);

        /// <summary>
        /// Service de création d'un rapport
        /// </summary>
        /// <param name="rapport">Rapport à créer</param>
        [System.ServiceModel.OperationContract]
        BusinessResult CreerRapport(TreatmentReport rapport);

        /// <summary>
        /// Service qui enregistre l'activation du domaine du programme
        /// </summary>
        /// <param name="programme">Programme récupéré pour effectuer l'enregistrement de l'activation du domaine</param>
        [System.ServiceModel.OperationContract]
        BusinessResult EnregistrerActivationDomaineDuProgramme(ProgTravailDomaine programme);

        /// <summary>
        /// Service permettant de savoir si un programme de travail est activer depuis une version donnée.
        /// </summary>
        /// <param name="progTrvVersionId">Id du programme de la version courante.</param>
        /// <param name="perimetreUtilisateurId">Perimetre de l'utilisateur.</param>
        /// <returns>Est programTravail actif à partir de la version.</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<bool> EstProgTravailActifDepuisVersion(Guid progTrvVersionId, Guid perimetreUtilisateurId);

        /// <summary>
        /// Service de calcul du niveau de MAJ des programmes de travail
        /// </summary>
        /// <param name="perimetreId">Périmètre d'exploitation des programmes </param>
        /// <param name="codeProgTravail">Code du programme de travail à vérifier</param>
        /// <param name="noVersionProgTravail">Version du programme de travail à vérifier</param>
        /// <param name="estDossierEnTest">Dossier parent en test ou non</param> 
        /// <param name="periode"> période de l'écriture</param>
        /// <param name="exercicePeriodeP">Exercice de la période</param>
        /// <param name="progTrvPerio">Programme de travail du dossier</param>
        /// <returns>Enumération qui permet de déterminer si la mise à jour d'une version d'écriture est nécessaire</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<Compta.ComptaGenerale.ComptaGenerale.Revisions.ActualisationVersionDossierTravail> ChargerProgTravailDomainePrMaj(Guid perimetreId, string codeProgTravail, string noVersionProgTravail, bool estDossierEnTest, Periode periode, Periode exercicePeriodeP, ProgTrvPerio progTrvPerio);
    }

}
