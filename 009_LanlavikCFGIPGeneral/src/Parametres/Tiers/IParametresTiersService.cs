using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Service en charge de la lecture et l'écriture de données paramétrables partagées dans i-Series
    /// </summary>
    [ServiceContract]
    [ServiceModel.StandardFaults]
    public interface IParametresTiersService : ServiceModel.IServiceBase
    {

        /// <summary>
        /// Lit la liste sur les APE2 présents dans le Data Cube
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des APE2</returns>
        [OperationContract]
        List<APE2> LireListeAPE2(out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste sur les Categories de revenu
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des Categories de revenu</returns>
        [OperationContract]
        List<CategorieRevenu> LireListeCategoriesRevenu(out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des régimes fiscaux dans le Data Cube
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des régimes fiscaux</returns>
        [OperationContract]
        List<RegimeFiscal> LireListeRegimeFiscal(out BusinessResult businessResult);
        
        /// <summary>
        /// Lit la liste des pays dans le Data Cube
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des régimes pays</returns>
        [OperationContract]
        List<Pays> LireListePays(out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des communes en base de données:
        /// pour chaque pays, renvoi la liste des Communes A_PARTIR_DE l'identifiant fourni
        /// </summary>
        /// <param name="idAPartirDe">AnchorID où commencer la lecture.
        /// Si null: la lecture commence au début de la liste</param>
        /// <param name="idSuivant">Paramètre de sortie: AnchorID pour la prochaine ligne à lire;
        /// uniquement renseigné si une prochaine ligne existe, null sinon</param>
        /// <returns>Résultat du traitement business effectué et la liste des communes</returns>
        [OperationContract]
        BusinessResult<List<Commune>> LireListeCommunes(Guid? idAPartirDe, out Guid? idSuivant);

        /// <summary>
        /// Lit les parametres d'une commune à partir d'un filtre
        /// </summary>
        /// <param name="filtre">Filtre permettant de déterminer quelle commune lire</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>Les paramètres de la commune correspondante</returns>
        [OperationContract]
        Commune LireCommune(City filtre, out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des Titres de Civilité en base de données.
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des titres</returns>
        [OperationContract]
        List<Titre> LireListeTitres(out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des CPF dans le Data Cube
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des CPF</returns>
        [OperationContract]
        List<CPF> LireListeCPF(out BusinessResult businessResult);
        /// <summary>
        /// Lit la liste des Départements dans le Data Cube
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>La liste des Départements</returns>
        [OperationContract]
        List<Departement> LireListeDepartements(out BusinessResult businessResult);

        /// <summary>
        /// Enregistre la liste de Titres de Civilité stockée dans le Data Cube
        /// </summary>
        /// <param name="listeTitresAjoutes">Titres de Civilité à rajouter en base de données</param>
        /// <param name="listeTitresModifies">Titres de Civilité à mettre à jour en base de données</param>
        /// <param name="listeTitresSupprimes">Titres de Civilité à supprimer en base de données</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        [OperationContract]
        void EnregistrerListeTitres(List<Titre> listeTitresAjoutes, List<Titre> listeTitresModifies, List<Titre> listeTitresSupprimes, out BusinessResult businessResult);

        /// <summary>
        /// Indique si un titre est utilisé
        /// </summary>
        /// <param name="titre">Titre dont on veut savoir si il est utilisé ou non</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>True si le titre est utilisé</returns>
        /// <returns>False sinon</returns>
        [OperationContract]
        bool TitreEstUtilise(Titre titre, out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des codes NAFU en base de donnée.
        /// </summary>
        /// <returns>Résultat du traitement business effectué et la liste des codes NAFU.</returns>
        [OperationContract]
        BusinessResult<List<NAFU>> LireListeNAFU();

        /// <summary>
        /// Lit la liste des fonctions interlocuteurs en base de données.
        /// </summary>
        /// <returns>Résultat du traitement business effectué et la liste des fonctions interlocuteurs.</returns>
        [OperationContract]
        BusinessResult<List<FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs();

        /// <summary>
        /// Enregistre la liste de fonctions interlocuteurs stockées dans le Data Cube
        /// </summary>
        /// <param name="listeFonctionsAjoutees">Les fonctions à rajouter</param>
        /// <param name="listeFonctionsModifiees">Les fonctions à modifier</param>
        /// <param name="listeFonctionsSupprimees">Les fonctions à supprimer</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        [OperationContract]
        void EnregistrerListeFonctionsInterlocuteurs(List<FonctionInterlocuteur> listeFonctionsAjoutees, List<FonctionInterlocuteur> listeFonctionsModifiees, List<FonctionInterlocuteur> listeFonctionsSupprimees, out BusinessResult businessResult);

        /// <summary>
        /// Indique si une fonction d'interlocuteurs est utilisée par un tiers (soit personne physique soit contact entreprise)
        /// </summary>
        /// <param name="fonction">Fonction dont on veut savoir si elle est utilisée ou non</param>
        /// <param name="businessResult">Le résultat du traitement business effectué</param>
        /// <returns>True si la fonction est utilisée; False sinon</returns>
        [OperationContract]
        bool FonctionEstUtilise(FonctionInterlocuteur fonction, out BusinessResult businessResult);

        /// <summary>
        /// Lit la liste des catégories juridiques en base de données,
        /// triées par ordre alphabétique du code
        /// </summary>
        /// <returns>Résultat du traitement business effectué et la liste des catégories juridiques</returns>
        [OperationContract]
        BusinessResult<List<CategorieJuridique>> LireListeCategorieJuridique();

        /// <summary>
        /// Lit la catégorie juridique ayant le code corespondant en base de données
        /// </summary>
        /// <param name="code">Le code de la catégories juridique à lire</param>
        /// <returns>Résultat du traitement business effectué et La catégorie juridique lue</returns>
        [OperationContract]
        BusinessResult<CategorieJuridique> LireCategorieJuridique(string code);

        /// <summary>
        /// Lit la liste des Régimes TVA en base de données.
        /// </summary>
        /// <returns>Résultat du traitement business effectué et la liste des Régimes TVA</returns>
        [OperationContract]
        BusinessResult<List<RegimeFiscalTVA>> LireListeRegimeFiscalTVA();

        /// <summary>
        /// Lit la liste des Catégories de Service en base de données,
        /// avec une recherche optionnelle sur un nom partiel.
        /// </summary>
        /// <returns>Résultat du traitement business effectué et la liste des Catégories de Services</returns>
        [OperationContract]
        BusinessResult<List<CategorieService>> LireListeCategorieService();

        /// <summary>
        /// Ajoute, modifie et supprime les catégories de service de la base
        /// </summary>
        /// <param name="listeCategorieServiceAjoutes">catégories de service à ajouter</param>
        /// <param name="listeCategorieServiceModifies">catégories de service à modifier</param>
        /// <param name="listeIdCategorieServiceSupprimes">liste des identifiants des catégorie de services à supprimer</param>
        /// <returns>Le résultat du traitement business effectué</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCategorieService(IList<CategorieService> listeCategorieServiceAjoutes, IList<CategorieService> listeCategorieServiceModifies, IList<Guid> listeIdCategorieServiceSupprimes);

        /// <summary>
        /// Indique si une catégorie de service est utilisée sur des tiers.
        /// </summary>
        /// <param name="id">Identifiant de la catégorie de service concernée.</param>
        /// <returns>True si la catégorie de service est utilisée sur des tiers, sinon false.</returns>
        [OperationContract]
        BusinessResult<bool> CategorieServiceEstUtilise(Guid id);

        /// <summary>
        /// Lit la liste des activités dans le Data Cube sous forme d'objets activités.
        /// </summary>
        /// <returns>Résultat du traitement business effectué et la liste des activités.</returns>
        [OperationContract]
        BusinessResult<List<Activite>> LireListeActivite();

        /// <summary>
        /// Indique si une activité est utilisée sur des tiers.
        /// </summary>
        /// <param name="idActivite">Identifiant de l'activité concernée.</param>
        /// <returns>Résultat du traitement business effectué.</returns>
        [OperationContract]
        BusinessResult<bool> VerifieUtilisationActivite(Guid idActivite);

        /// <summary>
        /// Met à jour la liste des activité dans le data cube
        /// </summary>
        /// <param name="listeActivitesAjoutes"> Liste d'activités à ajouter</param>
        /// <param name="listeActivitesModifies"> Liste d'activités modifiées</param>
        /// <param name="listeActivitesSupprimes"> Liste d'activités supprimées</param>
        [OperationContract]
        BusinessResult EnregistrerListeActivites(IList<Activite> listeActivitesAjoutes, IList<Activite> listeActivitesModifies, IList<Guid> listeActivitesSupprimes);

        /// <summary>
        /// Lit les paramètres d'un titre de civilité
        /// </summary>
        /// <param name="titre">titre de civilité à lire</param>
        /// <returns>Le titre lu en base</returns>
        /// <returns>Un bussiness resulte</returns>
        [OperationContract]
        BusinessResult<Titre> LireTitre(Titre titre);

        /// <summary>
        /// Lit le booléen attestant si un dossier de facturation est lié ou non à elreNex
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine fonctionnel</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Le booléen attestant si un dossier de facturation est lié ou non à elreNex</returns>
        [OperationContract]
        BusinessResult<bool> ChargerDossierEstLieElreNex(int domaineId, Guid dossierId);

        /// <summary>
        /// Lit le type de facturation électronique reçue pour un client
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine fonctionnel</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Le type de facturation électronique reçue pour un client</returns>
        [OperationContract]
        BusinessResult<int> ChargerTypeFacturationElectroniqueClient(int domaineId, Guid dossierId);

        /// <summary>
        /// Supprime un type de convention
        /// </summary>
        /// <param name="typeConventionId">Le type de convention à supprimer</param>
        [OperationContract]
        BusinessResult SupprimerTypeConvention(Guid typeConventionId);

        /// <summary>
        /// Vérifie si un type de convention peut être supprimé
        /// </summary>
        /// <param name="typeConventionId">Le type de convention it sera vérifié</param>
        /// <returns>True si suppression possible, false sinon</returns>
        [OperationContract]
        BusinessResult<bool> EstTypeConventionSupprimable(Guid typeConventionId);

        /// <summary>
        /// Lit les informations d'un type de convention
        /// </summary>
        /// <param name="typeConvention">Le type de convention à lire</param>
        [OperationContract]
        BusinessResult<TypeConvention> LireTypeConvention(TypeConvention typeConvention);

        /// <summary>
        /// Lit la liste des convention à partir d'un filtre
        /// </summary>
        /// <param name="filtre">Le filtre</param>
        [OperationContract]
        BusinessResult<List<TypeConvention>> LireListeTypeConvention(FiltreTypeConvention filtre);

        /// <summary>
        /// Ajoute une convention à la base
        /// </summary>
        /// <param name="listeTypeConvention">Liste de convention à ajouter</param>
        [OperationContract]
        BusinessResult AjouterTypeConvention(IEnumerable<TypeConvention> listeTypeConvention);

        /// <summary>
        /// Modifie des conventions en base
        /// </summary>
        /// <param name="listeTypeConvention">Liste de convention à modifier</param>
        [OperationContract]
        BusinessResult ModifierTypeConvention(IEnumerable<TypeConvention> listeTypeConvention);

        /// <summary>
        /// Enregistre une liste de convention
        /// </summary>
        /// <param name="listeAjout">ajouts</param>
        /// <param name="listeModif">modifications</param>
        /// <param name="listeSuppr">suppressions</param>
        [OperationContract]
        BusinessResult EnregistrerTypeConvention(IEnumerable<TypeConvention> listeAjout, IEnumerable<TypeConvention> listeModif, IEnumerable<Guid> listeSuppr);

        /// <summary>
        /// Vérifie si un code est déjà existant
        /// </summary>
        /// <param name="code">Le code à tester</param>
        /// <returns>True si le code est déjà existant</returns>
        [OperationContract]
        BusinessResult<bool> ExisteCodeTypeConvention(string code);
    }
}
