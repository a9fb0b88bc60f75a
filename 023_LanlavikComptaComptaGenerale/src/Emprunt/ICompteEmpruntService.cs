namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Service relatif aux comptes d'emprunts
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteEmpruntService : IServiceBase
    {
        /// <summary>
        /// Charge uniquement les comptes d'emprunts du DOSSIER
        /// </summary>
        /// <param name="criteresEtendue">Les comptes du dossier avec ou sans SYSTEME</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="typeDossierCode">code du type de dossier</param>
        /// <param name="comptesSupprimes">A la sortie, indique si des comptes ont été supprimés pour mauvais type de dossier</param>
        /// <param name="businessResult">Resultat de la méthode</param>
        /// <returns>Liste des comptes d'emprunts</returns>
        [OperationContract]
        List<CompteEmprunt> ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteEmprunt criteresEtendue, Guid dossierId, string typeDossierCode, out bool comptesSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Charge uniquement les comptes d'emprunts du DOSSIER avec ou SANS le radical par défaut (0000:DOMAINE)
        /// </summary>
        /// <param name="criteresEtendue">Les comptes du dossier avec ou sans le radical par défaut</param>
        /// <param name="dossierId">Id du dossier cible</param>
        /// <param name="businessResult">Resultat de la méthode</param>
        /// <returns>Liste de compte emprunt du dossier</returns>
        [OperationContract]
        List<CompteEmprunt> ChargerListeCompteEmprunt(EnumCriteresEtendueCompteEmprunt criteresEtendue, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Charge un compte emprunt avec ou sans radical par défaut
        /// </summary>
        /// <param name="criteresEtendue">Les comptes du dossier avec ou sans le radical par défaut</param>
        /// <param name="idCompteEmprunt">Identifiant du compte emprunt</param>
        /// <param name="dossierId">Identifiant du dossier cible</param>
        /// <param name="businessResult">Résultat de la méthode</param>
        /// <returns>Compte emprunt</returns>
        [OperationContract]
        CompteEmprunt ChargerCompteEmprunt(EnumCriteresEtendueCompteEmprunt criteresEtendue, Guid idCompteEmprunt, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Enregistre un compte d'emprunt en base
        /// </summary>
        /// <param name="compteEmprunt">compte emprunt à enregistrer</param>
        /// <param name="criteresEtendue">les criteres d'étendue pour les comptes d'emprunt</param>
        /// <param name="businessResult">Résultat de la méthode</param>
        /// <returns>Compte emprunt enregistré</returns>
        [OperationContract]
        CompteEmprunt EnregistrerCompteEmprunt(CompteEmprunt compteEmprunt, EnumCriteresEtendueCompteEmprunt criteresEtendue, out BusinessResult businessResult);

        /// <summary>
        /// Supprime un compte d'emprunt de la base via son identifiant
        /// </summary>
        /// <param name="idCompteEmprunt">Identifiant compte d'emprunt</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="businessResult">Resultat de la méthode</param>
        [OperationContract]
        void SupprimerCompteEmprunt(Guid idCompteEmprunt, Guid dossierId, out BusinessResult businessResult);

        /// <summary>
        /// Méthode permettant d'obtenir la compte d'emprunt à partir d'un compte de comptabilité générale
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier pour lequel chargé les comptes d'emprunt</param>
        /// <param name="compteComptaGenerale">Le compte de comptabilité générale</param>
        /// <param name="br">Un résultat de traitement</param>
        /// <returns>Le compte d'emprunt</returns>
        [OperationContract]
        Guid ObtenirCompteEmpruntAPartirCompteComptaGenerale(
            Guid dossierId,
            string compteComptaGenerale,
            out BusinessResult br);

        /// <summary>
        /// Charge la liste des comptes d'emprunts au complet pour le dossier (avec etalon et standard)
        /// </summary>
        /// <remarks>Les radicaux par défaut sont aussi reprit. les données sont vues comme toutes propre au dossier</remarks>
        /// <param name="criteresEtendue">L'étendue des comptes d'emprunt</param>
        /// <param name="idTiersEntreprise">L'identifiant tiers entreprise du dossier</param>
        /// <param name="idEtalon">Id du dossier étalon</param>
        /// <param name="domaineEtalonId">le domaine id du dossier</param>
        /// <param name="typeDossierCode">Le type de dossier</param>
        /// <param name="tailleCompte">Taille du radical</param>
        /// <param name="businessResult">Résultat de la méthode</param>
        /// <returns>La liste de comptes d'emprunts</returns>
        [OperationContract]
        List<CompteEmprunt> ChargerListeCompteEmpruntComplet(EnumCriteresEtendueCompteEmprunt criteresEtendue, Guid idTiersEntreprise, Guid idEtalon, int? domaineEtalonId, string typeDossierCode, int tailleCompte, out BusinessResult businessResult);

        /// <summary>
        /// Charge la liste des comptes d'emprunts au complet pour le dossier (avec etalon et standard)
        /// </summary>
        /// <remarks>Les radicaux par défaut sont aussi reprit. les données sont vues comme toutes propre au dossier</remarks>
        /// <param name="criteresEtendue">L'étendue des comptes d'emprunt</param>
        /// <param name="idTiersEntreprise">L'identifiant tiers entreprise du dossier</param>
        /// <param name="idEtalon">Id du dossier étalon</param>
        /// <param name="domaineEtalonId">le domaine id du dossier</param>
        /// <param name="typeDossierCode">Le type de dossier</param>
        /// <param name="tailleCompte">Taille du radical</param>
        /// <param name="listRadicalDossier">La liste radicaux du dossier courant</param>
        /// <param name="listRadicalEtalon">La liste radicaux du dossier d'étalon</param>
        /// <param name="listRadicalStandard">La liste radicaux du dossier standard</param>
        /// <param name="businessResult">Résultat de la méthode</param>
        /// <returns>La liste de comptes d'emprunts</returns>
        [OperationContract]
        List<CompteEmprunt> ChargerListeCompteEmpruntCompletAvecRetourRadicaux(EnumCriteresEtendueCompteEmprunt criteresEtendue, Guid idTiersEntreprise, Guid idEtalon, int? domaineEtalonId, string typeDossierCode, int tailleCompte, out List<RadicalEmprunt> listRadicalDossier, out List<RadicalEmpruntEtalon> listRadicalEtalon, out List<RadicalEmpruntStandard> listRadicalStandard, out BusinessResult businessResult);
    }
}
