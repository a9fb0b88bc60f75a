/*
 * Declares the WCF service contract for lettrage operations: automatic lettrage search, saving
 * automatic and manual lettrages, delettrage in bulk by accounts or by anomalies, and lookups of
 * the last lettrage code and of anomaly existence. Every operation returns a
 * Lanlavik.Data.BusinessResult, in its generic or plain form, so callers read outcomes from that
 * wrapper rather than from a bare return value. The interface holds no state, and the contract
 * does not impose any order on calls.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Clients see this contract as ILettrageService through the Name value. Renaming the C#
    /// interface leaves the wire contract unchanged, but changing Name breaks existing clients.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="ILettrageService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ILettrageServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// ServiceKnownType registers MvtLettrageAuto with the serializer for this operation.
        /// Instances of it can then travel inside RetourLettrageAuto or the arguments, even though
        /// no signature here names that type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(MvtLettrageAuto))]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique.RetourLettrageAuto> RechercherLettrageAuto(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations.MethodeLettrage methode, CritereLettrage critereLettrage, global::System.DateTime dateDebut, global::System.DateTime dateFin, bool estMvtOrigineGCGI, string codeCollaborateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique.InfosContexteLettrageAuto infosContexteLettrageAuto, bool rechercherSansLettrer, short tailleNoCompte);
        
        /// <summary>
        /// The same MvtLettrageAuto registration applies here, for data carried in the Lettrage
        /// argument.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(MvtLettrageAuto))]
        global::Lanlavik.Data.BusinessResult<bool> EnregistrerLettrage(global::System.Guid exerciceId, global::System.Guid compteId, Lettrage lettrage, bool estGestionEcritureODEcart, string numero, short tailleNoCompte);
        
        /// <summary>
        /// dateDebut and dateFin bound the delettrage, and delettrerMvtsHorsIntervalle is a
        /// separate flag about movements outside that range. VerifierExistenceLettrHorsInterv below
        /// takes the same account list, criteria and dates.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult DelettrerEnMasseParComptes(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Collections.Generic.IList<System.Guid> listCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereDelettrage critereDelettrage, global::System.DateTime dateDebut, global::System.DateTime dateFin, bool delettrerMvtsHorsIntervalle);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> VerifierExistenceLettrHorsInterv(global::System.Guid dossierId, global::System.Collections.Generic.IList<global::System.Guid> listCompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.CritereDelettrage critereDelettrage, global::System.DateTime dateDebut, global::System.DateTime dateFin);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult DelettrerAnomalies(global::System.Guid dossierId, global::System.Collections.Generic.List<global::System.Guid> listeAnomalies);
        
        /// <summary>
        /// This operation registers LettrageManuelMvt as a known type. The result is a nullable
        /// DateTime, so a successful result may still carry no date.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(LettrageManuelMvt))]
        global::Lanlavik.Data.BusinessResult<global::System.Nullable<global::System.DateTime>> EnregistrerLettrageManuel(global::System.Guid dossierId, LettrageManuel lettrageManuel, short tailleNoCompte);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<string> ChargerDernierCodeLettrageCompte(global::System.Guid dossierId, global::System.Guid exerciceId, global::System.Guid compteId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<bool> VerifierExisteAnomaliesSurLettrage(global::System.Guid dossierId, global::System.Guid lettrageId);
    }
}
