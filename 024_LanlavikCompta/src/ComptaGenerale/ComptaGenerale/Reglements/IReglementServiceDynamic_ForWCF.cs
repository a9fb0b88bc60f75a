/*
 * Declares the WCF contract for règlement operations. It covers settings per tiers account and
 * TypeReglement, complementary règlement data, règlement lots with their échéances (loading,
 * saving and cancelling), generation of règlement entries, saving a free-form dictionary of data,
 * and CO_PrefRgltFrs preferences. Each operation returns a BusinessResult. A single lot is
 * addressed by dossierId plus reglementTiersLotId, while lot listing goes through a
 * FiltreReglementTiersLot object. The preference operations follow the same overload and Name
 * pattern as the other preference contracts.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// The contract is exposed on the wire as IReglementService, whatever the C# interface is
    /// named.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IReglementService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReglementServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Load, save and delete of ReglementTiersCptTypeRglt take different keys. Loading needs
        /// dossierId, compteId and a TypeReglement, deleting takes only dossierId and compteId, and
        /// saving takes the entity alone, so any keys must travel inside the entity.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ReglementTiersCptTypeRglt> ChargerReglementTiersCptTypeRglt(global::System.Guid dossierId, global::System.Guid compteId, Lanlavik.CFGIP.General.Reglements.TypeReglement typeReglement);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerReglementTiersCptTypeRglt(ReglementTiersCptTypeRglt reglementTiersCptTypeRglt);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult SupprimerReglementTiersCptTypeRglt(global::System.Guid dossierId, global::System.Guid compteId);
        
        /// <summary>
        /// compteReglementId is nullable and may be sent as null, while listeCompteRgltId carries a
        /// list of account ids. tailleNumeroCompte is a short, like the tailleNoCompte parameter of
        /// the lettrage contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ResultatReglementTiersComplement> ChargerReglementTiersComplement(global::System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers typeTiersCible, Lanlavik.CFGIP.General.Reglements.TypeReglement typeReglementId, global::System.Nullable<global::System.Guid> compteReglementId, global::System.Guid exerciceSoldeId, global::System.Collections.Generic.List<global::System.Guid> listeCompteRgltId, short tailleNumeroCompte);
        
        /// <summary>
        /// The échéances arrive as an IEnumerable. The data contract serializer enumerates it into
        /// a collection when the call is serialized, so a lazily built sequence is evaluated on the
        /// client at that moment.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerEcheancesReglement(global::System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement> listeEcheances);
        
        /// <summary>
        /// The result is an int array whose positions the contract does not describe. Callers and
        /// the implementation must agree on which index holds which count.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<int[]> DonnerNbLotTotalEtNonComptabilises(global::System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.ReglementTypeTiers typeTiersCible);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<ReglementTiersLot>> ChargerListeReglementTiersLot(FiltreReglementTiersLot filtres);
        
        /// <summary>
        /// chargerEcheances is a switch forwarded with the lot key that controls whether échéances
        /// are requested along with the lot.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ReglementTiersLot> ChargerReglementTiersLot(global::System.Guid dossierId, global::System.Guid reglementTiersLotId, bool chargerEcheances);
        
        /// <summary>
        /// Saving uses a dedicated ReglementTiersLotAEnregistrer type rather than
        /// ReglementTiersLot, so the saved shape and the loaded shape are separate data contracts.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerReglementTiersLot(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersLotAEnregistrer reglementAEnregistrer);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult AnnulerReglement(global::System.Guid dossierId, global::System.Guid reglementTiersLotId);
        
        /// <summary>
        /// All generation inputs travel in the single EcritureReglementParam object, and an int
        /// comes back inside the BusinessResult.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<int> GenererEcrituresReglement(EcritureReglementParam ecritureReglementParam);
        
        /// <summary>
        /// The values in donnees are typed object. Each runtime type sent must therefore be one the
        /// data contract serializer already knows, such as a primitive, because this operation
        /// declares no ServiceKnownType.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerDonneesClasseMetier(global::System.Guid dossierId, System.Collections.Generic.Dictionary<string, object> donnees);
        
        /// <summary>
        /// From here on, the preference operations mirror the lettrage preference contract, with
        /// CO_PrefRgltFrs as the entity. Reusing the same Name strings is allowed because WCF
        /// requires operation names to be unique only within one contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerAggregatPreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeur")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexte")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ChargerSynthesePreferenceValeurContexteMasque")]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs entite);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="EnregistrerPreferenceValeurMasque")]
        global::Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, global::System.Guid idConcept, global::System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs entite);
        
        /// <summary>
        /// Lists the preferences of a category, typed by the TypeParametrageRgltFrs enumeration.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.TypeParametrageRgltFrs>>> ChargerListePreferenceCompta(global::System.Guid idCategorie);
    }
}
