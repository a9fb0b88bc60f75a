using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    [ServiceContract]
    [StandardFaults]
    public interface IParamProgTravailService : IServiceBase
    {
        /// <summary>
        /// Charge la liste des branches avec informations du précédent
        /// </summary>
        /// <param name="perimetreId">
        /// Identifiant du périmètre utilisateur permettant de récupérer les informations de la période de l'exercice en cours
        /// </param>
        /// <returns>Retourne la liste des branches</returns>
        [OperationContract]
        BusinessResult<List<ParamBrancheLeger>> ChargerListeBrancheAvecPrecedentIdentique(Guid perimetreId);

        /// <summary>
        /// Charger la liste des numéros de version du programme de travail d'un domaine
        /// </summary>
        /// <param name="progTravailId">
        /// Déclarant l'identifiant du programme de travail pour lequel rechercher les versions
        /// </param>
        /// <param name="progTravailDomainId">
        /// Déclarant l'identifiant du domaine pour rechercher les informations sur le programme de travail
        /// </param>
        /// <returns>Retourner une liste de version des programmes de travail</returns>
        [OperationContract]
        BusinessResult<List<string>> ChargerListeNumeroVersion(Guid progTravailId, int progTravailDomainId);

        /// <summary>
        /// Charger la liste des versions du programme de travail d'un domaine
        /// </summary>
        /// <param name="progTravailId">
        /// Déclarant l'identifiant du programme de travail pour lequel rechercher les versions
        /// </param>
        /// <param name="progTravailDomainId">
        /// Déclarant l'identifiant du domaine pour rechercher les informations sur le programme de travail
        /// </param>
        /// <returns>Retourner une liste de version des programmes de travail</returns>
        [OperationContract]
        BusinessResult<List<VersionProgTravail>> ChargerListeVersion(Guid progTravailId, int progTravailDomainId);

        /// <summary>
        /// Charger les informations d'une version d'un programme de travail
        /// </summary>
        /// <param name="versionId">
        /// Déclarant l'identifiant de la version du programme de travail pour rechercher les informations
        /// </param>
        /// <param name="domaineId">
        /// Déclarant l'identifiant du domaine pour rechercher les informations
        /// </param>
        /// <returns>Retourne la version du programme si elle existe, une nouvelle version sinon</returns>
        [OperationContract]
        BusinessResult<VersionProgTravail> ChargerVersion(Guid versionId, int domaineId);

        /// <summary>
        /// Charger les informations d'un programme de travail en fonction d'un domaine
        /// </summary>
        /// <param name="progTravailId">
        /// Déclarant l'identifiant du programme de travail
        /// </param>
        /// <param name="domaineId">
        /// Déclarant l'identifiant du domaine dont on veut récupérer les informations
        /// </param>
        /// <param name="niveauContenu">
        /// Déclarant le niveau de détail de la liste attendu
        /// </param>
        /// <returns>Retourne le programmes s'il existe, un nouveau sinon</returns>
        [OperationContract]
        BusinessResult<ProgTravailDomaine> ChargerProgTravail(Guid progTravailId, Guid perimetreId, int domaineId, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Charger les informations d'un programme de travail en fonction d'un périmètre et ses parents
        /// </summary>
        /// <param name="listePerimetreId">
        /// Déclarant l'identifiant du périmètre utilisateur
        /// </param>
        /// <param name="perimetreUtilisateurId">
        /// Déclarant l'identifiant du périmètre utilisateur qui effectue la demande
        /// </param>
        /// <param name="niveauContenu">
        /// Déclarant le niveau de détail du programme attendu
        /// </param>
        /// <returns>Retourne la liste des programmes s'ils existent, null sinon</returns>
        [OperationContract]
        BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravail(List<Guid> listePerimetreId, Guid perimetreUtilisateurId, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Charger les informations d'un programme de travail en fonction de son code correspondant au périmètre déclaré ou à ses parents
        /// </summary>
        /// <param name="perimetreId">
        /// Déclarant l'identifiant du périmètre utilisateur
        /// </param>
        /// <param name="progTrvCode">
        /// Déclarant le code du programme de travail
        /// </param>
        /// <param name="niveauContenu">
        /// Déclarant le niveau de détail du la recupération du programme de travail attendu
        /// </param>
        /// <returns>Retourne le programme s'il existe, null sinon</returns>
        [OperationContract]
        BusinessResult<ProgTravailDomaine> ChargerProgTrvDomaineParCodeEtPerimetre(Guid perimetreId, string progTrvCode, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Charge la liste des programmes de travail liés à un périmètre donné
        /// </summary>
        /// <param name="perimetreUtilisateurId">
        /// Déclarant le périmètre utilisateur pour lequel récupérer la liste des programmes liés
        /// </param>
        /// <param name="niveau">
        /// Déclarant le niveau de chargement du programme de travail attendu
        /// </param>
        /// <returns>Retourne la liste complète des programmes de travail</returns>
        [OperationContract]
        BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravailParPerimetreDeRatachement(Guid perimetreUtilisateurId, NiveauContenuProgTravail niveau);

        /// <summary>
        /// Charger la liste de tous les codes de programme de travail terminés ou actif sur les périmètres actifs du périmètre de l'utilisateur
        /// </summary>
        /// <param name="listePerimetreId">
        /// Déclarant l'identifiant du périmètre de connexion de l'utilisateur pour rechercher les programmes de travail remplacement
        /// </param>
        /// <param name="idProgTravailExclu">
        /// En paramètre facultatif sert à vérifier que le programme de travail sélectionné n'est pas déjà le programme de travail remplacement affecté
        /// </param>
        /// <returns>Retourne la liste de programme de travail</returns>
        [OperationContract]
        BusinessResult<List<ProgTravailDomaine>> ChargerListeProgTravailRemplacement(List<Guid> listePerimetreId, Guid idProgTravailExclu);

        /// <summary>
        /// Charger la liste de toutes les branches d'une version de programme de travail et du domaine donné
        /// </summary>
        /// <param name="versionId">
        /// Déclarant l'identifiant de la version du programme de travail pour charger la liste des branches
        /// </param>
        /// <param name="domaineId">
        /// Déclarant l'identifiant du domaine pour charger les informations des branches
        /// </param>
        /// <returns>Retourne une liste de branches appartenant à la version d'un programme de travail</returns>
        [OperationContract]
        BusinessResult<List<ProgTrvBranche>> ChargerListeProgTrvBranche(Guid versionId, int domaineId);

        /// <summary>
        /// Charger les informations d'une branche en routine dans un programme de travail
        /// </summary>
        /// <param name="brancheId">
        /// Déclarant l'identifiant d'une branche dont on veut vérifier l'existence
        /// </param>
        /// <param name="versionId">
        /// Déclarant l'identifiant de la version du programme de travail pour récupérer les branches
        /// </param>
        /// <param name="domaineId">
        /// Déclarant l'identifiant du domaine pour charger les informations du programme de travail
        /// </param>
        /// <returns>Retourne la branche avec ses informations si elle existe, la valeur nulle sinon</returns>
        [OperationContract]
        BusinessResult<ProgTrvBranche> ChargerProgTrvBranche(Guid brancheId, Guid? versionId, int domaineId);

        /// <summary>
        /// Enregistrer un programme de travail à partir d'un id technique dois exister déja en base
        /// </summary>
        /// <param name="progTravail">
        /// Déclarant les informations du programme de travail à enregistrer avec sa version
        /// </param>
        /// <param name="niveauContenu">
        /// Déclarant le niveau de profondeur de l'enregistrement du programme de travail demandé
        /// </param>
        /// <returns>Retourne la date de modification de la version du programme du travail à la base</returns>
        [OperationContract]
        BusinessResult<DateTime> EnregistrerProgTravail(ProgTravailDomaine progTravail, NiveauContenuProgTravail niveauContenu);

        /// <summary>
        /// Enregistrer la liste des branches appartenant à un programme de travail
        /// aucune valeur retourné par le service car les liste de branches peuvent être conséquente
        /// </summary>
        /// <param name="listeBranche">
        /// Déclarant la liste des branches à enregistrer
        /// </param>
        /// <param name="dateInitialeModifVersion">
        /// Déclarant la date de modification par l'utilisateur de la version du programme du travail afin de vérifier
        /// qu'il n'y a pas eu d'autres modifications, date obligatoire, celle ci attendu par la méthode vis à vis des
        /// données mappée sur bdd qui est dans le BLL seule la partie avec 3 chiffres après la virgule est enregistrée
        /// </param>
        /// <param name="versionId">
        /// Déclarant l'identifiant de la version pour enregistrer les modifications apportées demandant, demande obligatoire
        /// </param>
        /// <param name="versionDomaineId">
        /// Déclarant l'identifiant du domaine de la version pour enregistrer les modifications apportées demandant, lot obligatoire
        /// </param>
        /// <returns>Renvoi la date de mise à jour de la version du programme de travail</returns>
        [OperationContract]
        BusinessResult<DateTime> EnregistrerListeBranche(List<ProgTrvBranche> listeBranche, DateTime dateInitialeModifVersion, Guid versionId, int versionDomaineId);

        /// <summary>
        /// Créer un nouveau programme de travail obligatoire ainsi qu'une nouvelle version correspondante
        /// </summary>
        /// <param name="progTravail">
        /// Déclarant les informations du programme de travail à inserer
        /// </param>
        /// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
        [OperationContract]
        BusinessResult CreerProgTravail(ProgTravailDomaine progTravail);

        /// <summary>
        /// Copier une version de programme de travail
        /// </summary>
        /// <param name="infosCopie">
        /// Déclarant les informations du programme de travail à recopier
        /// </param>
        /// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
        [OperationContract]
        BusinessResult CopierProgTravailVersion(InfoCopieVersionProgTravail infosCopie);

        /// <summary>
        /// Rechercher  pour suspendre avant d'activer une nouvelle version,
        /// pour un progtravail, toutes les versions actives des progtravail d'un domaine,
        /// dont les dates sont comprises entre celles passées en paramètre
        /// </summary>
        /// <param name="statutAChanger">La nouvelle valeur de statut vers laquelle passer les stauts des versions concernées</param>
        /// <param name="progTravailDomaineId">Id du domaine du programme de travail</param>
        /// <param name="progTravailId">Id du programme de travail</param>
        /// <param name="versionPerimetreId">Id du périmètre concernées par la version</param>
        /// <param name="dateDebut">Borne minimum des dates à vérifier pour la version à activer</param>
        /// <param name="dateFin">Borne maximum des dates à vérifier pour la version à activer</param>
        /// <returns>La liste des versions dont les dates d'activité sont chevauchantes et qui seront suspendues juste après</returns>
        [OperationContract]
        BusinessResult<List<VersionProgTravail>> ChargerListeVersionEnProductionChevauchante(StatutVersionProgTravail statutAChanger, int progTravailDomaineId, Guid progTravailId, Guid versionPerimetreId, DateTime? dateDebut, DateTime? dateFin);

        /// <summary>
        /// Vérifier qu'une version en test avec les paramètres passés est assez récente  pour passer cette version en test ce contrôle porte
        /// que sur les versions de type test quelque soit le statut associé pour le périmètre donné
        /// </summary>
        /// <param name="progTravailDomaineId">Id du domaine de la version à tester</param>
        /// <param name="progTravailId">Id du programme de travail de la version à tester</param>
        /// <param name="versionPerimetreId">Id du périmètre de la version à tester</param>
        /// <param name="dateDebut">Date de début de la version à tester</param>
        /// <param name="dateFin">Date de fin de la version à tester</param>
        /// <returns>Un message d'erreur de retour avec Valide à False s'il n'est pas possible de passer la version spécifiée en test</returns>
        [OperationContract]
        BusinessResult PeutPasserVersionEnTest(int progTravailDomaineId, Guid progTravailId, Guid versionPerimetreId, DateTime? dateDebut, DateTime? dateFin);

        /// <summary>
        /// Modifier le statut associé d'une version de programme de travail pour le domaine courant
        /// </summary>
        /// <param name="versionId">Identifiant de la version de programme de travail à modifier</param>
        /// <param name="domaineId">Identifiant du domaine de la version de programme de travail à modifier</param>
        /// <param name="statutVersion">Statut de la version du programme de travail à passer</param>
        /// <param name="dateHeureModif">Utilisé pour contrôler la date à passer dans le champs DATEMODCABI</param>
        /// <returns>BusinessResult avec erreur systeme de la base de données attrapée ou Valide à True</returns>
        [OperationContract]
        BusinessResult ModifierStatutVersion(Guid versionId, int domaineId, StatutVersionProgTravail statutVersion, DateTime dateHeureModif);

        /// <summary>
        /// Modifier le statut associé d'une liste de versions de programmes de travail
        /// </summary>
        /// <param name="versionsAModifier">Liste des versions de programme de travail à modifier</param>
        /// <param name="dateHeureModif">Utilisé pour contrôler la date à passer dans le champs DATEMODCABI</param>
        /// <returns>BusinessResult avec erreur systeme de la base de données attrapée ou Valide à True</returns>
        [OperationContract]
        BusinessResult ModifierStatutVersions(List<VersionProgTravail> versionsAModifier, DateTime dateHeureModif);

        /// <summary>
        /// Dupliquer un programme de travail, comprenant obligatoirement le code du nouveau programme
        /// le nom du nouveau programme ainsi qu'une version
        /// </summary>
        /// <param name="infosDuplicationProgramme">
        /// Déclarant les informations de duplication du programme de travail
        /// </param>
        /// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
        [OperationContract]
        BusinessResult DupliquerProgTravail(InfoDuplicationProgTravail infosDuplicationProgramme);

        /// <summary>
        /// Supprimer une version d'un domaine de programme de travail
        /// </summary>
        /// <param name="versionId">
        /// Déclarant l'id de la version à supprimer
        /// </param>
        /// <param name="domaineId">
        /// Déclarant l'id de domaine associé à la version à supprimer
        /// </param>
        /// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerVersion(Guid versionId, int domaineId);

        /// <summary>
        /// Supprimer une branche d'un programme de travail qui correspond à une ligne d'un étatparamétré
        /// </summary>
        /// <param name="branche">
        /// Déclarant les informations de la branche à supprimer
        /// </param>
        /// <param name="dateMAJVersion">Date de dernière mise à jour de la version pour controler le conflit à l'écran</param>
        /// <returns>La date de mise à jour de la version du programme de travail</returns>
        [OperationContract]
        BusinessResult<DateTime> SupprimerBranche(ProgTrvBranche branche, DateTime dateMAJVersion);

        /// <summary>
        /// Recodifier l'identifiant technique du parametrage de branche précedent les nouveaux comptes comptables
        /// Cette méthode prend en paramètre l'id technique qui est soit l'Id de la branche supprimé soit du parametrage de branche
        /// qui est supprimé.
        /// </summary>
        /// <param name="idTechniqueBranche">Identifiant technique du parametrage de branches</param>
        [OperationContract]
        BusinessResult RecodifierIdFoncPrecedentParamBranche(Guid idTechniqueBranche, int domaineId);

        /// <summary>
        /// Supprimer toutes les informations d'une branche dans un programme de travail
        /// </summary>
        /// <param name="programme">
        /// Déclarant les informations de la branche à supprimer avec l'identifiant de la version
        /// </param>
        /// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerProgTravail(ProgTravailDomaine programme);

        /// <summary>
        /// Méthode à appeler systématiquement lorsqu'une connexion est faite sur un dossier afin de prendre en compte
        /// des modifications ayant été faites via les maj formulés.
        /// Cette méthode correspond à l'enchainement des méthodes suivantes
        /// MettreAJourProgTravailDomaineDossierSansProgTravail et MettreAJourProgTravailDomaineDossierAvecProgTravail
        /// Elle effectue les vérifications suivantes:
        /// Vérification de la périodicité du dossier en cours avec celle du programme de travail et si elle n'est pas
        /// équivalente TvbiVI01 = FIXEE alors TvbiVI01 = MIXTE
        /// Affecter la période au programme de travail
        /// Mettre à jour le no de l'année et la période courante pour le programme de travail domaine
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">
        /// Déclarant l'identifiant du dossier pour contrôl du programme de travail pour la compatibilité de la périodicité du
        /// dossier et la périodicité du programme de travail
        /// </param>
        /// <param name="periodeId">
        /// Déclarant l'identifiant de la période pour affecter le programme de travail domaine
        /// </param>
        /// <param name="versionId">
        /// Déclarant l'identifiant du programme de travail
        /// </param>
        /// <param name="domaineCourant">
        /// Déclarant l'identifiant du domaine en cours pour le programme de travail domaine
        /// </param>
        /// <param name="possedeMajAssociationExerciceImplicite">
        /// Indique qu'il ne faut pas lancer ou prendre pas en les différences de périodes mixte pour le progTravail trvCodeSum
        /// </param>
        /// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
        [OperationContract]
        BusinessResult MAJProgTrv(int domaineId, Guid dossierId, Guid periodeId, Guid versionId, int domaineCourant,
                                            bool possedeMajAssociationExerciceImplicite);

        /// <summary>
        /// Vérifie existence du programme de travail plus récent
        /// </summary>
        /// <param name="activationDomaineId">
        /// Déclarant l'identifiant du domaine pour controler l'existance du programme
        /// </param>
        /// <param name="progTravailId">
        /// Déclarant l'identifiant du programme de travail
        /// </param>
        /// <param name="infoProgTravail">
        /// Déclarant le type du programme utilisé TvbiCO00 ou une information sur le compte attendu en routine ou sommation pour ce type de programme
        /// </param>
        /// <param name="derniereDateMAJProg">
        /// Déclarant la dernière date de mise à jour du programme avant d'aller le chercher à la base, il sera comparé avec l'actuel en base et la version
        /// du programme de travail avec le plus récent sera retournée
        /// Le type de retour est un nullable parce que les clients lourds ne retournent pas de droit etc... et en web distant non plus sur les dossiers sans ProgtravailDomaine
        /// </param>
        /// <returns>
        /// Retourne le programme de travail récupéré le plus actuel, si un programme de travail nouveau existe à la base de données une mise à jour avec la version la plus récente est effectué.
        /// </returns>
        /// <remarks>
        /// Cette méthode est utilisée dans les 3 applications différentes forcément comptaGestion Régul TvaOss, elle est appelée à chaque actualisation forcée ou non forcée
        /// </remarks>
        [OperationContract]
        BusinessResult<ProgTravailDomaine> VerifierExistenceProgTravailPlusRecent(int activationDomaineId, Guid progTravailId, InfosProgTravail infoProgTravail,
                                                                                                                                                DateTime? derniereDateMAJProg);

        /// <summary>
        /// Vérifie existence du programme de travail plus récent
        /// </summary>
        /// <param name="activationDomaineId">
        /// Déclarant l'identifiant du domaine pour controler l'existance du programme
        /// </param>
        /// <param name="progTravailId">
        /// Déclarant l'identifiant du programme de travail
        /// </param>
        /// <param name="infoProgTravail">
        /// Déclarant le type du programme utilisé TvbiCO00 ou une information sur le compte attendu en routine ou sommation pour ce type de programme
        /// </param>
        /// <returns>
        /// dernière modification du programme avant d'aller le chercher à la base, il sera comparé avec l'actuel en base et la version
        /// du programme de travail avec le plus récent sera retournée
        /// </returns>
        [OperationContract]
        BusinessResult<DateTime?> LireDateDerniereModificationProgTravailExistant(int activationDomaineId, Guid progTravailId, InfosProgTravail infoProgTravail);

        /// <summary>
        /// Restaurer un programme de travail
        /// </summary>
        /// <param name="progTrv">
        /// Déclarant les informations du programme de travail à restaurer
        /// </param>
        /// <returns>Aucun resultat, la valeur de retour est dans BusinessResult</returns>
        [OperationContract]
        BusinessResult RestaurerProgTrv(ProgTravailDomaine progTrv);

        /// <summary>
        /// Créer le rapport des modifications réalisées sur le programme de travail lors de la mise à jour
        /// </summary>
        /// <param name="rapport">Rapport contenant le détail des modifications réalisées sur le programme de travail</param>
        /// <returns>BusinessResult pour le retour d'erreur et les informations système d'application</returns>
        [OperationContract]
        BusinessResult CreerRapport(Progiciel.Data.Treatment.TreatmentReport rapport);

        /// <summary>
        /// Recherche un progtravail en base correspondant à un code et un perimetre donné et appelle l'enregistrement pour activer ou désactiver ce domaine au programme
        /// </summary>
        /// <param name="programme">progtravail issu de la liste des programme de travail actifs à afficher</param>
        /// <returns>BusinessResult pour le retour d'erreur et les informations système d'application</returns>
        [OperationContract]
        BusinessResult EnregistrerActivationDomaineDuProgramme(ProgTravailDomaine programme);

        /// <summary>
        /// Estime si un programme de travail est actif depuis la version réferencée pour le périmètre donné, sinon un
        /// programme de travail plus récent est disponible en base.
        /// </summary>
        /// <param name="progTrvVersionId">Identifiant de la version actuellement associé au dossier</param>
        /// <param name="perimetreUtilisateurId">
        /// Identifiant du périmètre de l'utilisateur permettant de calculer les paramètres de périmètre autorisés pour
        /// calculer l'existence d'un programme de travail actif le plus récent
        /// </param>
        /// <returns>La valeur retournée est false si un programme plus récent actif est détecté true sinon.</returns>
        [OperationContract]
        BusinessResult<bool> EstProgTravailActifDepuisVersion(Guid progTrvVersionId, Guid perimetreUtilisateurId);

        /// <summary>
        /// Charger et actualisé le programme de travail du domaine passé en paramètre
        /// </summary>
        /// <param name="perimetreId">Identifiant du périmètre de l'utilisateur en cours</param>
        /// <param name="codeProgTravail">Code du programme de travail à charger</param>
        /// <param name="noVersionProgTravail">Numéro de version du programme de travail à charger pour le domaine courant</param>
        /// <param name="estDossierEnTest">Indique si le test en contrôle de récupération du programme des versions avec détail</param>
        /// <param name="periode">Periode dossier en cours sert à mettre à jour le champ exerciceId de ProgTrvDomaine ou trvBLEXER avec l'identifiant</param>
        /// <param name="exercicePeriodeP">Exercice de la date d'arrêté pour le domaine comptaGestion</param>
        /// <param name="progTrvPerio">Périodicité en cours du dossier pour comparer avec la périodicité du programme et retourner un résultat mixte si il n'est pas compatible</param>
        /// <returns>Retourne le détail des mises à jour effectuées par la méthode appelée par le service</returns>
        [OperationContract]
        BusinessResult<ActualisationVersionDossierTravail> ChargerProgTravailDomainePrMaj(Guid perimetreId, string codeProgTravail, string noVersionProgTravail,
                                                                                          bool estDossierEnTest, Periodes.Periode periode, Periodes.Periode exercicePeriodeP,
                                                                                          ProgTrvPerio progTrvPerio);
    }
}
