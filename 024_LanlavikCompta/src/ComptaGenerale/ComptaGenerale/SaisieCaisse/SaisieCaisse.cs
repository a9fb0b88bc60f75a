/*
 * Defines the WCF contracts through which clients load and save the register data of this
 * namespace, one interface per service. Each interface carries a ServiceContract Name without the
 * Dynamic_ForWCF suffix, plus StandardFaults, and each of its methods is an OperationContract.
 * Loads return BusinessResult<T> around the data, while saves and deletes mostly return a plain
 * BusinessResult. Many calls are scoped by a dossierId Guid and an int domaineId, and batch saves
 * often take separate add, modify and delete lists so one call carries a whole edit.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using System.ServiceModel;
using System.Security.Permissions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    #region Contrats des services



    /// <summary>
    /// WCF publishes the contract under this Name, not the CLR interface name. The interface can be
    /// renamed freely, but changing Name breaks clients already bound to it; the same holds for
    /// each contract below.
    /// </summary>
    [ServiceContract(Name = "ICategorieGeneraleCaisseService")]
    [StandardFaults]
    public interface ICategorieGeneraleCaisseServiceDynamic_ForWCF
    {
        /// <summary>
        /// One call carries all three change lists and the result holds no entities. Because WCF
        /// serializes arguments, values the service sets on the saved items do not flow back to the
        /// caller's copies.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerCategorieGeneraleCaisse(IList<CategorieGeneraleCaisse> listeAjout, IList<CategorieGeneraleCaisse> listeModif, IList<CategorieGeneraleCaisse> listeSuppr);
        /// <summary>
        /// The load is scoped by dossier and domain only; unlike the sale-category load, it takes
        /// no register argument.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<CategorieGeneraleCaisse>> ChargerListeCategorieGeneraleCaisse(Guid dossierId, int domaineId);
    }


    [ServiceContract(Name = "ICategorieVenteCaisseService")]
    [StandardFaults]
    public interface ICategorieVenteCaisseServiceDynamic_ForWCF
    {
        /// <summary>
        /// caisseId is a Nullable&lt;Guid&gt;, so callers may load without naming a register; which
        /// categories a null returns is decided by the implementing service.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<CategorieVenteCaisse>> ChargerListCategorieVente(Guid dossierId, Nullable<Guid> caisseId, int domaineId);
        /// <summary>
        /// Besides the three change lists, the save repeats the scope arguments of
        /// ChargerListCategorieVente in the same order, including the optional caisseId.
        /// </summary>
        [OperationContract]
        BusinessResult ListeCategorieVenteAjout(IList<CategorieVenteCaisse> listeCategorieAjout, IList<CategorieVenteCaisse> listeCategorieModification, IList<CategorieVenteCaisse> listeCategorieSuppression, Guid dossierId, Nullable<Guid> caisseId, int domaineId);
    }
    
    /// <summary>
    /// The batch save here has no add list, so new Coffre entities go through AjouterCoffre one at
    /// a time, while EnregistrerListeCoffre carries updates and deletions.
    /// </summary>
    [ServiceContract(Name = "ICoffreService")]
    [StandardFaults]
    public interface ICoffreServiceDynamic_ForWCF
    {
        /// <summary>
        /// Charger coffre par identifiant
        /// </summary>
        /// <param name="coffreId">Identifiant du coffre a charger</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Entité coffre trouvé</returns>
        [OperationContract]
        BusinessResult<Coffre> ChargerCoffreParId(Guid coffreId, Guid dossierId, int domaineId);

        /// <summary>
        /// Charger liste des coffres
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Liste des coffres</returns>
        [OperationContract]
        BusinessResult<IList<Coffre>> ChargerListCoffre(Guid dossierId, int domaineId);

        /// <summary>
        /// Enregistrer liste des modifications apportées au coffre
        /// </summary>
        /// <param name="listeModif">Liste des coffres devant être mis à jour</param>
        /// <param name="listeSuppr">Liste des coffres devant être supprimés</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="deviseParDefaut">Devise par défaut de la caisse</param>
        /// <returns>BusinessResult contenant le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCoffre(IList<Coffre> listeModif, IList<Coffre> listeSuppr, Guid dossierId, int domaineId, string deviseParDefaut);

        /// <summary>
        /// Ajouter un coffre
        /// </summary>
        /// <param name="coffre">Entité coffre devant être ajoutée</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>BusinessResult contenant le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult AjouterCoffre(Coffre coffre, int domaineId);
    }

    /// <summary>
    /// The only input is a list of currency codes as strings; no dossier or domain scope is passed.
    /// </summary>
    [ServiceContract(Name = "IDescriptionEspeceService")]
    [StandardFaults]
    public interface IDescriptionEspeceServiceDynamic_ForWCF
    {
        /// <summary>
        /// Charger liste Description espece
        /// </summary>
        /// <param name="listeDevise">Liste des devises implantées en base</param>
        /// <returns>BusinessResult contenant la liste des définitions des especes</returns>
        [OperationContract]
        BusinessResult<IList<DescriptionEspece>> ChargerListeDescriptionEspece(IList<string> listeDevise);
    }

    [ServiceContract(Name = "IDonneeGraphiqueService")]
    [StandardFaults]
    public interface IDonneeGraphiqueServiceDynamic_ForWCF
    {
        /// <summary>
        /// The etalon dossier and domain are both nullable and can be given independently, while
        /// dateLundi and avecStatistique are required. Returns a concrete List, unlike the
        /// single-item load below.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ListeDonneeGraphiqueCaisse>> ChargerListeDonneeGraphique(Guid dossierId, int domaineId, System.Nullable<Guid> dossierEtalonId, System.Nullable<Int32> domaineEtalonId, DateTime dateLundi, bool avecStatistique);
        /// <summary>
        /// Returns one ListeDonneeGraphiqueCaisse and takes deviseParDefaut as a string instead of
        /// the etalon and date arguments.
        /// </summary>
        [OperationContract]
        BusinessResult<ListeDonneeGraphiqueCaisse> ChargerDonneeGraphique(Guid dossierId, int domaineId, string deviseParDefaut);
    }

    [ServiceContract(Name = "IModeReglementCaisseService")]
    [StandardFaults]
    public interface IModeReglementCaisseServiceDynamic_ForWCF
    {
        /// <summary>
        /// domaineId comes first here but last in ChargerListeModeReglementCoffre. estActif is
        /// Nullable&lt;bool&gt;, so a call may pass no filter value.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<ModeReglementCaisse>> ChargerListeModeReglementCaisse(Int32 domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, Nullable<bool> estActif, NiveauContenuModeReglementCaisse niveauContenu);

        /// <summary>
        /// The save has no delete list; removals go through SupprimerModeReglementCaisse or
        /// SupprimerListeModeReglementCaisseParListeCaisse.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerModeReglementCaisse(IList<ModeReglementCaisse> listeAjout, IList<ModeReglementCaisse> listeModif, bool ajoutModeActive, Guid dossierId, Guid caisseId, int domaineId, string deviseParDefaut);

        /// <summary>
        /// dossierId and coffreAssocieId are both Guid, so a call that swaps them still compiles;
        /// argument order must match this signature exactly.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<ModeReglementCaisse>> ChargerListeModeReglementCoffreAvecCaisse(Int32 domaineId, Guid dossierId, Guid coffreAssocieId, DateTime dateReleve, NiveauContenuModeReglementCaisse niveauContenu, bool avecCaisse);

        /// <summary>
        /// Takes the same inputs as the call above without avecCaisse, with domaineId moved to the
        /// end. WCF requires unique operation names within a contract, so overloading these would
        /// need an explicit OperationContract Name.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<ModeReglementCaisse>> ChargerListeModeReglementCoffre(Guid dossierId, Guid coffreAssocieId, DateTime dateReleve, NiveauContenuModeReglementCaisse niveauContenu, int domaineId);

        [OperationContract]
        BusinessResult SupprimerModeReglementCaisse(Guid dossierId, Guid modeReglementId, int domaineId);

        /// <summary>
        /// Deletes by a collection of register ids in one call, whereas
        /// SupprimerModeReglementCaisse removes a single mode by its id.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerListeModeReglementCaisseParListeCaisse(Guid dossierId, IEnumerable<Guid> listeCaisseId, int domaineId);
    }

    [ServiceContract(Name = "IModeReglementCollaboratifService")]
    [StandardFaults]
    public interface IModeReglementCollaboratifServiceDynamic_ForWCF
    {
        /// <summary>
        /// Unlike ChargerListeModeReglement, the save takes no dossierId or domaineId, only the
        /// three change lists.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerModeReglement(IList<ModeReglementCollaboratif> listeAjout, IList<ModeReglementCollaboratif> listeModif, IList<ModeReglementCollaboratif> listeSuppr);

        [OperationContract]
        BusinessResult<IList<ModeReglementCollaboratif>> ChargerListeModeReglement(Guid dossierId, int domaineId, string deviseParDefaut);

        /// <summary>
        /// Takes a single TauxChangeModeReglement object with no separate scope arguments.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerTauxChange(TauxChangeModeReglement tauxChangeModeReglement);
    }

    [ServiceContract(Name = "IPreferenceGraphiqueCaisseService")]
    [StandardFaults]
    public interface IPreferenceGraphiqueCaisseServiceDynamic_ForWCF
    {

        /// <summary>
        /// Puts dossier and domain before the change lists and uses List rather than IList, the
        /// reverse of the order most other batch saves here use.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerPreferenceGraphiqueCaisse(Guid dossierId, int domaineId, List<GraphiquePreferenceCaisse> listeAjout, List<GraphiquePreferenceCaisse> listeModif, List<GraphiquePreferenceCaisse> listeSuppr);

        /// <summary>
        /// Mirrors the nullable etalon arguments of ChargerListeDonneeGraphique; avecPreferenceStat
        /// is required.
        /// </summary>
        [OperationContract]
        BusinessResult<List<GraphiquePreferenceCaisse>> ChargerPreferenceGraphiqueCaisse(Guid dossierId, int domaineId, System.Nullable<Guid> dossierEtalonId, System.Nullable<Int32> domaineEtalonId, bool avecPreferenceStat);
    }

    /// <summary>
    /// The largest contract: statements and their stock, sales, credits, transactions, expenses and
    /// deposits are all served through it.
    /// </summary>
    [ServiceContract(Name = "IReleveCaisseService")]
    [StandardFaults]
    public interface IReleveCaisseServiceDynamic_ForWCF
    {
        /// <summary>
        /// Its parameter list is identical to EnregistrerListeCreditClient's. The two remain
        /// distinct WCF operations because operation names default to method names.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeCreditClientAvecReleveCaisse(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);

        /// <summary>
        /// Saves deposits, stock and a comment for one statement in a single call and passes the
        /// EtatReleveCaisse value along with them.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerReleveAvecDepotEtStock(IList<DepotFondCaisse> listeDepotFondCaisse, IList<StockCaisse> listeStockCaisse, ReleveCommentaire commentaire, Guid releveCaisseId, Guid caisseId, Guid dossierId, int domaineId, DateTime dateReleve, EtatReleveCaisse etatReleveCaisse);

        [OperationContract]
        BusinessResult SupprimerReleve(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// caisseId and modeApplicationRegleReleve are nullable. NiveauContenuReleveCaisse is the
        /// same enum that EnregistrerReleve takes as niveauEnregistrement.
        /// </summary>
        [OperationContract]
        BusinessResult<ReleveCaisse> ChargerReleveParIdAvecNiveauContenu(Guid releveId, Guid dossierId, Nullable<Guid> caisseId, int domaineId, NiveauContenuReleveCaisse niveauContenu, Nullable<ModeApplicationRegleReleve> modeApplicationRegleReleve, bool estCreditDetaille);

        [OperationContract]
        BusinessResult<ReleveCaisse> ChargerReleveParId(Guid releveId, Guid dossierId, int domaineId);

        /// <summary>
        /// Search criteria travel in one FiltreRechercheReleveCaisse object; nombreReleveMaximum is
        /// Nullable&lt;int&gt;, so a call may pass no limit value.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<ReleveCaisse>> ChargerListeReleve(FiltreRechercheReleveCaisse filtreRechercheReleveCaisse, int domaineId, NiveauContenuReleveCaisse niveauContenu, Nullable<int> nombreReleveMaximum, bool avecGestionRegleCalendrier);

        /// <summary>
        /// Takes only the entity, with no separate dossier, register or domain argument;
        /// EnregistrerReleve adds a NiveauContenuReleveCaisse argument.
        /// </summary>
        [OperationContract]
        BusinessResult AjouterReleve(ReleveCaisse releveCaisseCourant);

        /// <summary>
        /// Only this operation takes codeCollaString; the reverse operation below takes just the
        /// list and the domain. Both return a RetourComptabilisationReleveCaisse.
        /// </summary>
        [OperationContract]
        BusinessResult<RetourComptabilisationReleveCaisse> ComptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId, string codeCollaString);

        [OperationContract]
        BusinessResult<RetourComptabilisationReleveCaisse> DecomptabiliserListeReleveCaisse(IList<ReleveCaisse> listeReleveCaisseParam, int domaineId);

        [OperationContract]
        BusinessResult EnregistrerRepriseRelevePrecedant(Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, bool repriseRelevePrec);

        [OperationContract]
        BusinessResult EnregistrerReleve(ReleveCaisse releveCaisseCourant, NiveauContenuReleveCaisse niveauEnregistrement);

        [OperationContract]
        BusinessResult InitialiseModeReglementCaisseSurReleve(Guid dossierId, Guid caisseId, int domaineId);

        /// <summary>
        /// ecart is Nullable&lt;decimal&gt; and travels with its justificatifEcart text, while the
        /// two bool flags are required.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeReleveReglement(IList<ReleveReglementCaisse> listeReglement, Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId, bool estControleComplet, bool estCreditSimplifie, Nullable<decimal> ecart, string justificatifEcart);

        [OperationContract]
        BusinessResult<IList<ReleveReglementCaisse>> ChargerListeReleveReglement(Guid dossierId, Guid caisseId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// Its seven parameters form, in the same order, the start of the parameter list of
        /// EnregistrerListeStockCaisseEtTransaction.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeStockCaisse(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, Nullable<bool> repriseRelevePrec);

        /// <summary>
        /// Extends the stock save with the transaction and destination statement id that
        /// EnregistrerTransaction also takes, plus two bool flags.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeStockCaisseEtTransaction(IList<StockCaisse> listeStockCaisse, Guid releveCaisseId, int domaineId, Guid dossierId, Guid caisseId, DateTime dateReleve, Nullable<bool> repriseRelevePrec, TransactionCaisse transaction, Guid releveCaisseDestinationId, bool estEnregistrementStock, bool estEnregistrementTransaction);

        /// <summary>
        /// dateReleve is optional here, while the TypeStock value is required.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<StockCaisse>> ChargerListeStockCaisse(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId, TypeStock typeStock, Nullable<DateTime> dateReleve);

        /// <summary>
        /// Charger liste releveVenteCaisse par catégorie de vente
        /// </summary>
        /// <param name="dossierId">Id dossier utilisé</param>
        /// <param name="releveCaisseId">Identifiant du releveCaisse</param>
        /// <param name="categorieVenteId">Id categorieVente utilisé</param>
        /// <param name="domaineId">Id domaine utilisé</param>
        /// <returns>Retourne la liste des ReleveVenteCaisse qui correspondent à ces paramètres</returns>
        [OperationContract]
        BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVenteAvecCategorieVente(Guid dossierId, Nullable<Guid> releveCaisseId, Nullable<Guid> categorieVenteId, int domaineId);
        /// <summary>
        /// Charger la liste des releveventeCaisse a partir d'une releveCaisse et d'un dossier id
        /// </summary>
        /// <param name="dossierId">Le dossierId </param>
        /// <param name="releveCaisseId">Id du releveCaisse </param>
        /// <param name="domaineId">Le domaineId</param>
        /// <returns>Liste des RevelveVente pour cette releveCaisse</returns>
        [OperationContract]
        BusinessResult<IList<ReleveVenteCaisse>> ChargerListeReleveVente(Guid dossierId, Guid releveCaisseId, int domaineId);

        /// <summary>
        /// Methode d'enregistrement des ajout/modification de releveVenteCaisse
        /// </summary>
        /// <param name="listeAjoutReleveVente">La Liste des ReleveVenteCaisse a ajouter</param>
        /// <param name="listeModificationReleveVente">La Liste des ReleveVenteCaisse a modifier</param>
        /// <param name="releveCaisseId">Id du releveCaisse</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="caisseId">identifiant de la caisse</param>
        /// <param name="nbClient">Le nombre de client</param>
        [OperationContract]
        BusinessResult EnregistrerListeReleveVente(IList<ReleveVenteCaisse> listeAjoutReleveVente, IList<ReleveVenteCaisse> listeModificationReleveVente, Guid releveCaisseId, Guid dossierId, int domaineId, Guid caisseId, Nullable<int> nbClient);

        /// <summary>
        /// Charger le montant de la vente du releve passé en parametre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="releveId">Identifiant du relevé courant</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>BusinessResult contenant le montant de la vente du relevé passé en parament</returns>
        [OperationContract]
        BusinessResult<decimal> ChargerMontantVente(Guid dossierId, Guid releveId, int domaineId);

        [OperationContract]
        BusinessResult EnregistrerListeCreditClient(IList<CreditClientCaisse> listeAjout, IList<CreditClientCaisse> listeModif, IList<CreditClientCaisse> listeSuppr, DateTime dateReleveCourant);

        /// <summary>
        /// dateReleveCourant is nullable here, although both credit saves require it.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClient(Guid dossierId, Nullable<DateTime> dateReleveCourant, Guid releveCaisseId, int domaineId, NiveauContenuCredit niveauContenuCredit);

        /// <summary>
        /// Returns one MouvementCreditCaisse for the statement rather than a list.
        /// </summary>
        [OperationContract]
        BusinessResult<MouvementCreditCaisse> ChargerSommeMouvementParReleve(Guid dossierId, Guid releveId, int domaineId);

        /// <summary>
        /// Loads credits by a collection of ids rather than by statement.
        /// </summary>
        [OperationContract]
        BusinessResult<IList<CreditClientCaisse>> ChargerListeCreditClientParId(Guid dossierId, IEnumerable<Guid> listeCreditId, int domaineId);

        [OperationContract]
        BusinessResult EnregistrerTransaction(TransactionCaisse transaction, Guid releveCaisseDestinationId);

        /// <summary>
        /// Five consecutive Guid parameters follow domaineId, so a misordered call still compiles.
        /// avecMontantAvantTransaction is nullable.
        /// </summary>
        [OperationContract]
        BusinessResult<TransactionCaisse> ChargerTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, Guid modeReglementId, Guid caisseDestinationId, Guid releveCaisseDestinationId, bool? avecMontantAvantTransaction);

        /// <summary>
        /// typeTransaction is nullable, so callers may pass no type value; returns a concrete List.
        /// </summary>
        [OperationContract]
        BusinessResult<List<TransactionCaisse>> ChargerListeTransaction(Guid dossierId, int domaineId, Guid caisseId, Guid releveCaisseId, TypeTransaction? typeTransaction);

        /// <summary>
        /// Takes the three change lists plus scope but no caisseId, although the matching load
        /// below requires one.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerReleveDepenseApportSortie(IList<ReleveDepenseApportSortie> listeAjout, IList<ReleveDepenseApportSortie> listeModif, IList<ReleveDepenseApportSortie> listeSuppr, Guid dossierId, Guid releveCaisseId, int domaineId);

        [OperationContract]
        BusinessResult<IList<ReleveDepenseApportSortie>> ChargerListeReleveDepenseApportSortie(Guid dossierId, Guid releveCaisseId, Guid caisseId, int domaineId);

        [OperationContract]
        BusinessResult<IList<DepotFondCaisse>> ChargerListeDepotFondCaisse(Guid releveCaisseId, Guid dossierId, Guid caisseId, int domaineId);

        /// <summary>
        /// Takes dateReleve but no caisseId, whereas ChargerListeDepotFondCaisse requires caisseId;
        /// there is no delete list.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeDepotFondCaisse(IList<DepotFondCaisse> listeDepotFondCaisse, Guid dossierId, Guid releveCaisseId, int domaineId, DateTime dateReleve);
    }
    #endregion
}
