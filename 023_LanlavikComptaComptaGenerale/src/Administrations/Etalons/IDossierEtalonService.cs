using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Service permettant de gérer les dossiers étalon
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDossierEtalonService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de charger un dossier étalon à partir de son Id
        /// </summary>
        /// <param name="dossierEtalonId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<DossierEtalon> ChargerDossierEtalon(Guid dossierEtalonId, int domaineId);

        /// <summary>
        /// Méthode permettant d'enregistrer un dossier étalon
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerDossierEtalon(DossierEtalon dossierEtalon);

        /// <summary>
        /// Méthode permettant de charger la liste des dossiers étalon
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalon();

        /// <summary>
        /// Méthode permettant de charger la liste des dossier étalon passé en liste
        /// </summary>
        /// <param name="listeACharger">Liste des étalons à charger</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalonParListe(List<Guid> listeACharger);

        /// <summary>
        /// Méthode permettant de charger la liste des id des dossiers étalon avec leur repertoire cpta associé
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dictionary<Guid, Tuple<string, string>>> ChargerListeIdDossierEtalonRepcta();

        /// <summary>
        /// Méthode qui permet de charger la liste des liens entre le dossier étalon et un dossier base
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalon(Guid dossierId);

        /// <summary>
        /// Méthode qui permet de charger la liste des liens entre le dossier étalon et un dossier base d'un rôll passé en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalonParRole(Guid dossierId, RoleEtalon role);

        /// <summary>
        /// Méthode qui permet de charger la liste des étalons aptes pour un envoi PIM
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DossierEtalon>> ChargerListeEtalonsAptesPourEnvoiPlateforme();

        /// <summary>
        /// Methode pour charger la liste des dossiers associés à un étalon 
        /// </summary>
        /// <returns>RetourBase</returns>
        [OperationContract]
        BusinessResult<List<Dossier>> ChargerListeDossierEnLienValideAvecEtalon(Guid dossierEtalonId, int domaineEtalonId, bool traiterDomaineCommun, NiveauContenuDossier niveauContenuDossier, List<RoleEtalon> listeRoleEtalon);

        /// <summary>
        /// Méthode permettant de vérifier si le lien de l'étalon passé en paramètre sur le dossier passé en paramètre
        /// Existe, dans ce cas, analyse la validité du lien
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult VerifierLienDossierEtalon(Guid dossierId);

        /// <summary>
        /// Méthode permettant d'enregistrer la liste des lien étalon
        /// </summary>
        /// <param name="listeLien"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerListeLienDossierEtalon(List<LienDossierEtalon> listeLien, Guid dossierId);

        /// <summary>
        /// Méthode permettant d'enregistrer la liste des lien étalon dans le cadre d'un migration multidossier
        /// </summary>
        /// <param name="listeLien"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerListeLienDossierEtalonMultiDossier(List<LienDossierEtalon> listeLien);

        /// <summary>
        /// Méthode permettant d'obtenir les autorisations d'un étalon sur le dossier en cours
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<PropAutorisationEtalon> DonnerAutorisationsEtalon(Guid dossierId);

        /// <summary>
        /// Méthode permettant de recoder un dossier étalon
        /// </summary>
        /// <param name="dossierEtalonId">Id du dossier étalon à recoder</param>
        /// <param name="nouveauCode">Nouveau code du dossier étalon à recoder</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult RecodifierDossierEtalon(Guid dossierEtalonId, string nouveauCode);

        /// <summary>
        /// Méthode permettant de purger les lien non validés
        /// </summary>
        /// <param name="dossierId">L'id du dossier dont on souhaite purger les lien non valides</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult PurgerLiensNonValides(Guid dossierId);

        /// <summary>
        /// Méthode permettant d'indiquer si un dossier étalon est attribué à un dossier
        /// </summary>
        /// <param name="codeDossierEtalon"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstDossierEtalonUtiliseParCode(string codeDossierEtalon);

        /// <summary>
        /// Méthode permettant de supprimer les résidus de dossier étalon
        /// </summary>
        /// <param name="idDossierEtalon"></param>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerResidusDossierEtalon(Guid idDossierEtalon, string codeDossier);
    }
}
