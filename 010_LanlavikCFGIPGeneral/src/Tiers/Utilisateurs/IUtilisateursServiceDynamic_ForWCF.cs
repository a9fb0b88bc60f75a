/*
 * Declares the WCF service contract for users, published as IUtilisateursService. Its operations
 * read and save users, change passwords, count users per application, link users to tiers and list
 * enterprises. Two styles coexist. Some operations return their data or nothing and hand back
 * their BusinessResult through an out parameter, while the rest return BusinessResult or
 * BusinessResult<T> directly. Callers must check the result wherever the signature puts it.
 * Parameter order and names form the message layout, so reordering them changes the contract for
 * every client.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs {
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    
    [Lanlavik.ServiceModel.StandardFaults()]
    [ServiceContract(Name="IUtilisateursService")]
    public interface IUtilisateursServiceDynamic_ForWCF {
        /// <summary>
        /// The out BusinessResult comes back in the reply message alongside the returned list. It
        /// sits before the last parameter, so that position is part of the contract.
        /// </summary>
        [OperationContract()]
        System.Collections.Generic.List<Utilisateur> LireListeUtilisateurs(Lanlavik.CFGIP.Common.Application applicationsConcernees, ContenuUtilisateur criteres, out Lanlavik.Data.BusinessResult businessResult, bool filtreSurUtilisateursInterne);
        
        /// <summary>
        /// Although the operation is void, it is request-reply, because it is not marked IsOneWay,
        /// so the out result still reaches the caller. One-way operations cannot have out
        /// parameters. Deletions are passed by id, unlike EnregistrerUtilisateurAvecCollaborateur.
        /// </summary>
        [OperationContract()]
        void EnregistrerListeUtilisateurs(System.Collections.Generic.List<Utilisateur> utilisateursAjoutes, System.Collections.Generic.List<Utilisateur> utilisateursModifies, System.Collections.Generic.List<System.Guid> idUtilisateursSupprimes, Lanlavik.CFGIP.Common.Application applicationConcernee, ContenuUtilisateur criteres, out Lanlavik.Data.BusinessResult businessResult);

        [OperationContract()]
        void ModifierMotDePasseUtilisateur(System.Guid utilisateurId, string motDePasseCrypte, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Keying by user id means each user appears at most once per call.
        /// </summary>
        [OperationContract()]
        void ModifierMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, string> dicUtiMotDePasse, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Also keyed by user id, but it returns its BusinessResult directly instead of through an
        /// out parameter.
        /// </summary>
        [OperationContract()]
        BusinessResult MettreAJourMotDePasseUtilisateurs(System.Collections.Generic.Dictionary<System.Guid, IdentificationUtilisateur> dicoUtilIdentification);
        
        [OperationContract()]
        BusinessResult<IdentifiantsUtilisateurAuthentifie> ChargerIdentifiantsUtilisateurAuthentifie(string login);
        
        [OperationContract()]
        BusinessResult<System.Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(System.Guid idUtilisateur);
        
        [OperationContract()]
        BusinessResult<int> ObtenirNombreUtilisateurs(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees);

        /// <summary>
        /// The nullable flag lets the message carry no value as well as true or false.
        /// </summary>
        [OperationContract()]
        BusinessResult<int> ObtenirNbUtilisateursFiltres(IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees, bool? estConsultationSeule, List<string> listeCodeUtilisateurAExclure);

        [OperationContract()]
        BusinessResult<bool> EstUtilisateurEnConsultationSeule(System.Guid utilisateurId);
        
        [OperationContract()]
        BusinessResult<System.Guid> LireUtilisateurIdPourTiersId(System.Guid tiersId);
        
        /// <summary>
        /// Resolves a whole list of tiers ids in one call instead of repeated
        /// LireUtilisateurIdPourTiersId round trips.
        /// </summary>
        [OperationContract()]
        BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> LireListeUtilisateurIdPourTiersId(System.Collections.Generic.List<System.Guid> listeTiersId);
        
        [OperationContract()]
        BusinessResult AjouteLienUtilisateurTiers(System.Guid tiersId, System.Guid utilisateurId);
        
        /// <summary>
        /// Takes only the user id, whereas AjouteLienUtilisateurTiers needs both the tiers id and
        /// the user id.
        /// </summary>
        [OperationContract()]
        BusinessResult SupprimeLienUtilisateurTiers(System.Guid utilisateurId);
        
        [OperationContract()]
        BusinessResult<bool> CodeUtilisateurExiste(string code);

        [OperationContract()]
        BusinessResult ModifierMotDePasseUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId, string motDePasseCrypte);

         [OperationContract()]
        BusinessResult<IEnumerable<Application>> ObtenirApplicationsUtilisateurPourPersonnePhysique(System.Guid personnePhysiqueId);
        
        [OperationContract()]
        BusinessResult<Utilisateur> LireUtilisateur(System.Guid utilisateurId, ContenuUtilisateur contenuACharger);
        
        /// <summary>
        /// Same as LireUtilisateur plus an application argument, which has the same type as the one
        /// in LireListeUtilisateurs.
        /// </summary>
        [OperationContract()]
        BusinessResult<Utilisateur> LireUtilisateurApplication(System.Guid utilisateurId, Lanlavik.CFGIP.Common.Application applicationsConcernees, ContenuUtilisateur contenuACharger);
        
        /// <summary>
        /// All three lists carry full Utilisateur objects, deletions included, together with the
        /// content and application context for the whole batch.
        /// </summary>
        [OperationContract()]
        BusinessResult EnregistrerUtilisateurAvecCollaborateur(System.Collections.Generic.List<Utilisateur> listeAjouterUtilisateur, System.Collections.Generic.List<Utilisateur> listeModifierUtilisateur, System.Collections.Generic.List<Utilisateur> listeSupprimerUtilisateur, ContenuUtilisateur contenuUtilisateur, Lanlavik.CFGIP.Common.Application application);
        
        [OperationContract()]
        BusinessResult EnregistrerUtilisateurTechniqueInvoiceSync(Utilisateur utilisateurTechnique);
        
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<Utilisateur>> LireListeUtilisateurTechnique();
        
        [OperationContract()]
        BusinessResult VerifieUniciteMailUtilisateur(string email);

        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees);

        /// <summary>
        /// Same application parameter as LireListeEntreprisesSimples, but a separate operation, so
        /// each keeps its own entry in the contract.
        /// </summary>
        [OperationContract()]
        BusinessResult<System.Collections.Generic.List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees);
        
        [OperationContract()]
        BusinessResult MettreAJourObjectId(System.Guid userId, System.Guid objectId);



    }
}
