/*
 * Declares the WCF contract exposed to clients as ICompteEmpruntService, which manages loan
 * accounts (CompteEmprunt) for a dossier. It covers listing, loading, saving and deleting them,
 * mapping a general-ledger account number to a loan account id, and a full listing completed with
 * standard and etalon accounts. Every operation reports its business outcome through an out
 * BusinessResult, which WCF sends back in the reply next to the return value. Callers should check
 * it before using the returned data.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="ICompteEmpruntService")]
    [global::Lanlavik.ServiceModel.StandardFaults()]
    public partial interface ICompteEmpruntServiceDynamic_ForWCF
    {
        /// <summary>
        /// Besides returning the list, this load reports through comptesSupprimes whether accounts
        /// not matching typeDossierCode were removed during the call, so it is not a pure read.
        /// ChargerListeCompteEmprunt has no such out flag.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteEmprunt criteresEtendue, global::System.Guid dossierId, string typeDossierCode, out bool comptesSupprimes, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The list is scoped to dossierId, and criteresEtendue selects how much of each entity is
        /// loaded.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmprunt(EnumCriteresEtendueCompteEmprunt criteresEtendue, global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Both the account id and dossierId are required. Check the out BusinessResult together
        /// with the returned entity to know whether the load succeeded.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        CompteEmprunt ChargerCompteEmprunt(EnumCriteresEtendueCompteEmprunt criteresEtendue, global::System.Guid idCompteEmprunt, global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The server works on a deserialized copy of compteEmprunt, so anything it sets while
        /// saving reaches the caller only through the returned entity, not through the argument
        /// passed in.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        CompteEmprunt EnregistrerCompteEmprunt(CompteEmprunt compteEmprunt, EnumCriteresEtendueCompteEmprunt criteresEtendue, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// This operation returns nothing, so a failed deletion shows only in the out
        /// BusinessResult.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void SupprimerCompteEmprunt(global::System.Guid idCompteEmprunt, global::System.Guid dossierId, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// The return type is a plain Guid with no null case, so br is what tells the caller
        /// whether the lookup of compteComptaGenerale succeeded.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Guid ObtenirCompteEmpruntAPartirCompteComptaGenerale(global::System.Guid dossierId, string compteComptaGenerale, out global::Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Charge la liste des comptes d'emprunt du dossier complété des comptes d'emprunt standards ou étalon
        /// </summary>
        /// <param name="criteresEtendue">Critères d'étendue de chargement de l'entité (non utilisé pour cette méthode mais requis pour la signature)</param>
        /// <param name="idTiersEntreprise">Identifiant du tiers entreprise</param>
        /// <param name="idEtalon">Identifiant de l'étalon</param>
        /// <param name="domaineEtalonId">Identifiant du domaine de l'étalon</param>
        /// <param name="typeDossierCode">Type de dossier</param>
        /// <param name="tailleCompte">Taille de compte du dossier</param>
        /// <param name="businessResult">Résultat métier</param>
        /// <returns>Retourne la liste des comptes d'emprunt</returns>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntComplet(EnumCriteresEtendueCompteEmprunt criteresEtendue, global::System.Guid idTiersEntreprise, global::System.Guid idEtalon, global::System.Nullable<int> domaineEtalonId, string typeDossierCode, int tailleCompte, out global::Lanlavik.Data.BusinessResult businessResult);
        
        /// <summary>
        /// Takes the same inputs as ChargerListeCompteEmpruntComplet. It also returns the dossier,
        /// etalon and standard radicals as three out lists in the same round trip, and their types
        /// match the TransformeListeRadicauxEnDictionnaire operations of the consultation contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::System.Collections.Generic.List<CompteEmprunt> ChargerListeCompteEmpruntCompletAvecRetourRadicaux(EnumCriteresEtendueCompteEmprunt criteresEtendue, global::System.Guid idTiersEntreprise, global::System.Guid idEtalon, global::System.Nullable<int> domaineEtalonId, string typeDossierCode, int tailleCompte, out global::System.Collections.Generic.List<RadicalEmprunt> listRadicalDossier, out global::System.Collections.Generic.List<RadicalEmpruntEtalon> listRadicalEtalon, out global::System.Collections.Generic.List<RadicalEmpruntStandard> listRadicalStandard, out global::Lanlavik.Data.BusinessResult businessResult);
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes
{
}
#pragma warning restore 1591
