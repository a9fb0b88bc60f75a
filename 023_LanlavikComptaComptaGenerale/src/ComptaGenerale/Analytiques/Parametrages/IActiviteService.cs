using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Interface du service WCF des activités
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IActiviteService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Activité
        #region Paginate
        /// <summary>
        /// Permet de charger la liste des codes activités par page
        /// </summary>
        /// <param name="domaineId">Le domaine id</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="axeAnalytiqueId">Axe analytique id</param>
        /// <param name="firstKey">première clé de tri</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract(Name="ChargerListeActiviteParAxeParPage")]
        PaginatedBusinessResult<Guid?, List<Activite>> ChargerListeActiviteParPage(int? domaineId, Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, Guid? firstKey);

        /// <summary>
        /// Charge une page d'activité en fonction du domaine, dossier, exercice et la firstKey
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="firstKey"></param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerListeActiviteParExerciceParPage")]
        PaginatedBusinessResult<Guid?, List<Activite>> ChargerListeActiviteParPage(int? domaineId,Guid dossierId, Guid exerciceId, Guid? firstKey);
        #endregion
        #region ChargerActiviteParId
        /// <summary>
        /// Permet de charger une activité par son id
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="activiteId">Activité id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<Activite> ChargerActiviteParId(Guid dossierId, Guid exerciceId, Guid activiteId);
        #endregion

        #region ChargerActiviteId
        /// <summary>
        /// Charge l'activiteId à partir du codeActivite et de la période Id
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="exerciceId">L'id du compte</param>
        /// <param name="codeActivite">Le code de l'activité</param>
        /// <returns>GUID</returns>
        [OperationContract]
        BusinessResult<Guid> ChargerActiviteId(Guid dossierId, Guid exerciceId, ICodeActivite codeActivite);
        #endregion

        #region MettreAJourGroupeActivite
        /// <summary>
        /// Permet de modifier le groupe de l'activité
        /// </summary>
        /// <param name="activite">activité à modifier</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult MettreAJourGroupeActivite(Activite activite);
        #endregion

        #region ChargerListeActiviteParId
        /// <summary>
        /// Permet de charger une liste d'activités par leurs id
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="listeActiviteId">Liste des Activité id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<Activite>> ChargerListeActiviteParId(int? domaineId, Guid dossierId, Guid exerciceId,
                                                                 IEnumerable<Guid> listeActiviteId);
        #endregion

        #region EnregistrerListeActivite
        /// <summary>
        /// Permet d'enregistrer la liste des codes activités
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="axeId">Axe Id</param>
        /// <param name="activiteAjoutees">Liste des activités à ajouter</param>
        /// <param name="activiteModifiees">Liste des activités à modifier</param>
        /// <param name="activiteIdSupprimees">Liste des codes activités à supprimer</param>
        /// <param name="avecLesValeurs">Paramètre si il exite des valeurs ou non</param>
        /// <param name="reportN1">Dit si on enregistre l'activité sur N+1</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerListeActivite(Guid dossierId, Guid exerciceId, Guid axeId, List<Activite> activiteAjoutees
                                              , List<Activite> activiteModifiees, List<Guid> activiteIdSupprimees
                                              , Boolean avecLesValeurs, Boolean reportN1);

        #endregion

        #region ChargerListeLigneGroupeActivite
        /// <summary>
        /// Permet de charger la liste des activité de groupe en fonction du dossier, exercice, axe analytique et l'activité id
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="anaAxeId"></param>
        /// <param name="exercieId"></param>
        /// <param name="anaActiviteId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<LigneGroupeActivite>> ChargerListeLigneGroupeActivite(Guid dossierId, Guid anaAxeId, Guid exercieId, Guid anaActiviteId);
        #endregion

        #region VerifierActiviteSupprimable
        /// <summary>
        /// Permet de vérifier si une activité peut être supprimer
        /// </summary>
        /// <param name="dossierId">DossierId</param>
        /// <param name="exerciceId">ExerciceId</param>
        /// <param name="axeId">AxeId</param>
        /// <param name="activiteId">ActiviteId</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<bool> VerifierActiviteSupprimable(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId); 
        #endregion
        #region CreerActiviteDepuisEtalon
        /// <summary>
        /// Permet de créer une activité dans un axe à partir d'un étalon en prenant en compte un exercice cible
        /// </summary>
        /// <param name="dossierCibleId">Dossier cible id</param>
        /// <param name="exerciceCibleId">Exercice cible id</param>
        /// <param name="codeActivite">Le code activité</param>
        /// <param name="dossierEtalonMaitreId">Dossier chargé pour les activité étalon (comptacli ou comptaprest)</param>
        /// <param name="domaineEtalonMaitreId">Domaine chargé pour les devises étalon (comptacli ou comptaprest)</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerActiviteDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceCibleId, CodeActivite codeActivite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId);

        /// <summary>
        /// Permet de créer une activité dans un axe à partir d'un étalon en prenant en compte un exercice cible
        /// </summary>
        /// <param name="axeCibleId">Axe cible id</param>
        /// <param name="exerciceCibleId">Exercice cible id</param>
        /// <param name="dossierCibleId">Dossier cible id</param>
        /// <param name="activiteEtalonId">Id de l'activité étalon</param>
        /// <param name="axeEtalonId">Id de l'axe étalon</param>
        /// <param name="dossierEtalonId">Id du dossier étalon</param>
        /// <param name="domaineEtalonId">Id du domaine étalon</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerActiviteDepuisEtalon(Guid axeCibleId, Guid exerciceCibleId, Guid dossierCibleId, Guid activiteEtalonId, Guid axeEtalonId, Guid dossierEtalonId, int domaineEtalonId); 
        #endregion
        #region ChargerListeActiviteEtalon
        /// <summary>
        /// Permet de charger la liste des activités étalons
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<ActiviteEtalon>> ChargerListeActiviteEtalon(Guid dossierId);
        #endregion

        #region DupliquerDecoupe
        /// <summary>
        /// Permet de dupliquer le au niveau d'un masque et le créer en N et en N+1
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// <param name="axeAnalytiqueId">L'id de l'axe analytique</param>
        /// <param name="masqueActivites">Code du masque activité</param>
        /// <param name="decoupeACreer">La chaine decoupe à creer</param>
        /// <param name="repriseValeur">Dit si on prend en compte les valeurs</param>
        /// <param name="reportN1">Dit si on enregistre la quantité sur N+1</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult DupliquerDecoupe(Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, CodeActivite masqueActivites, String decoupeACreer, Boolean repriseValeur, Boolean reportN1);
        #endregion

        #region CalculerActivitesCumulés
        /// <summary>
        /// Permet de calculer les valeurs cumulés des activités par rapport au découpage des activités de l'exercice N
        /// </summary>
        /// <param name="dossierId">DossierId</param>
        /// <param name="exerciceId">ExerciceId</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult CalculerActivitesCumulees(Guid dossierId, Guid exerciceId);
        #endregion


        #region ReporterSurN1
        /// <summary>
        /// Reporte une activité sur N+1 en créées les valeurs quantités/la modèle quantité
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">La période id de l'exercice</param>
        /// <param name="axeId">L'identifiant de l'axe</param>
        /// <param name="activiteId">L'identifiant de l'activité</param>
        /// <param name="exerciceN1Id">La période id de l'exercice N+1</param>
        /// <returns>Les quantités créées en N+1</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> ReporterSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId, Guid exerciceN1Id);

        /// <summary>
        /// Reporte une liste d'activité sur N+1 en créées les valeurs quantités/la modèle quantité
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">La période id de l'exercice</param>
        /// <param name="listeCodeActivite">Les codes des activités</param>
        /// <param name="exerciceN1Id">La période id de l'exercice N+1</param>
        /// <returns>Les quantités créées en N1 regroupées</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> ReporterListeSurN1(Guid dossierId, Guid exerciceId, List<CodeActivite> listeCodeActivite, Guid exerciceN1Id);
        #endregion
        #endregion
    }
}
