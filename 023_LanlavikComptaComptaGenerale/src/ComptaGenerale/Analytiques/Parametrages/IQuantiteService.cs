using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Interface du service WCF des quantités
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IQuantiteService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Quantité

        #region ChargerListeQuantite
        /// <summary>
        /// Méthode permettant de charger la liste des quantités en fonction du dossier en cours.
        /// </summary>
        /// <param name="domaineId">Domaine Id</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<Quantite>> ChargerListeQuantite(int? domaineId, Guid dossierId, Guid exerciceId);
        #endregion

        #region SupprimerListeQuantite
        /// <summary>
        /// Méthode permettant de supprimer la quantité en fonction du dossier, exercice et la Quantité à supprimer
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="listeASupprimer">Liste des quantités à supprimer</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract(Name = "SupprimerListeQuantite")]
        BusinessResult SupprimerListeQuantite(Guid dossierId, IEnumerable<string> listeASupprimer);

        /// <summary>
        /// Supprime les quantités d'un modele ou d'un exercice
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="listeASupprimer">L'identifiant du modele</param>
        /// <returns></returns>
        [OperationContract(Name = "SupprimerListeQuantiteParExercice")]
        BusinessResult SupprimerListeQuantite(Guid dossierId, Guid exerciceId, IEnumerable<string> listeASupprimer); 
        #endregion

        #region EnregistrerListeQuantite
        /// <summary>
        /// Méthode permettant d'enregistrer la liste des quantités en fonction du dossier en cours
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">Exercice id</param>
        /// <param name="quantiteAjoutees">Liste des quantités à ajouter</param>
        /// <param name="quantiteModifiees">Liste des quantité à modifier</param>
        /// <param name="quantiteIdSupprimees">Identifiants des quantités à supprimer</param>
        /// <param name="estReportN1">Dit si on enregistre la quantité sur N+1</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerListeQuantite(Guid dossierId, Guid exerciceId, List<Quantite> quantiteAjoutees, List<Quantite> quantiteModifiees
                                              , List<Guid> quantiteIdSupprimees, Boolean estReportN1);
        #endregion

        #region ChargerQuantite
        /// <summary>
        /// Charge la quantité en fonction du dossier, exercice et de la quantité à charger
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="quantiteId">Quantité Id</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract(Name = "ChargerQuantiteParId")]
        BusinessResult<Quantite> ChargerQuantite(Guid dossierId, Guid exerciceId, Guid quantiteId);

        /// <summary>
        /// Charge la quantité en fonction du dossier, exercice et de la quantité à charger
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        /// <param name="quantiteCode">Code de la quantité</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract(Name = "ChargerQuantiteParCode")]
        BusinessResult<Quantite> ChargerQuantite(Guid dossierId, Guid exerciceId, string quantiteCode);

        #endregion

        #region VerifierQuantiteSupprimable
        /// <summary>
        /// Permet de vérifier si une quantité peut être supprimé
        /// </summary>
        /// <param name="dossierId">DossierId</param>
        /// <param name="exerciceId">ExerciceId</param>
        /// <param name="quantiteId">QuantiteId</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<bool> VerifierQuantiteSupprimable(Guid dossierId, Guid exerciceId, Guid quantiteId);

        #endregion

        #region ChargerListeQuantiteEtalon
        /// <summary>
        /// Permet de charger la liste des quantite etalons
        /// </summary>
        /// <param name="dossierId">Id du dossier utilisé pour charger le dossier</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<Quantite>> ChargerListeQuantiteEtalon(Guid dossierId);
        #endregion

        #region CreerQuantiteDepuisEtalon
        /// <summary>
        /// Permet de créer une quantité à partir d'un étalon en prenant en compte un exercice cible
        /// </summary>
        /// <param name="dossierCibleId">Dossier cible id</param>
        /// <param name="exerciceCibleId">Exercice cible id</param>
        /// <param name="codeQuantite">Le code de la quantité etalon</param>
        /// <param name="dossierEtalonMaitreId">Dossier chargé pour les quantité étalon (comptacli ou comptaprest)</param>
        /// <param name="domaineEtalonMaitreId">Domaine chargé pour les devises étalon (comptacli ou comptaprest)</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerQuantiteDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceCibleId, string codeQuantite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId);

        /// <summary>
        /// Permet de créer une quantité à partir d'un étalon en prenant en compte un exercice cible
        /// </summary>
        /// <param name="dossierCibleId">Dossier cible id</param>
        /// <param name="exerciceCibleId">Exercice cible id</param>
        /// <param name="quantiteEtalonId">Id de la quantity étalon</param>
        /// <param name="dossierEtalonId">Id du dossier étalon</param>
        /// <param name="domaineEtalonId">Id du domaine étalon</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerQuantiteDepuisEtalon(Guid dossierCibleId, Guid exerciceCibleId, Guid quantiteEtalonId, Guid dossierEtalonId, int domaineEtalonId);
        #endregion

        #region ChargerQuantiteDepuisEtalonParId
        /// <summary>
        /// Permet de charger une quantité par rapport à son étalon
        /// </summary>
        /// <param name="dossierEtalonId">Dossier étalon id</param>
        /// <param name="domaineEtalonId">Domaine etalon id</param>
        /// <param name="quantiteId"> id de la quantité</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<Quantite> ChargerQuantiteDepuisEtalonParId(Guid dossierEtalonId, int domaineEtalonId, Guid quantiteId);

        #endregion

        #region ReporterSurN1
        /// <summary>
        /// Reporte une Quantité sur N+1 en créées les valeurs quantités associées aux activités
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">La période id de l'exercice</param>
        /// <param name="quantiteId">L'identifiant de la quantité</param>
        /// <param name="exerciceN1Id">La période id de l'exercice N+1</param>
        /// <returns>Les quantités créées en N+1</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> ReporterSurN1(Guid dossierId, Guid exerciceId, Guid quantiteId, Guid exerciceN1Id);
        #endregion
        #endregion
    }
}
