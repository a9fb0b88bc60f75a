/*
 * WCF contract for Utilisateur accounts. It reads users by id, application and ContenuUtilisateur
 * criteria, and saves them as batches of added, modified and removed entries. It also manages
 * passwords, links a user to a tiers or a collaborator, counts users, and lists entreprises for an
 * application. Some operations hand back their BusinessResult through an out parameter, either
 * beside a return value or in place of one. The rest return BusinessResult or BusinessResult<T>.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateursService : IServiceBase
    {
        // Récupère la liste des utilisateurs suivant l'application et les critères
        // passés en paramètre.
        [OperationContract]
        List<Utilisateur> LireListeUtilisateurs(Lanlavik.CFGIP.Common.Application applicationsConcernees, ContenuUtilisateur criteres, out BusinessResult businessResult, bool filtreSurUtilisateursInterne = false);
        /// <summary>
        /// Applies additions, modifications and deletions in one call, with deletions given only by
        /// id. The batch is scoped by applicationConcernee and criteres.
        /// </summary>
        [OperationContract]
        void EnregistrerListeUtilisateurs(List<Utilisateur> utilisateursAjoutes, List<Utilisateur> utilisateursModifies
                                                , List<Guid> idUtilisateursSupprimes, Lanlavik.CFGIP.Common.Application applicationConcernee, ContenuUtilisateur criteres, out BusinessResult businessResult);
        /// <summary>
        /// The password travels as the string motDePasseCrypte. The plural form below does the same
        /// for many users through a dictionary keyed by user id.
        /// </summary>
        [OperationContract]
        void ModifierMotDePasseUtilisateur(Guid utilisateurId, string motDePasseCrypte, out BusinessResult br);
        [OperationContract]
        void ModifierMotDePasseUtilisateurs(Dictionary<Guid, string> dicUtiMotDePasse, out BusinessResult br);
        /// <summary>
        /// Unlike the two ModifierMotDePasse operations, this one returns its BusinessResult. It
        /// also takes a full IdentificationUtilisateur per user id instead of a bare string.
        /// </summary>
        [OperationContract]
        BusinessResult MettreAJourMotDePasseUtilisateurs(Dictionary<Guid, IdentificationUtilisateur> dicoUtilIdentification);
        [OperationContract]
        BusinessResult<IdentifiantsUtilisateurAuthentifie> ChargerIdentifiantsUtilisateurAuthentifie(string login);
        [OperationContract]
        BusinessResult<Guid> RecupereIdentifiantCollaborateurPourUnUtilisateur(Guid idUtilisateur);
        [OperationContract]
        BusinessResult<int> ObtenirNombreUtilisateurs(IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees);
        /// <summary>
        /// estConsultationSeule is a nullable bool, so it has three possible values. Codes in
        /// listeCodeUtilisateurAExclure are left out of the count.
        /// </summary>
        [OperationContract]
        BusinessResult<int> ObtenirNbUtilisateursFiltres(IEnumerable<Lanlavik.CFGIP.Common.Application> applicationsConcernees, bool? estConsultationSeule, List<string> listeCodeUtilisateurAExclure);
        [OperationContract]
        BusinessResult<bool> EstUtilisateurEnConsultationSeule(Guid utilisateurId);
        [OperationContract]
        BusinessResult<Guid> LireUtilisateurIdPourTiersId(Guid tiersId);
        /// <summary>
        /// Batch form of LireUtilisateurIdPourTiersId, returning a Guid-to-Guid dictionary for the
        /// given tiers ids.
        /// </summary>
        [OperationContract]
        BusinessResult<Dictionary<Guid, Guid>> LireListeUtilisateurIdPourTiersId(List<Guid> listeTiersId);
        /// <summary>
        /// A link is created from both ids but removed by the user id alone.
        /// </summary>
        [OperationContract]
        BusinessResult AjouteLienUtilisateurTiers(Guid tiersId, Guid utilisateurId);
        [OperationContract]
        BusinessResult SupprimeLienUtilisateurTiers(Guid utilisateurId);
        [OperationContract]
        BusinessResult<bool> CodeUtilisateurExiste(string code);
        /// <summary>
        /// This operation and the next reach the user through a PersonnePhysique id instead of a
        /// user id.
        /// </summary>
        [OperationContract]
        BusinessResult ModifierMotDePasseUtilisateurPourPersonnePhysique(Guid personnePhysiqueId, string motDePasseCrypte);
        [OperationContract]
        BusinessResult<IEnumerable<Lanlavik.CFGIP.Common.Application>> ObtenirApplicationsUtilisateurPourPersonnePhysique(Guid personnePhysiqueId);

        //--- Récupère les informations d'un utilisateur
        [OperationContract]
        BusinessResult<Utilisateur> LireUtilisateur(Guid utilisateurId, ContenuUtilisateur contenuACharger);

        //--- Récupère les informations d'un utilisateur pour une application
        [OperationContract]
        BusinessResult<Utilisateur> LireUtilisateurApplication(Guid utilisateurId, Lanlavik.CFGIP.Common.Application applicationsConcernees, ContenuUtilisateur contenuACharger);

        //--- Enregistre les utilisateurs et les informations associées en un seul point d'entrée
        [OperationContract]
        BusinessResult EnregistrerUtilisateurAvecCollaborateur(
                                    List<Utilisateur> listeAjouterUtilisateur,
                                    List<Utilisateur> listeModifierUtilisateur,
                                    List<Utilisateur> listeSupprimerUtilisateur,
                                    ContenuUtilisateur contenuUtilisateur,
                                    Lanlavik.CFGIP.Common.Application application);

        //--- Enregistre l'utilisateur technique de InvoiceSync
        [OperationContract]
        BusinessResult EnregistrerUtilisateurTechniqueInvoiceSync(Utilisateur utilisateurTechnique);

        //--- Lire la liste des utilisateurs techniques
        [OperationContract]
        BusinessResult<List<Utilisateur>> LireListeUtilisateurTechnique();

        //--- Vérifier si un autre utilisateur est enregistré avec la même adresse mail
        [OperationContract]
        BusinessResult VerifieUniciteMailUtilisateur(string email);

        /// <summary>
        /// Both list operations take a single Application value and return
        /// PresentationEntrepriseEtablissementSimple lists.
        /// </summary>
        [OperationContract]
        BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees);

        [OperationContract]
        BusinessResult<List<PresentationEntrepriseEtablissementSimple>> LireListeEntreprisesEtablissementsSimples(Lanlavik.CFGIP.Common.Application applicationsConcernees);

        [OperationContract]
        BusinessResult MettreAJourObjectId(Guid userId, Guid objectId);
    }
}
