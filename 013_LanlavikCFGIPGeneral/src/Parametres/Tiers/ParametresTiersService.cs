using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.PostalAddress;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Service pour la page paramétrales
    /// </summary>
    public class ParametresTiersService : Lanlavik.ServiceModel.ServiceBase, IParametresTiersService
    {
        /// <returns>le résultat de la fonction </returns>
        /// <summary>
        /// Lires the liste APE2.
        /// </summary>
        /// <param name="businessResult">The business result.</param>
        /// <returns>dictionnaire</returns>
        public List<APE2> LireListeAPE2(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // The wrapper copies the messages of the typed result into a fresh BusinessResult and
            // returns Value alone. Value is returned even when errors were merged, so callers must
            // test businessResult before using the list.
            BusinessResult<List<APE2>> retour = LireListeAPE2();
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// LES PARAMETRES SPECIFIQUE TIERS
        /// </summary>
        /// <returns>dictionnaire</returns>
        public BusinessResult<List<APE2>> LireListeAPE2()
        {
            return ParametresTiersDalSql.LireListeAPE2();
        }

        /// <returns>le résultat de la fonction </returns>
        /// <summary>
        /// Lires the liste categories revenu.
        /// </summary>
        /// <param name="businessResult">The business result.</param>
        /// <returns>dictionnaire</returns>
        public List<CategorieRevenu> LireListeCategoriesRevenu(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<List<CategorieRevenu>> retour = LireListeCategoriesRevenu();
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Lires the liste categories revenu.
        /// </summary>
        /// <returns>dictionnaire</returns>
        public BusinessResult<List<CategorieRevenu>> LireListeCategoriesRevenu()
        {
            return ParametresTiersDalSql.LireListeCategoriesRevenu();
        }

        /// <returns>le résultat de la fonction </returns>
        /// <summary>
        /// Lires the liste regime fiscal.
        /// </summary>
        /// <param name="businessResult">The business result.</param>
        /// <returns>dictionnaire</returns>
        public List<RegimeFiscal> LireListeRegimeFiscal(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<List<RegimeFiscal>> retour = LireListeRegimeFiscal();
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Lires the liste regime fiscal.
        /// </summary>
        /// <returns>dictionnaire</returns>
        public BusinessResult<List<RegimeFiscal>> LireListeRegimeFiscal()
        {
            return ParametresTiersDalSql.LireListeRegimeFiscal();
        }

        /// <summary>GD_0046
        /// Recuperer la liste des pays
        /// </summary>
        /// <param name="businessResult">Objet du retour des message d'écxécution du service</param>
        /// <returns>liste des pays</returns>
        public List<Pays> LireListePays(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // A null connection makes the data layer open its own connection instead of joining an
            // existing one.
            BusinessResult<List<Pays>> retour = LireListePays(null);
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Recuperer la liste des pays
        /// </summary>
        /// <returns>liste des pays</returns>
        public BusinessResult<List<Pays>> LireListePays()
        {
            return LireListePays(null);
        }

        /// <summary>
        /// Recuperer la liste des pays
        /// </summary>
        /// <param name="connexion">Si le paramètre est à valeur null alors l'execution se realisera avec une nouvelle connexion</param>
        /// <param name="businessResult">Objet du retour des message d'écxécution du service</param>
        /// <returns>liste des pays</returns>
        internal List<Pays> LireListePays(ConnectBase connexion, BusinessResult businessResult)
        {
            businessResult = businessResult ?? new BusinessResult();
            // The connection given by the caller is passed through, so the read can share the
            // caller's connection when one is supplied.
            BusinessResult<List<Pays>> retour = LireListePays(connexion);
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Recuperer la liste des pays
        /// </summary>
        /// <param name="connexion">Si le paramètre est à valeur null alors l'execution se realisera avec une nouvelle connexion</param>
        /// <returns>liste des pays</returns>
        internal BusinessResult<List<Pays>> LireListePays(ConnectBase connexion)
        {
            // This is the only place the country list reaches the data layer; every overload above
            // funnels into it.
            return ParametresTiersDalSql.LireListePays(connexion);
        }

        /// <summary>
        /// Recuperer le pays dont le code correspond à celui en paramètre
        /// </summary>
        /// <param name="connexion">Si le paramètre est à valeur null alors l'execution se realisera avec une nouvelle connexion</param>
        /// <param name="codeIso">Code iso du pays à lire</param>
        /// <returns>Le pays dont le code correspond à celui en paramètre</returns>
        internal BusinessResult<Pays> LirePays(ConnectBase connexion, string codeIso)
        {
            // A null connection here means the lookup runs on a new connection.
            return ParametresTiersDalSql.LirePays(connexion, codeIso);
        }

        /// <summary>
        /// Recuperer le pays dont le code correspond à celui en paramètre
        /// </summary>
        /// <param name="codeIso">Code iso du pays à lire</param>
        /// <returns>Le pays dont le code correspond à celui en paramètre</returns>
        public BusinessResult<Pays> LirePays(string codeIso)
        {
            return LirePays(null, codeIso);
        }

        /// <returns>le résultat de la fonction </returns>
        /// <param name="idAPartirDe">Identifiant à partir duquel a débuté la recherche.</param>
        /// <param name="idSuivant">Identifiant suivant à utiliser pour la prochaine liste de communes.</param>
        /// <param name="businessResult">Le résultat de l'opération.</param>
        /// <summary>
        /// Lires the liste communes.
        /// </summary>
        public List<Commune> LireListeCommunes(Guid? idAPartirDe, out Guid? idSuivant, BusinessResult businessResult)
        {
            businessResult = businessResult ?? new BusinessResult();
            // idSuivant is handed back unchanged from the data layer. Passing it as idAPartirDe on
            // the next call continues the list of towns from where this one stopped.
            BusinessResult<List<Commune>> retour = LireListeCommunes(idAPartirDe, out idSuivant);
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <param name="idAPartirDe">Identifiant à partir duquel a débuté la recherche.</param>
        /// <param name="idSuivant">Identifiant suivant à utiliser pour la prochaine liste de communes.</param>
        /// <summary>
        /// Lires the liste communes.
        /// </summary>
        /// <returns>dictionnaire</returns>
        public BusinessResult<List<Commune>> LireListeCommunes(Guid? idAPartirDe, out Guid? idSuivant)
        {
            // idAPartirDe may be null; the out value is always assigned by this call before it
            // returns.
            return ParametresTiersDalSql.LireListeCommunes(idAPartirDe, out idSuivant);
        }

        /// <returns>le résultat de la fonction </returns>
        /// <param name="filtre">Filtre permettant de valider l'existence de la ville.</param>
        /// <param name="businessResult">Le résultat de l'opération.</param>
        /// <summary>
        /// Lires the commune.
        /// </summary>
        public Commune LireCommune(City filtre, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<Commune> retour = LireCommune(filtre);
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <param name="filtre">Filtre permettant de valider l'existence de la ville.</param>
        /// <summary>
        /// Lires the commune à partir du code postal et de la ville.
        /// </summary>
        /// <returns>dictionnaire</returns>
        public BusinessResult<Commune> LireCommune(City filtre)
        {
            return ParametresTiersDalSql.LireCommune(filtre);
        }

        /// <returns>le résultat de la fonction </returns>
        /// <summary>
        /// Lires the liste departements.
        /// </summary>
        /// <param name="businessResult">The business result.</param>
        public List<Departement> LireListeDepartements(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<List<Departement>> retour = LireListeDepartements();
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Lires the liste departements.
        /// </summary>
        /// <returns>dictionnaire</returns>
        public BusinessResult<List<Departement>> LireListeDepartements()
        {
            return ParametresTiersDalSql.LireListeDepartements();
        }

        /// <returns>le résultat de la fonction </returns>
        /// <summary>
        /// Recuperer la liste des titres
        /// </summary>
        /// <param name="businessResult">Objet du retour des message d'écxécution du service</param>
        public List<Titre> LireListeTitres(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<List<Titre>> retour = LireListeTitres();
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Recuperer la liste des titres
        /// </summary>
        /// <returns>Liste des titres</returns>
        public BusinessResult<List<Titre>> LireListeTitres()
        {
            // The cast fixes which overload receives null, so the read goes to the connection
            // overload with no connection.
            return LireListeTitres((ConnectBase)null);
        }

        /// <summary>
        /// Recuperer la liste des titres
        /// </summary>
        /// <param name="connexion">Connexion courante, si null une nouvelle connexion est utilisee</param>
        /// <returns>Liste des titres</returns>
        public BusinessResult<List<Titre>> LireListeTitres(ConnectBase connexion)
        {
            return ParametresTiersDalSql.LireListeTitres(connexion);
        }

        /// <summary>
        /// Recuperer le titre en parametre
        /// </summary>
        /// <returns>Le titre</returns>
        public BusinessResult<Titre> LireTitre(Titre titre)
        {
            // A null connection makes the title read run on a new connection.
            return LireTitre(titre, (ConnectBase)null);
        }

        /// <summary>
        /// Recuperer le titre en parametre
        /// </summary>
        /// <param name="connexion">Connexion courante, si null une nouvelle connexion est utilisee</param>
        /// <returns>Le titre</returns>
        public BusinessResult<Titre> LireTitre(Titre titre, ConnectBase connexion)
        {
            // The data layer takes the connection first and the title second, the reverse of this
            // method's parameters.
            return ParametresTiersDalSql.LireTitre(connexion, titre);
        }

        /// <returns>le résultat de la fonction </returns>
        /// <summary>
        /// Lire La Liste Des CPF
        /// </summary>
        /// <param name="businessResult">Objet du retour des message d'écxécution du service</param>
        public List<CPF> LireListeCPF(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<List<CPF>> retour = LireListeCPF();
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Lire La Liste Des CPF
        /// </summary>
        /// <returns>La Liste Des CPF</returns>
        public BusinessResult<List<CPF>> LireListeCPF()
        {
            return ParametresTiersDalSql.LireListeCPF();
        }

        /// <param name="businessResult">The business result.</param>
        /// <param name="listeTitresAjoutes">The liste titres ajoutes.</param>
        /// <param name="listeTitresModifies">The liste titres modifies.</param>
        /// <param name="listeTitresSupprimes">The liste titres supprimes.</param>
        /// <summary>
        /// Enregistrer liste titres
        /// </summary>
        public void EnregistrerListeTitres(List<Titre> listeTitresAjoutes, List<Titre> listeTitresModifies, List<Titre> listeTitresSupprimes, out BusinessResult businessResult)
        {
            // The result of the save is assigned directly, so businessResult holds exactly the
            // data layer's messages with nothing added.
            businessResult = EnregistrerListeTitres(listeTitresAjoutes, listeTitresModifies, listeTitresSupprimes);
        }

        /// <param name="listeTitresAjoutes">The liste titres ajoutes.</param>
        /// <param name="listeTitresModifies">The liste titres modifies.</param>
        /// <param name="listeTitresSupprimes">The liste titres supprimes.</param>
        /// <summary>
        /// Enregistrer liste titres
        /// </summary>
        public BusinessResult EnregistrerListeTitres(List<Titre> listeTitresAjoutes, List<Titre> listeTitresModifies, List<Titre> listeTitresSupprimes)
        {
            // The trailing null is passed as the last argument to the data layer, so the save is
            // given no connection from this service.
            return ParametresTiersDalSql.EnregistrerListeTitres(listeTitresAjoutes, listeTitresModifies, listeTitresSupprimes, null);
        }

        /// <returns>le résultat de la fonction </returns>
        public bool TitreEstUtilise(Titre titre, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            // The default null connection is used, so the usage test runs on a new connection.
            BusinessResult<bool> retour = TitreEstUtilise(titre);
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Teste si le titre est utilisé dans l'application
        /// </summary>
        /// <param name="connexion">The connexion.</param>
        /// <param name="titre">Titre à contrôler</param>
        /// <returns>Titre est utilisé</returns>
        public BusinessResult<bool> TitreEstUtilise(Titre titre, ConnectBase connexion = null)
        {
            // The arguments are reordered for the data layer, connection first; connexion defaults
            // to null when omitted.
            return ParametresTiersDalSql.TitreEstUtilise(connexion, titre);
        }

        /// <returns>Résultat pour LireListeNAFU</returns>
        /// <summary>
        /// Retourne la liste des NAFU.
        /// </summary>
        public BusinessResult<List<NAFU>> LireListeNAFU()
        {
            return ParametresTiersDalSql.LireListeNAFU();
        }

        /// <returns>Résultat pour LireNAFU</returns>
        /// <summary>
        /// Retourne le NAFU de code.
        /// </summary>
        /// <param name="code">Code du NAFU demandé</param>
        public BusinessResult<NAFU> LireNAFU(string code)
        {
            return ParametresTiersDalSql.LireNAFU(code);
        }

        /// <returns>Résultat pour LireListeFonctionsInterlocuteurs</returns>
        /// <summary>
        /// Retourne la liste des fonction des interlocuteurs.
        /// </summary>
        public BusinessResult<List<FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs()
        {
            return ParametresTiersDalSql.LireListeFonctionsInterlocuteurs();
        }

        /// <summary>
        /// Procédure d'enregistrement de la liste des fonctions des interlocuteurs
        /// </summary>
        public void EnregistrerListeFonctionsInterlocuteurs(List<FonctionInterlocuteur> listeFonctionsAjoutees, List<FonctionInterlocuteur> listeFonctionsModifiees, List<FonctionInterlocuteur> listeFonctionsSupprimees, out BusinessResult businessResult)
        {
            // The save result becomes businessResult as it is, with no extra merge step.
            businessResult = EnregistrerListeFonctionsInterlocuteurs(listeFonctionsAjoutees, listeFonctionsModifiees, listeFonctionsSupprimees);
        }

        /// <returns>Résultat pour EnregistrerListeFonctionsInterlocuteurs</returns>
        /// <summary>
        /// Procédure d'enregistrement de la liste des fonctions des interlocuteurs
        /// </summary>
        public BusinessResult EnregistrerListeFonctionsInterlocuteurs(List<FonctionInterlocuteur> listeFonctionsAjoutees, List<FonctionInterlocuteur> listeFonctionsModifiees, List<FonctionInterlocuteur> listeFonctionsSupprimees)
        {
            // As for titles, the save receives null as its last argument, so no caller connection
            // is shared.
            return ParametresTiersDalSql.EnregistrerListeFonctionsInterlocuteurs(listeFonctionsAjoutees, listeFonctionsModifiees, listeFonctionsSupprimees, null);
        }

        /// <summary>
        /// Fonction testant si la fonction est utilisée
        /// </summary>
        /// <param name="fonction">Fonction à tester</param>
        /// <returns>La fonction est-elle déjà utilisée?</returns>
        public bool FonctionEstUtilise(FonctionInterlocuteur fonction, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<bool> retour = FonctionEstUtilise(fonction);
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <summary>
        /// Fonction testant si la fonction est utilisée
        /// </summary>
        /// <param name="fonction">Fonction à tester</param>
        /// <returns>La fonction est-elle déjà utilisée?</returns>
        public BusinessResult<bool> FonctionEstUtilise(FonctionInterlocuteur fonction)
        {
            return ParametresTiersDalSql.FonctionEstUtilise(fonction);
        }

        /// <returns>le résultat de la fonction </returns>
        public List<FonctionInterlocuteur> LireListeFonctionsInterlocuteurs(out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();
            BusinessResult<List<FonctionInterlocuteur>> retour = LireListeFonctionsInterlocuteurs();
            businessResult.Merge(retour);
            return retour.Value;
        }

        /// <returns>Résultat pour LireListeCategorieJuridique</returns>
        /// <summary>
        /// Retourne la liste des catégories juridiques.
        /// </summary>
        public BusinessResult<List<CategorieJuridique>> LireListeCategorieJuridique()
        {
            return ParametresTiersDalSql.LireListeCategorieJuridique();
        }

        /// <returns>Résultat pour LireCategorieJuridique</returns>
        /// <summary>
        /// Retourne la catégorie juridique de code.
        /// </summary>
        /// <param name="code">Code de la catégorie juridique demandée</param>
        public BusinessResult<CategorieJuridique> LireCategorieJuridique(string code)
        {
            return ParametresTiersDalSql.LireCategorieJuridique(code);
        }

        /// <returns>la liste des régimes fiscaux de TVA</returns>
        /// <summary>
        /// Retourne la liste des régimes fiscaux de TVA.
        /// </summary>
        public BusinessResult<List<RegimeFiscalTVA>> LireListeRegimeFiscalTVA()
        {
            // The VAT regime list is read with a null argument, which keeps this read independent
            // of any caller connection.
            return ParametresTiersDalSql.LireListeRegimeFiscalTVA(null);
        }

        /// <returns>la liste des activités</returns>
        /// <summary>
        /// Retourne la liste des activités
        /// </summary>
        public BusinessResult<List<Activite>> LireListeActivite()
        {
            // The activity list is likewise read with a null argument.
            return ParametresTiersDalSql.LireListeActivite(null);
        }

        /// <summary>
        /// Recupere la liste des categories de services
        /// </summary>
        public BusinessResult<List<CategorieService>> LireListeCategorieService()
        {
            // The parameterless form passes a null connection on to the connection overload.
            return LireListeCategorieService(null);
        }

        /// <summary>
        /// Recupere la liste des categories de services
        /// </summary>
        public BusinessResult<List<CategorieService>> LireListeCategorieService(ConnectBase connexion)
        {
            return ParametresTiersDalSql.LireListeCategorieService(connexion);
        }

        /// <summary>
        /// Enregistrer La Liste des Catégories de service liés aux activités
        /// </summary>
        public BusinessResult EnregistrerListeCategorieService(IList<CategorieService> listeCategorieServiceAjoutes, IList<CategorieService> listeCategorieServiceModifies, IList<Guid> listeIdCategorieServiceSupprimes)
        {
            // Additions and changes are passed as objects, deletions only as identifiers.
            // CategorieServiceEstUtilise can be called first to learn whether an id is still
            // referenced.
            return ParametresTiersDalSql.EnregistrerListeCategorieService(listeCategorieServiceAjoutes, listeCategorieServiceModifies, listeIdCategorieServiceSupprimes);
        }

        /// <summary>
        /// Controle si la catégorie de service est utilisée
        /// </summary>
        public BusinessResult<bool> CategorieServiceEstUtilise(Guid id)
        {
            return ParametresTiersDalSql.CategorieServiceEstUtilise(id);
        }


        /// <summary>
        /// Controle si l'activité choisi est utilisée dans un tiers
        /// </summary>
        /// <param name="idActivite"></param>
        public BusinessResult<bool> VerifieUtilisationActivite(Guid idActivite)
        {
            // The usage test runs with a null connection and needs only the activity id.
            return ParametresTiersDalSql.VerifieUtilisationActivite(null, idActivite);
        }

        /// <summary>
        /// Enregistrer La Liste des Activité liés au CS
        /// </summary>
        public BusinessResult EnregistrerListeActivites(IList<Activite> listeActivitesAjoutes, IList<Activite> listeActivitesModifies, IList<Guid> listeActivitesSupprimes)
        {
            // The connection argument comes first here and is null. Deleted activities are given
            // by id, in the same shape as the service categories.
            return ParametresTiersDalSql.EnregistrerListeActivites(null, listeActivitesAjoutes, listeActivitesModifies, listeActivitesSupprimes);
        }

        /// <returns>True si le dossier repondu est susceptible de se retrouvé dans ElreNex</returns>
        /// <summary>
        ///Verifier si le domaine en cours et le dossier est en valeur de ElreNex SI
        /// OUI il retourne true
        /// NON il retourne false
        /// </summary>
        /// <param name="domaineId">Id du domaine en cours</param>
        /// <param name="dossierId">Id du dossier sélectionné</param>
        public BusinessResult<bool> ChargerDossierEstLieElreNex(int domaineId, Guid dossierId)
        {
            // The domain is an int id while the folder is a Guid. Both are passed unchanged to the
            // data layer.
            return ParametresTiersDalSql.ChargerDossierEstLieElreNex(domaineId, dossierId);
        }

        /// <summary>
        /// Lit le type de facturation électronique reçue pour un client
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine fonctionnel</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Le type de facturation électronique reçue pour un client</returns>
        public BusinessResult<int> ChargerTypeFacturationElectroniqueClient(int domaineId, Guid dossierId)
        {
            return ParametresTiersDalSql.ChargerTypeFacturationElectroniqueClient(domaineId, dossierId);
        }

        #region TypeConvention
        /// Suppression d’un type de convention
        /// <summary>
        /// STG_0840
        /// Procédure de suppression d’un type de convention
        /// </summary>
        public BusinessResult SupprimerTypeConvention(Guid typeConventionId)
        {
            // This result collects the check, the delete and the refusal error. IsSuccess then
            // reflects all of them.
            var retour = new BusinessResult();

            // The usage check must come before the delete so that a type still referenced is never
            // removed. Its messages are merged first, so they appear ahead of any delete error.
            BusinessResult<bool> verification = EstTypeConventionSupprimable(typeConventionId);
            retour.Merge(verification);

            // The delete runs only when the check succeeded and returned true. A check that
            // reported an error counts as "not deletable", so nothing is removed.
            if (retour.IsSuccess && verification.Value)
            {
                // The delete result is merged rather than returned, so messages from both steps
                // reach the caller in one BusinessResult.
                retour.Merge(ParametresTiersDalSql.SupprimerTypeConvention(typeConventionId));
            }
            else
            {
                // This is reached both when the type is still in use and when the check itself
                // failed. In either case a SqlForeignKey error with this message key is added
                // beside any messages already merged from the check.
                retour.AddError(BusinessErrorKindsCFGIP.SqlForeignKey, "CFGIP.Common.Parametres.Msg.SuppressionTypeConventionImpossible");
            }
            return retour;
        }

        /// <summary>
        /// STG_0841
        /// Procédure d’extraction du type de convention
        /// </summary>
        /// <param name="typeConvention">type convention recherché</param>
        public BusinessResult<TypeConvention> LireTypeConvention(TypeConvention typeConvention)
        {
            // The whole TypeConvention is passed as the search key, not just an id.
            return ParametresTiersDalSql.LireTypeConvention(typeConvention);
        }

        /// <summary>
        /// STG_0842
        /// Procédure d’ajout de liste de type de convention
        /// </summary>
        /// <param name="listeTypeConvention">liste de Type Convention à ajouter</param>
        public BusinessResult AjouterTypeConvention(IEnumerable<TypeConvention> listeTypeConvention)
        {
            // Each type in the sequence is added in one call to the data layer.
            return ParametresTiersDalSql.AjouterTypeConvention(listeTypeConvention);
        }

        /// <summary>
        /// STG_0843
        /// Procédure de modification des types de conventions
        /// </summary>
        /// <param name="listeTypeConvention">liste de type de convention à modifier</param>
        public BusinessResult ModifierTypeConvention(IEnumerable<TypeConvention> listeTypeConvention)
        {
            return ParametresTiersDalSql.ModifierTypeConvention(listeTypeConvention);
        }

        /// <summary>
        /// STG_0844
        /// Fonction de vérification d’existance de type de convention dans les instances de Tiers_Contrats
        /// </summary>
        /// <param name="typeConventionId">Identifiant du type Convention à tester</param>
        public BusinessResult<bool> EstTypeConventionSupprimable(Guid typeConventionId)
        {
            // True means the type may be deleted; SupprimerTypeConvention relies on that meaning.
            return ParametresTiersDalSql.EstTypeConventionSupprimable(typeConventionId);
        }

        public BusinessResult EnregistrerTypeConvention(IEnumerable<TypeConvention> listeAjout, IEnumerable<TypeConvention> listeModif, IEnumerable<Guid> listeSuppr)
        {
            // Additions, changes and deletions go to the data layer in a single call. Unlike
            // SupprimerTypeConvention, this service runs no usage check of its own before passing
            // the ids to delete.
            return ParametresTiersDalSql.EnregistrerTypeConvention(listeAjout, listeModif, listeSuppr);
        }

        /// <summary>
        /// STG_0845
        /// Procédure de récupération des types de conventions par rapport à un filtre
        /// </summary>
        /// <param name="filtre">filtre de type convention</param>
        public BusinessResult<List<TypeConvention>> LireListeTypeConvention(FiltreTypeConvention filtre)
        {
            return ParametresTiersDalSql.LireListeTypeConvention(filtre);
        }

        /// <summary>
        /// STG_0846
        /// Fonction de vérification d’unicité du code type convention
        /// </summary>
        /// <param name="code">Code à rechercher</param>
        public BusinessResult<bool> ExisteCodeTypeConvention(string code)
        {
            // This lets a new code be checked for uniqueness before AjouterTypeConvention is
            // called.
            return ParametresTiersDalSql.ExisteCodeTypeConvention(code);
        }
        #endregion
    }
}
