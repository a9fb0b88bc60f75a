/*
 * Declares the request-reply WCF contract through which a client reads and changes ParamArbre
 * trees, their ParamBranche branches, branch characteristics and ParamLogo entries. Each operation
 * wraps its outcome in a BusinessResult, which is typed when a value comes back. Calls are scoped
 * by perimeter ids plus a perimetreVersionId. Every read except VerifierSuppressionArbre also
 * takes a nullable versionId, and none of the writes does. EnregistrerListeParamArbre and
 * EnregistrerListeLogo receive added, modified and removed items as separate lists, so a client
 * sends a batch of pending changes in a single request.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    using System;
    
    
    /// <summary>
    /// WCF publishes the contract under this Name, not under the interface name, so clients bind to
    /// IArbreAdministrationService. Changing the string breaks existing clients and endpoint
    /// configuration, while renaming the C# interface does not.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IArbreAdministrationService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IArbreAdministrationServiceDynamic_ForWCF {
        
        /// <summary>
        /// Operation names default to the method names, and parameter names become element names in
        /// the message. Renaming any method or parameter in this interface therefore changes the
        /// wire format that the service and its clients must share.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid> ObtenirProcessusIdPourArbreId(System.Guid arbreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeParamArbreIdProcessusModifiable(System.Collections.Generic.IList<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Takes VuePerimetre objects rather than the plain perimeter id lists that the other reads
        /// use, so the caller has to build those views before calling.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ParamArbre> ObtenirParamArbre(System.Guid arbreId, System.Collections.Generic.IEnumerable<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// This is the only read in the contract with no versionId parameter, so the check cannot
        /// be aimed at a particular version through this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierSuppressionArbre(System.Guid arbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Saves a menu's trees in one request. Added, modified and removed trees come in three
        /// lists. Control data to add or remove comes as dictionaries from a Guid to a sequence of
        /// Guids. Display-name overrides come as NomAffiche items, and characteristic overrides are
        /// keyed by Guid. The authorised perimeter ids and perimetreVersionId scope the whole
        /// write.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeParamArbre(System.Guid menuId, System.Collections.Generic.IList<ParamArbre> listeArbreAjoute, System.Collections.Generic.IList<ParamArbre> listeArbreModifie, System.Collections.Generic.IList<ParamArbre> listeArbreSupprime, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleAjoute, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<System.Guid>> listeDonneeControleSupprime, System.Collections.Generic.IEnumerable<NomAffiche> listeNomAfficheSurcharge, System.Collections.Generic.Dictionary<System.Guid, ParamArbreCaracteristique> listeArbreCaracteristiqueSurcharge, System.Collections.Generic.List<System.Guid> listePerimetreIdAutorise, System.Guid perimetreVersionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Guid> ObtenirBrancheMereIdDuGroupe(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourListePerimId(System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Returns the same ParamArbreSimplifie list type as the previous operation, with a menuId
        /// added as an extra argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamArbreSimplifie>> ObtenirListeParamArbreSimplifiePourMenuId(System.Guid menuId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBrancheDansArbre>> ObtenirListeParamBrancheDansArbrePourBrancheId(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Three bool flags sit side by side here. Because they share a type, swapping two of them
        /// at a call site still compiles, so keep the order estAvecConteneur,
        /// afficherBrancheSupprimeSTD, afficherBrancheDeParentSupprime.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamBranche>> ObtenirListeParamBrancheFille(System.Guid arbreId, System.Guid brancheMereId, bool estAvecConteneur, bool afficherBrancheSupprimeSTD, bool afficherBrancheDeParentSupprime, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// The two flags estAvecConteneur and estAvecCaracteristique are adjacent bools and carry
        /// the same risk of a silent swap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ParamBranche> ObtenirParamBranche(System.Guid arbreId, System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, bool estAvecConteneur, bool estAvecCaracteristique, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierBranchePresenceMultiple(System.Guid brancheId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierExistenceBrancheCibleEtSourceDansArbre(System.Guid brancheIdCible, System.Guid brancheIdSource, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Unlike the neighbouring checks, this one returns a plain BusinessResult with no bool
        /// payload, so the caller reads the outcome from the result object itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult VerifierExistenceBrancheDansArbre(System.Guid brancheId, System.Guid paramArbreId, System.Guid arbreOrigineId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Arguments are serialized into the request, so the service works on its own copies of the
        /// ParamBranche and the id lists. Only the returned BusinessResult carries anything back.
        /// Here the source tree id is optional, while AjouterParamBrancheAuContenu requires one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterParamBranche(ParamBranche paramBrancheAAjouter, System.Guid paramArbreCibleId, System.Nullable<System.Guid> paramArbreSourceId, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreIdCible, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Differs from AjouterParamBranche by a required paramArbreSourceId and the
        /// estAvecSousBranche flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterParamBrancheAuContenu(ParamBranche paramBrancheAAjouter, System.Guid paramArbreCibleId, System.Guid paramArbreSourceId, bool estAvecSousBranche, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreIdCible, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Needs a non-null versionOrigineId together with the origin tree, the destination tree
        /// and the destination perimeter, plus an avecSousBranche flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult DupliquerParamBranche(ParamBranche paramBrancheADupliquer, System.Guid versionOrigineId, System.Guid paramArbreOrigineId, System.Guid paramArbreDestinationId, System.Guid perimetreDestinationId, bool avecSousBranche, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult DeplacerBranche(ParamBranche paramBrancheADeplacer, System.Guid paramArbreId, System.Collections.Generic.List<System.Guid> listeArbreIdUtilisantBranche, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Characteristic changes come as a dictionary keyed by Guid, each entry holding a sequence
        /// of ParamCaracteristiqueBranche.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierListeParamBranche(System.Guid arbreId, System.Collections.Generic.IEnumerable<ParamBranche> listeParamBrancheModifie, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.IEnumerable<ParamCaracteristiqueBranche>> listeParamCaracteristiqueBrancheModif, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierCaracteristiqueBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, System.Guid perimetreBrancheId, System.Guid perimetreVersionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ModifierNomBranche(System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBranche, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, System.Guid perimetreVersionId);
        
        /// <summary>
        /// Takes a perimetreUtilisateurId that is separate from the listePerimetreId list, and a
        /// list of tree ids for the branch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerBranche(System.Guid paramBrancheId, System.Collections.Generic.List<System.Guid> listeParamArbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreUtilisateurId, System.Guid perimetreVersionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerCaracteristiqueBranche(ParamBranche paramBranche, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAAjouter, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheAModifier, System.Collections.Generic.IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheASupprimer, System.Guid perimetreVersionId);
        
        /// <summary>
        /// The parameter named perimetreId is a list of ids, not a single id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamLogo>> ObtenirListeParamLogo(System.Collections.Generic.List<System.Guid> perimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        /// <summary>
        /// Takes three logo lists with only perimetreVersionId for scope and no perimeter id list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerListeLogo(System.Collections.Generic.IList<ParamLogo> listeLogoAjout, System.Collections.Generic.IList<ParamLogo> listeLogoModif, System.Collections.Generic.IList<ParamLogo> listeLogoSupp, System.Guid perimetreVersionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> VerifierPresenceBrancheDansArbre(System.Guid paramArbreId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeNomArbreAvecDoublonsApresDeplacement(System.Guid brancheADeplacerId, System.Guid brancheMereId, System.Guid arbreIdEnCours, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId);
    }
}
