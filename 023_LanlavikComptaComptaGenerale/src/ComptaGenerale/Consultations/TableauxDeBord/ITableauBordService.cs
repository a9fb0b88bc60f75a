using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Contrat du service de l'écran Tableau de bord
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface ITableauBordService : IServiceBase
    {
        /// <summary>
        /// Service permettant de retourner la liste des TB trié sur le code croissant
        /// </summary>
        /// <param name="filtre">filtre appliqué sur les TB</param>
        /// <returns>la liste des TB</returns>
        [OperationContract]
        BusinessResult<List<TableauBord>> ObtenirListeTableauxBord(FiltreTableauBord filtre);

        /// <summary>
        /// Service permettant de charger un TB via son ID
        /// </summary>
        /// <param name="domaineId">le domaine du TB</param>
        /// <param name="tableauBordId">l'id du TB à charger</param>
        /// <param name="dossierCourantId">identifiant du dossier courant</param>
        /// <param name="niveauContenu">le niveau de remontée</param>
        /// <returns>le TB associé à l'ID, null si il n'a pas été trouvé</returns>
        [OperationContract]
        BusinessResult<TableauBord> ObtenirTableauBordParId(int domaineId, Guid tableauBordId, Guid? dossierCourantId, NiveauContenuTableauBord niveauContenu);

        /// <summary>
        /// Service permettant de charger les données du TB
        /// </summary>
        /// <param name="tableauBordDomaineId">domaine du TB cible</param>
        /// <param name="tableauBordId">identifiant du TB cible</param>
        /// <param name="domaineId">domaine du dossier cible</param>
        /// <param name="dossierId">identifiant du dossier cible</param>
        /// <param name="listePeriodeATraiter">liste des périodes sur lesquels le calcul est nécessaire</param>
        /// <param name="longueurCompte">longueur comptable du compte</param>
        /// <param name="dateValidation">Date de validation du tableau de bord si le tableau est en mode compilé, null sinon</param>
        /// <returns>la liste des données pour chaque période</returns>
        [OperationContract]
        BusinessResult<List<DonneesPeriodeTableauBord>> ObtenirDonneesTableauBord(int tableauBordDomaineId, Guid tableauBordId, int domaineId, Guid dossierId, List<PeriodeCalculTbb> listePeriodeATraiter, int longueurCompte, DateTime? dateValidation);

        /// <summary>
        /// Service permettant d'ajouter un TB dans un domaine
        /// </summary>
        /// <param name="tableau">tableau à ajouter</param>
        /// <returns>Une fiche d'information technique</returns>
        [OperationContract]
        BusinessResult AjouterTableauBord(TableauBord tableau);

        /// <summary>
        /// Service permettant de modifier un TB dans un domaine
        /// </summary>
        /// <param name="tableau">tableau à modifier</param>
        /// <returns>Une fiche d'information technique</returns>
        [OperationContract]
        BusinessResult ModifierTableauBord(TableauBord tableau);

        /// <summary>
        /// Service permettant de supprimer un TB d'un domaine
        /// </summary>
        /// <param name="tableauId">l'identifiant du TB à supprimer</param>
        /// <param name="domaineId">le domaine du TB à supprimer</param>
        /// <returns>Une fiche d'information technique</returns>
        [OperationContract]
        BusinessResult SupprimerTableauBord(Guid tableauId, int domaineId);

        /// <summary>
        /// Valider les visualisations du tableau de bord
        /// </summary>
        /// <param name="tBordDomaineId"> id du domaine du tableau </param>
        /// <param name="tBordId"> id du tableau de bord à valider </param>
        /// <param name="tBordCode"> code du tableau de bord </param>
        /// <param name="tBordPerimetreId"> id du périmètre du tableau </param>
        /// <param name="typeValidation">type de validation à effectuer</param>
        [OperationContract]
        BusinessResult ValiderTableauBord(int tBordDomaineId, Guid tBordId, string tBordCode, Guid? tBordPerimetreId, TypeValidation typeValidation);

        /// <summary>
        /// Service permettant de dupliquer un tableau de bord le long d'une chaine domaine-perimetre
        /// </summary>
        /// <param name="ancienTableauBordId">Id du tableau de bord à dupliquer</param>
        /// <param name="ancienTableauBordDomaineId">Domaine du tableau de bord source</param>
        /// <param name="tableauBordCibleLibelle">Libelle du tableau de bord cible</param>
        /// <param name="tableauBordCibleCode">Code du tableau de bord cible</param>
        /// <param name="tableauBordCiblePerimetreId">Identifiant du périmètre cible sur lequel la duplication doit être faite</param>
        /// <param name="tableauBordCibleDomaineId">Identifiant du domaine cible sur lequel la duplication doit être faite</param>
        /// <returns>le tableau dupliqué</returns>
        [OperationContract]
        BusinessResult<TableauBord> DupliquerTableauBord(Guid ancienTableauBordId, int ancienTableauBordDomaineId,
                                                        string tableauBordCibleLibelle, string tableauBordCibleCode, Guid tableauBordCiblePerimetreId, int tableauBordCibleDomaineId);

        /// <summary>
        /// Modifie l'état visualisable du tableau de bord pour le domaine spécifié
        /// </summary>
        /// <param name="domaineId">identifiant du domaine du tableau de bord</param>
        /// <param name="tableauBordDomaineId">identifiant du domaine où le tableau doit être modifié</param>
        /// <param name="tableauBordId">Identifiant du tableau de bord</param>
        /// <param name="estVisualisable">Est-ce que le tableau de bord doit être visualisé pour le domaine ciblé</param>
        /// <param name="estActif">Est-ce que le tableau de bord doit être actif pour le domaine ciblé</param>
        /// <param name="dtModif">date de modification</param>
        [OperationContract]
        BusinessResult ModifierVisualisationDomaine(int domaineId, int tableauBordDomaineId, Guid tableauBordId, bool estVisualisable, bool estActif, DateTime dtModif);

        /// <summary>
        /// Modifie la visualisation du tableau de bord pour le domaine et l'identifiant du dossier spécifiés
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine du tableau de bord</param>
        /// <param name="dossierId">Identifiant du dossier où le tableau doit être modifié</param>
        /// <param name="tbBordPerimetreId">Identifiant du tableau de bord</param>
        /// <param name="tbBordCode">Code du tableau de bord</param>
        /// <param name="estVisualisable">Est-ce que le tableau de bord doit être visualisé pour le dossier cible</param>
        /// <param name="dtModif">date de modification</param>
        [OperationContract]
        BusinessResult ModifierVisualisationDossier(int domaineId, Guid dossierId, Guid tbBordPerimetreId, string tbBordCode, bool estVisualisable, DateTime dtModif);

        /// <summary>
        /// Service permettant de calculer la balance pour les tableaux de bord du dossier
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="periodes">liste des périodes à calculer</param>
        /// <param name="tableaux">liste des tableaux de bord à calculer</param>
        /// <param name="longeurCompte">longeur du compte de l'exercice</param>
        /// <returns>la balance des comptes générée pour le calcul de la balance tableau de bord</returns>
        [OperationContract]
        BusinessResult<List<LigneBalanceTableauBord>> CalculerBalanceTableauBord(int domaineId, Guid dossierId, List<PeriodeCalculTbb> periodes, List<TableauBord> tableaux, int longeurCompte);

        /// <summary>
        /// Service permettant de filtrer la liste des TDB en paramètre en fonction du périmètre du dossier en cours "dossierId",
        /// et du type de prestataire associé au téléservice "TS_TDB"
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier en cours</param>
        /// <param name="listeTableauBord">Liste des tableaux de bord à filtrer</param>
        /// <returns>BusinessResult contenant la liste de TDB filtrée</returns>
        [OperationContract]
        BusinessResult<List<TableauBord>> FiltrerListeTDBSurConditions(Guid dossierId, List<TableauBord> listeTableauBord);

        /// <summary>
        /// Charger la liste des activités dans la table Tiers
        /// </summary>
        [OperationContract]
        BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.Activite>> ChargerListeActivite();

        /// <summary>
        /// Charger la liste des types de revenus dans la table Tiers
        /// </summary>
        [OperationContract]
        BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu>> ChargerListeCategoriesRevenu();

        /// <summary>
        /// Charger la liste des types de services dans la table Tiers
        /// </summary>
        [OperationContract]
        BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>> ChargerListeCategorieService();

        /// <summary>
        /// Charger la liste des types juridiques dans la table Tiers
        /// </summary>
        [OperationContract]
        BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>> ChargerListeCategoriesJuridiques();

        /// <summary>
        /// Charger la liste des régimes fiscaux dans la table Tiers
        /// </summary>
        [OperationContract]
        BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal>> ChargerListeRegimeFiscal();

        /// <summary>
        /// Charger la date de la dernière compilation des tableaux de bord
        /// </summary>
        [OperationContract]
        BusinessResult<DateTime?> ChargerDateValidationTableauBord(Guid dossierId);

        /// <summary>
        /// Modifier la date de la dernière compilation des tableaux de bord
        /// </summary>
        [OperationContract]
        BusinessResult ModifierDateValidationTableauBord(Guid dossierId, DateTime? dateValidationTableauBord);
    }
}
