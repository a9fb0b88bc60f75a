using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    ///     Interface du service de paramétrage des TVA
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITVAService : Lanlavik.ServiceModel.IServiceBase, IPreferenceValeurService<CO_PrefTVA>, IPreferenceComptaService<TypeParametrageTVA>
    {

        /// <summary>
        ///     Charger les codes TVA de l'entreprise d'un dossier
        /// </summary>
        /// <param name="domaineId">La sous-service</param>
        /// <param name="dossierId">Le dossier</param>
        [OperationContract]
        BusinessResult<List<TVA>> ChargerListeTVA(int? domaineId, Guid dossierId);

        /// <summary>
        /// Charger les codes TVA de l'entreprise d'un dossier
        /// Par id
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeTvaId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<TVA>> ChargerListeTVAParId(Guid dossierId, IEnumerable<Guid> listeTvaId);

        /// <summary>
        /// Charger les code TVA qui ont des exercices dans l'état ouvert ou creation pour les parametres
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="listeTvaId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<TVA>> ChargerListeTVAParIdSelonExo(Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeTvaId);

        /// <summary>
        ///  Charger les codes TVA de l'entreprise d'un dossier, filtré suivant les préparations commerciales réalisées avec les états d'exercices passés en paramètre
        /// </summary>
        /// <param name="domaineId">La sous-service.</param>
        /// <param name="dossierId">Le dossier.</param>
        /// <param name="exerciceId">L'exercice</param>
        /// <param name="listeEtatExercice">La liste des états d'exercice concernes</param>
        [OperationContract]
        BusinessResult<List<TVA>> ChargerListeTVASelonEtatExo(int? domaineId, Guid dossierId, Guid exerciceId, List<EtatExercice> listeEtatExercice);

        /// <summary>
        /// Mettre a jour les codes TVA
        /// </summary>
        /// <param name="tvaAjoutees">Les code TVAs ajoutés</param>
        /// <param name="tvaModifiees">Les code TVAs modifiés</param>
        /// <param name="tvaSupprimees">Les code TVAs supprimés</param>
        [OperationContract]
        BusinessResult EnregistrerListeTVA(List<TVA> tvaAjoutees, List<TVA> tvaModifiees, List<TVA> tvaSupprimees);

        /// <summary>
        /// Charger la tva par id
        /// </summary>
        [OperationContract]
        BusinessResult <TVA> ChargerTvaParId(Guid dossierId, Guid tvaId);

        /// <summary>
        /// Charger la tva par id
        /// </summary>
        [OperationContract]
        BusinessResult<TVA> ChargerTVADepuisEtalonParId(Guid dossierEtalonId, int domaineEtalonId, Guid tvaEtalonId);

        /// <summary>
        /// Charger la TVA par code dans le dossier actif
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="codeTVA"></param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerTvaParCode1")]
        BusinessResult<TVA> ChargerTvaParCode(Guid dossierId, string codeTVA);

        /// <summary>
        /// Charger la TVA par code dans le dossier actif au domaine donné en paramètre
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="codeTVA"></param>
        /// <returns></returns>
        [OperationContract(Name = "ChargerTvaParCode2")]
        BusinessResult<TVA> ChargerTvaParCode(int domaineId,Guid dossierId, string codeTVA);

        /// <summary>
        /// Détermine si la TVA envoyée peut-être supprimée
        /// </summary>
        /// <param name="tva"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstSupprimableCodeTVA(TVA tva);

        /// <summary>
        /// Détermine si la TVA envoyée peut-être modifiée, via son numéro de compte
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstModifiableCodeTVA(TVA tva, Guid exoDefautId);

        /// <summary>
        /// Détermine si la TVA est un code TVA en tant que préférence de compte général
        /// </summary>
        /// <param name="tva"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EstCodeTVAParDefautDeCompte(TVA tva);

        /// <summary>
        /// Charger les TVAs étalon
        /// </summary>
        /// <param name="dossierId">Le dossier de paramétrages</param>
        [OperationContract]
        BusinessResult<List<TVAEtalon>> ChargerListeTvaEtalon(Guid dossierId);

        /// <summary>
        /// Créer une TVA depuis le dossier étalon et un exercice donné.
        /// </summary>
        /// <param name="dossierCibleId">Le dossier qui gagne une nouvelle TVA.</param>
        /// <param name="exerciceId">L'exercice de la TVA à créer</param>
        /// <param name="tvaEtalonId">La TVAEtalon à copier.</param>
        /// <param name="dossierEtalonId">Le dossier étalon.</param>
        /// <param name="domaineEtalonId">Le domaine étalon.</param>
        /// <param name="tailleNumeroCompteDossier">La taille des numéros de compte du dossier courant.</param>
        /// <returns>La TVA créé.</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerTvaDepuisEtalon(Guid dossierCibleId,Guid exerciceId, Guid tvaEtalonId, Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier);

        /// <summary>
        /// Créer une TVA depuis le dossier étalon et un exercice donné.
        /// </summary>
        /// <param name="dossierCibleId">Le dossier qui gagne une nouvelle TVA.</param>
        /// <param name="exerciceId">L'exercice de la TVA à créer</param>
        /// <param name="codeTva">Le code TVA étalon à copier.</param>
        /// <param name="dossierEtalonParDefautId">Le dossier étalon sinon null.</param>
        /// <param name="domaineEtalonParDefautId">Le domaine étalon sinon null.</param>
        /// <param name="tailleNumeroCompteDossier">La taille des numéros de compte du dossier courant.</param>
        /// <returns>La TVA créée.</returns>
        [OperationContract]
        BusinessResult<ResultatCreation> CreerTvaDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceId, string codeTva,
            Guid? dossierEtalonParDefautId, int? domaineEtalonParDefautId, int tailleNumeroCompteDossier);


        /// <summary>
        ///     Obtient le compte comptable associé au code tva.
        /// </summary>
        /// <param name="dossierEtalonId">L'identifiant du dossier étalon</param>
        /// <param name="compteTvaId">l'identifiant du compte tva</param>
        /// <returns>Le compte comptable associé</returns>
        [OperationContract]
        BusinessResult<string> ObtenirCptAssocieTvaEtalon(Guid dossierEtalonId, Guid compteTvaId);

        /// <summary>
        /// Met à jour la TVA auto liquidation
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="tvaId"></param>
        /// <param name="tvaAutoLiquidationId"></param>
        [OperationContract]
        BusinessResult MettreAJourTVAAutoLiquidation(Guid dossierId, Guid tvaId, Guid tvaAutoLiquidationId);

        /// <summary>
        /// Créer la TVA dans l'exo depuis l'étalon.
        /// </summary>
        /// <param name="dossierId">Dossier</param>
        /// <param name="exerciceId">Exercice</param>
        /// <param name="codeTVA">Code TVA</param>
        /// <param name="tailleNoCompte">La taille des numéros de compte.</param>
        [OperationContract]
        BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(Guid dossierId, Guid exerciceId, string codeTVA, int tailleNoCompte);

        /// <summary>
        /// Nettoyer les TVA de l'exercice ouvert si elles ne sont pas utilisées
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="codeTVA"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult NettoyerTVA(Guid dossierId, string codeTVA, Guid exerciceId);
    }
}
