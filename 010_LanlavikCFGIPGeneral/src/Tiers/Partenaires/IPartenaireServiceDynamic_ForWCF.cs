/*
 * Declares the WCF service contract for partners, published to clients as IPartenaireService
 * instead of the interface name. Its operations read, save and delete partners and their links to
 * tiers, handle visa fiscal adhesions and register numbers, check SIRET use and manage
 * conventions. Each operation returns BusinessResult or BusinessResult<T>, so callers read both
 * success and data from that object. The contract holds no state and sets no session, so each
 * request-reply call stands alone and no call order is imposed.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires {
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// The contract Name fixes the name seen by generated proxies, so renaming the interface leaves
    /// the wire contract intact, while changing this Name breaks existing clients.
    /// </summary>
    [Lanlavik.ServiceModel.StandardFaults()]
    [ServiceContract(Name="IPartenaireService")]
    public interface IPartenaireServiceDynamic_ForWCF {
        
        [OperationContract()]
        BusinessResult<PartenaireCFGIP> LirePartenaire(System.Guid idPartenaire);
        
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<PartenaireCFGIP>> LireListePartenaires(CriteresPartenaire criteres);
        
        /// <summary>
        /// The whole list is saved in one call and reported through a single BusinessResult, not
        /// one result per partner.
        /// </summary>
        [OperationContract()]
        BusinessResult EnregistrerPartenaire(System.Collections.Generic.List<PartenaireCFGIP> partenaires);
        
        [OperationContract()]
        BusinessResult SupprimerPartenaire(System.Guid idPartenaire);
        
        [OperationContract()]
        BusinessResult<bool> VerifieCodePartenaireUtilisee(string codePartenaire);
        
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<ClientConcernePartenaire>> LireListeClientsConcernes(System.Guid idPartenaire);
        
        /// <summary>
        /// Modified and deleted links travel as two separate lists in one message, so a single call
        /// carries both kinds of change.
        /// </summary>
        [OperationContract()]
        BusinessResult EnregistrerLienPartenaireTiers(System.Collections.Generic.List<PartenaireTiers> partenairesTiersModifies, System.Collections.Generic.List<PartenaireTiers> partenairesTiersSupprimes);
        
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<PartenaireTypeConvention>> LireListePartenaireTypeConvention(System.Guid partenaireId);
        
        /// <summary>
        /// Findings come back as a list of PartenaireNonSupprimable rather than a bool, so one call
        /// checks a whole set of partners.
        /// </summary>
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<PartenaireNonSupprimable>> VerificationUtilisationPartenaire(System.Collections.Generic.IEnumerable<PartenaireCFGIP> partenaires);
        
        /// <summary>
        /// Additions and modifications carry full partners, while deletions carry only ids.
        /// IEnumerable arguments are enumerated when the client serializes the message, so a lazy
        /// query passed here runs at call time.
        /// </summary>
        [OperationContract()]
        BusinessResult EnregistrerListePartenaire(System.Collections.Generic.IEnumerable<PartenaireCFGIP> listePartenaireAjout, System.Collections.Generic.IEnumerable<PartenaireCFGIP> listePartenaireModif, System.Collections.Generic.IEnumerable<System.Guid> listeIdPartenaireSuppr);
        
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(System.Guid tiersId);
        
        /// <summary>
        /// WCF needs distinct operation names within a contract. This overload shares its method
        /// name with the operation above, so the explicit Name keeps the two apart on the wire, and
        /// removing it makes the service description fail to build.
        /// </summary>
        [OperationContract(Name="ListeAdhesionsPlusieursTiers")]
        BusinessResult<System.Collections.Generic.List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(ConnectBase connexion, System.Collections.Generic.IList<System.Guid> listeTiersId, bool derniereAdhesion);
        
        /// <summary>
        /// Returns a string, not a bool, unlike the other checks in this contract.
        /// </summary>
        [OperationContract()]
        BusinessResult<string> EstNumeroRegistreUtilise(System.Guid partenaireId, int numeroRegistre);
        
        [OperationContract()]
        BusinessResult<ResultatVerificationNumeroRegistreSuperieur> ExisteNumeroRegistreSuperieur(System.Guid partenaireId, int numeroRegistre);
        
        [OperationContract()]
        BusinessResult VerifierChronologieRegistreVisaFiscal(AdhesionVisaFiscal adhesionAVerifier);
        
        [OperationContract()]
        BusinessResult<bool> TiersPorteAdhesionVisaFiscalValide(System.Guid tiersId);
        
        [OperationContract()]
        BusinessResult ValiderRegistreVisaFiscal(System.Guid partenaireId, int numeroRegistre);
        
        [OperationContract()]
        BusinessResult<int> DonnerProchainNumeroRegistreDisponible(System.Guid partenaireId);
        
        /// <summary>
        /// The next operation has the same parameters, but it is a separate operation, so clients
        /// must call the one that matches their case.
        /// </summary>
        [OperationContract()]
        BusinessResult<string> EstSiretUtiliseParPartenaire(string siret, string codePartenaire);
        
        [OperationContract()]
        BusinessResult<string> EstSiretUtiliseParPartenaireCEC(string siret, string codePartenaire);
        
        [OperationContract()]
        BusinessResult<int> DonnerDernierNumeroRegistreValide(System.Guid partenaireId);
        
        /// <summary>
        /// A convention is identified by three Guids: type, partenaireEntrepriseTiersId and
        /// tiersId. Lire and Supprimer take the same triple in the same order.
        /// </summary>
        [OperationContract()]
        BusinessResult SupprimerConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId);
        
        [OperationContract()]
        BusinessResult<Convention> LireConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId);
        
        [OperationContract()]
        BusinessResult EnregistrerConvention(System.Collections.Generic.IEnumerable<Convention> listeConvention);
        
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<Convention>> LireConventionCriteres(CriteresConvention criteresConvention);

        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<Convention>> ChargerListeConvention(System.Guid dossierId, TypeFlux typeFlux, FormatEDI formatEDI);

         [OperationContract()]
        BusinessResult<TypeConvention> ChargerTypeConvention(System.Guid typeConventionId);

         /// <summary>
         /// Takes a dossier id and a partner id, not the convention triple.
         /// </summary>
         [OperationContract()]
         BusinessResult<PartenaireTiers> ChargerPartenaireTiersOGA(System.Guid dossierId, System.Guid partenaireId);
    }
}
