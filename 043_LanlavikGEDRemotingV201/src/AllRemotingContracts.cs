/*
 * Declares the remoting contracts shared by clients and services: service interfaces for common
 * operations, configuration, production documents, UI selection and launchers, the enums their
 * signatures use, and a scope helper for deferred saving. Most operations return their payload or
 * a success flag and report details through an out RemotingBusinessResult, so callers check both.
 * Services that also implement IRemotingDeferSave can be wrapped with the DeferSave extension. It
 * calls DisableSave at once and returns an IDisposable whose Dispose calls EnableSave only if the
 * shared result still reports success. Some members are internal, so only this assembly can see
 * them.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_01 {
    #region Interfaces

    /// <summary>
    /// Every member here reports status through an out RemotingBusinessResult, even those that
    /// already return a bool.
    /// </summary>
    public interface ICommunRemotingService : IRemotingServiceBase {

        bool LancerApplication(RemotingClassement classement, out RemotingBusinessResult remotingBR);

        bool CheckService(out RemotingBusinessResult remotingBR);

        IEnumerable<ProductionRemotingEntity> ChargerBasesDonnees(out RemotingBusinessResult remotingBR);

        bool CreerBaseDonnees(string nom, int tailleBlob, int tailleData, int tailleLog, out RemotingBusinessResult remotingBR);

    }

    /// <summary>
    /// Internal, so only this assembly sees it; it adds log-writer setup on top of the launcher
    /// contract, which console launchers need.
    /// </summary>
    internal interface IConsoleRemotingService: IRemotingLauncherBaseService {

        void InitializeLogWriter(IRemotingWriter logWriter);

    }

    /// <summary>
    /// Because it also extends IRemotingDeferSave, a batch of configuration calls can run inside a
    /// DeferSave scope.
    /// </summary>
    public interface IParametrageRemotingService : IRemotingServiceBase, IRemotingDeferSave {

        // Méhodes standards.
        #region Méhodes
        #region Propriétés

        IEnumerable<ParametrageRemotingEntity> ChargerProprietes(out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Charger* members return plain sequences, while Obtenir* members return dictionaries
        /// keyed by a string, so two entries with the same key cannot both appear.
        /// </summary>
        Dictionary<string, ParametrageRemotingEntity> ObtenirProprietes(out RemotingBusinessResult remotingBR);

        #endregion

        #region Rôles

        RemotingRole EnregistrerRole(string code, string libelle, RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        IEnumerable<RemotingRole> ChargerRoles(out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Roles are scoped by access type, so lookup and SupprimerRole take the RemotingTypeAcces
        /// together with the code.
        /// </summary>
        Dictionary<string, RemotingRole> ObtenirRoles(RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        bool SupprimerRole(string code, RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        bool ViderCategoriesUtilisateur(out RemotingBusinessResult remotingBR);

        #endregion

        #region Dossiers

        ParametrageRemotingEntity EnregistrerDossier(Guid id, Guid idContexte, string code, string libelle, RemotingPropriete proprietes, out RemotingBusinessResult remotingBR);

        RemotingUtilisateur EnregistrerUtilisateur(Guid id, string login, string mail, string motDePasse, string nom, string prenom, RemotingTypeAcces typeAccesValeur, RemotingTypeMotDePasse typeMotDePasseValeur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// The three overloads cover one user to many categories, one user to one category, and
        /// many users to one category; there is no many-to-many form.
        /// </summary>
        bool AssocierUtilisateurAvecCategorieUtilisateur(Guid idUtilisateur, IEnumerable<string> codeCategorieUtilisateurList, out RemotingBusinessResult remotingBR);

        bool AssocierUtilisateurAvecCategorieUtilisateur(Guid idUtilisateur, string codeCategorieUtilisateur, out RemotingBusinessResult remotingBR);

        bool AssocierUtilisateurAvecCategorieUtilisateur(IEnumerable<Guid> idUtilisateurList, string codeCategorieUtilisateur, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Same three shapes as the category overloads: one-to-one, one user to many folders, many
        /// users to one folder.
        /// </summary>
        bool AssocierUtilisateurAvecDossier(Guid idUtilisateur, Guid idDossier, out RemotingBusinessResult remotingBR);

        bool AssocierUtilisateurAvecDossier(Guid idUtilisateur, IEnumerable<Guid> idDossierList, out RemotingBusinessResult remotingBR);

        bool AssocierUtilisateurAvecDossier(IEnumerable<Guid> idUtilisateurList, Guid idDossier, out RemotingBusinessResult remotingBR);

        IEnumerable<ParametrageRemotingEntity> ChargerDossiers(out RemotingBusinessResult remotingBR);

        Dictionary<string, ParametrageRemotingEntity> ObtenirDossiers(out RemotingBusinessResult remotingBR);

        Guid? ObtenirIdDossierCollaborateur(Guid idUtilisateur, out RemotingBusinessResult remotingBR);

        Guid? ObtenirIdDossierSingleton(Guid idContexte, out RemotingBusinessResult remotingBR);

        Dictionary<string, RemotingUtilisateur> ObtenirUtilisateurs(RemotingTypeAcces typeAccesValeur, out RemotingBusinessResult remotingBR);

        bool SupprimerDossier(Guid id, out RemotingBusinessResult remotingBR);

        bool SupprimerUtilisateur(Guid id, out RemotingBusinessResult remotingBR);

        bool SupprimerUtilisateurAvecCategorieUtilisateur(Guid idUtilisateur, string codeCategorieUtilisateur, out RemotingBusinessResult remotingBR);

        bool SupprimerUtilisateurAvecDossier(Guid idUtilisateur, Guid idDossier, out RemotingBusinessResult remotingBR);

        #endregion
        #region Divers

        bool DiffuserVersProduction(out RemotingBusinessResult remotingBR);

        #endregion
        #region Contextes & sections

        ParametrageRemotingEntity AjouterContexteCollaborateur(string code, string libelle, int ordre, out RemotingBusinessResult remotingBR);

        ParametrageRemotingEntity AjouterContexteEntreprise(string code, string libelle, int ordre, out RemotingBusinessResult remotingBR);

        ParametrageRemotingEntity AjouterContexteSingleton(string code, string libelle, int ordre, out RemotingBusinessResult remotingBR);

        ParametrageRemotingEntity AjouterSection(Guid idContexte, Guid? idSectionParent, string code, string libelle, string definition, int ordre, out RemotingBusinessResult remotingBR);

        ParametrageRemotingEntity AjouterSectionTousDroits(Guid idContexte, Guid? idSectionParent, string code, string libelle, string definition, int ordre, out RemotingBusinessResult remotingBR);

        bool AssocierContexteAvecPropriete(Guid idContexte, IEnumerable<Guid> idProprieteList, out RemotingBusinessResult remotingBR);

        bool AssocierSectionAvecCategorieUtilisateur(Guid idSection, IEnumerable<string> codeCategorieUtilisateurList, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// The two overloads differ only in how the section is found: by context id plus section
        /// code here, or by section id in the next one.
        /// </summary>
        bool AssocierSectionAvecLiaisonRepertoire(Guid idContexte, string codeSection, string code, bool actif, RemotingActionFichier actionFichierValeur, string cheminDynamique, string cheminRacine, string commentaire, string fichierNom, int ordre, RemotingRecherche rechercheValeur, RemotingRecursivite recursiviteValeur, out RemotingBusinessResult remotingBR);

        bool AssocierSectionAvecLiaisonRepertoire(Guid idSection, string code, bool actif, RemotingActionFichier actionFichierValeur, string cheminDynamique, string cheminRacine, string commentaire, string fichierNom, int ordre, RemotingRecherche rechercheValeur, RemotingRecursivite recursiviteValeur, out RemotingBusinessResult remotingBR);

        bool AssocierSectionAvecPropriete(Guid idSection, IEnumerable<Guid> idProprieteList, out RemotingBusinessResult remotingBR);

        IEnumerable<ParametrageRemotingEntity> ChargerContextes(out RemotingBusinessResult remotingBR);

        ParametrageRemotingEntity ChargerSection(Guid idSection, out RemotingBusinessResult remotingBR);

        IEnumerable<ParametrageRemotingEntity> ChargerSections(Guid idContexte, out RemotingBusinessResult remotingBR);

        Dictionary<string, ParametrageRemotingEntity> ObtenirContextes(out RemotingBusinessResult remotingBR);

        Guid? ObtenirIdContexteCollaborateur(out RemotingBusinessResult remotingBR);

        Guid? ObtenirIdContexteEntreprise(out RemotingBusinessResult remotingBR);

        Dictionary<string, ParametrageRemotingEntity> ObtenirLiaisonsRepertoire(Guid idSection, out RemotingBusinessResult remotingBR);

        Dictionary<string, ParametrageRemotingEntity> ObtenirSections(out RemotingBusinessResult remotingBR);

        Dictionary<string, ParametrageRemotingEntity> ObtenirSections(Guid idContexte, out RemotingBusinessResult remotingBR);

        #endregion
        #endregion

    }

    /// <summary>
    /// Selection members return List&lt;Guid&gt; with no out result, and DiffuserVersProduction
    /// returns its RemotingBusinessResult directly rather than through an out parameter as
    /// IParametrageRemotingService does.
    /// </summary>
    public interface IParametrageRemotingUIService : IRemotingServiceBase {

        #region Sélections

        List<Guid> SelectionnerProprietes();

        List<Guid> SelectionnerRoles();

        List<Guid> SelectionnerContextes();

        #endregion

        RemotingBusinessResult DiffuserVersProduction();

    }

    /// <summary>
    /// Also implements IRemotingDeferSave, so several EnregistrerDocument calls can be grouped
    /// under one DeferSave scope.
    /// </summary>
    public interface IProductionRemotingService : IRemotingServiceBase, IRemotingDeferSave {

        // Méhodes standards.
        #region Méhodes
        #region Documents

        RemotingDocument EnregistrerDocument(RemotingClassement classement, RemotingPropriete proprietesRecherche, RemotingFichier fichier, RemotingPropriete proprietes, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        RemotingDocument EnregistrerDocumentAvecLien(Guid? nullableId, RemotingClassement classement, RemotingFichier fichier, RemotingPropriete proprietes, RemotingClassement lienClassement, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        /// <summary>
        /// Both overloads take the same detail flags and property filter; they differ only in
        /// selecting by explicit ids or by classement plus search properties.
        /// </summary>
        IEnumerable<RemotingDocument> RechercherDocument(IEnumerable<Guid> ids, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        IEnumerable<RemotingDocument> RechercherDocument(RemotingClassement classement, RemotingPropriete proprietesRecherche, RemotingFiltreDetailDocument filtreDetailDocumentValeur, RemotingFiltrePropriete proprietesRetour, out RemotingBusinessResult remotingBR);

        #endregion
        #endregion

    }

    public interface IProductionRemotingUIService : IRemotingServiceBase {

        // Méhodes standards.
        #region Méhodes
        #region Production

        IEnumerable<Guid> SelectionnerDocuments(RemotingClassement classement, out RemotingBusinessResult remotingBR);

        List<Guid> SelectionnerDossiers();

        IEnumerable<RemotingClassement> SelectionnerSections(out RemotingBusinessResult remotingBR);

        #endregion
        #endregion

    }

    /// <summary>
    /// DisableSave returns nothing, while EnableSave reports through both a bool and an out result,
    /// which RemotingDeferSave merges back into the caller's result.
    /// </summary>
    public interface IRemotingDeferSave {

        void DisableSave();

        bool EnableSave(out RemotingBusinessResult remotingBR);

    }

    /// <summary>
    /// Internal base for launchers; IConsoleRemotingService extends it with log-writer setup.
    /// </summary>
    internal interface IRemotingLauncherBaseService : IRemotingServiceBase {

        bool CheckService(out RemotingBusinessResult remotingBR);

        bool Execute();

        void ShowHelp();

    }

    #endregion

    #region Classes

    public static class IRemotingDeferSaveExtensions {

        /// <summary>
        /// Meant for a using block: saving is disabled as soon as this returns and re-enabled on
        /// Dispose only if remotingBR still reports success.
        /// </summary>
        public static IDisposable DeferSave(this IRemotingDeferSave remotingSetvice, out RemotingBusinessResult remotingBR) {
            // Checked before anything else, so DisableSave is never reached with a null service.
            if (remotingSetvice == null) {
                throw new ArgumentNullException("remotingSetvice");
            }
            // A fresh result is created here and the same instance is handed to the scope object;
            // failures the caller merges into remotingBR inside the block are what Dispose later
            // inspects.
            remotingBR = new RemotingBusinessResult();
            return new Internal.RemotingDeferSave(remotingSetvice, remotingBR);
        }

    }

    namespace Internal {

        /// <summary>
        /// Holds the service and the caller's result from construction until Dispose, then drops
        /// both.
        /// </summary>
        internal class RemotingDeferSave: IDisposable {

            public RemotingDeferSave(IRemotingDeferSave deferService, RemotingBusinessResult businessResult) {
                if (deferService == null) {
                    throw new ArgumentNullException("deferService");
                }
                // The cast to object forces a reference comparison, so any == operator defined on
                // RemotingBusinessResult is bypassed.
                if ((object)businessResult == null) {
                    throw new ArgumentNullException("businessResult");
                }
                DeferService = deferService;
                BusinessResult = businessResult;
                // Called only after both arguments pass their checks, so a thrown
                // ArgumentNullException leaves saving untouched.
                DeferService.DisableSave();
            }

            RemotingBusinessResult BusinessResult {
                get;
                set;
            }

            IRemotingDeferSave DeferService {
                get;
                set;
            }

            /// <summary>
            /// If the caller's result still reports success, EnableSave runs and its result is
            /// merged in, so a failed re-enable also becomes visible to the caller. Otherwise
            /// EnableSave is never called and saving stays disabled.
            /// </summary>
            private void Dispose() {
                if (BusinessResult.IsSuccess) {
                    RemotingBusinessResult enableResult;
                    DeferService.EnableSave(out enableResult);
                    BusinessResult.Merge(enableResult);
                }
                // Both properties are cleared, so Dispose must run only once; a second call would
                // find BusinessResult null.
                BusinessResult = null;
                DeferService = null;
            }

            /// <summary>
            /// Explicit implementation: Dispose is reachable only through IDisposable, for example
            /// at the end of a using block, and the private method cannot be called from outside.
            /// </summary>
            void IDisposable.Dispose() {
                this.Dispose();
            }

        }

    }

    #endregion

    #region Enums

    /// <summary>
    /// No explicit values, so Copier is 0 and is the default; each Differentiel variant follows its
    /// base action.
    /// </summary>
    public enum RemotingActionFichier {
        Copier,
        CopierDifferentiel,
        Deplacer,
        DeplacerDifferentiel,
        Dupliquer,
        DupliquerDifferentiel
    }

    /// <summary>
    /// Etalon is pinned to 0, so Standard is 1 and Application is 2.
    /// </summary>
    public enum RemotingNiveau {

        Etalon = 0,

        Standard,

        Application

    }

    /// <summary>
    /// Aucun is the only member, so it is both the sole and the default value (0).
    /// </summary>
    public enum RemotingRecherche {
        Aucun
    }

    /// <summary>
    /// Aucun comes last and is 2, so default(RemotingRecursivite) is SansCreationArborescence (0),
    /// not Aucun.
    /// </summary>
    public enum RemotingRecursivite {
        SansCreationArborescence,
        AvecCreationArborescence,
        Aucun
    }

    /// <summary>
    /// Interne is 0 and so is the default; Externe is 1.
    /// </summary>
    public enum RemotingTypeAcces {

        Interne = 0,

        Externe

    }

    /// <summary>
    /// Crypte (0) is the default; Clair is 1 and Encode is 2.
    /// </summary>
    public enum RemotingTypeMotDePasse {

        Crypte = 0,

        Clair,

        Encode

    }

    /// <summary>
    /// Each single option is a distinct power of two, so options combine bitwise and can be tested
    /// with HasFlag or a mask.
    /// </summary>
    [Flags()]
    public enum RemotingFiltreDetailDocument {

        Aucun = 0,
        AvecClassement = 1,
        AvecFichier = 2,
        AvecFichierSansFlux = 4,
        AvecProprietes = 8,

        /// <summary>
        /// Complet is 1 + 2 + 8 = 11 and CompletSansFlux is 1 + 4 + 8 = 13. They differ only in
        /// AvecFichier versus AvecFichierSansFlux, so a value of 13 passes a
        /// HasFlag(AvecFichierSansFlux) test but fails a HasFlag(AvecFichier) test.
        /// </summary>
        Complet = AvecClassement + AvecFichier + AvecProprietes,
        CompletSansFlux = AvecClassement + AvecFichierSansFlux + AvecProprietes

    }

    /// <summary>
    /// Internal to the assembly; Default is pinned to 0, so an unset field reads as Default.
    /// </summary>
    internal enum RemotingContextType {

        Default = 0,
        CommandLine,
        LastAuthentication

    }

    #endregion

}
