using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Ged;
using Lanlavik.CFGIP.Common.BusinessDataProvider;
using Lanlavik.Data;
using Lanlavik.Runtime.Remoting;
using Lanlavik.Security;
using Lanlavik;
using Lanlavik.ServiceModel;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.ServiceModel;

using Lanlavik.GED.Remoting.V2_20;
using Lanlavik.CFGIP.Common.Remoting;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.Common.Startup;

namespace Lanlavik.CFGIP.General.Tiers.GED
{
    /// <summary>
    /// Generic over a provider type T so it can sit on the shared application base. The base
    /// supplies InstanceFor, which builds the remoting manager, and this instance is handed to
    /// ObjectContext and TokenHelper. All state below is per instance, so two instances each
    /// configure and authenticate separately.
    /// </summary>
    public class GEDBusinessDataProvider<T> : BusinessDataProviderApplicationBase<T> where T : BusinessDataProviderBase , new()
    {
        /// <summary>
        /// Service context from which every remoting service proxy is resolved.
        /// ContextPourServicesRemotes builds it on first use and TryChangeConfig sets it back to
        /// null. After the manager is pointed at another folder, the next proxy request therefore
        /// goes through a fresh context.
        /// </summary>
        private ObjectContext _contextPourServicesRemotes;
        /// <summary>
        /// Remoting manager; null means the remoting side has not been configured yet.
        /// VerifieRemotingGed tests it through ManagerEstInitialise and runs AppliqueConfiguration
        /// first when it is null. ClearContext, the exception handler of VerifieRemotingGed and the
        /// fallback paths of TryChangeConfig reset it to null so the next access starts over.
        /// </summary>
        private IRemotingManager _manager;
        /// <summary>
        /// Operation context (executable path, base name, user, password, token) used to configure
        /// the manager. OperationContextGedCourant fills it lazily from stored settings,
        /// ChangeConfiguration replaces it only on success, and ChangeUtilisateur edits it in
        /// place.
        /// </summary>
        private OperationContextGedBase _operationContextGedCourant;
        /// <summary>
        /// Version identified for the configured executable. It stays null until MajVersionGed
        /// succeeds, and ClearContext puts it back to null.
        /// </summary>
        private VersionGed? _versionGedCourante;
        /// <summary>
        /// Set once Authentifier succeeds, so later gate checks skip the domain lookup and the
        /// authentication round trip. Only TryChangeConfig sets it back to false; ClearContext
        /// leaves it as it is.
        /// </summary>
        private bool _dejaAuthentifie = false;

        /// <summary>
        /// Lazily creates the shared service context with this provider as owner. Reading it after
        /// TryChangeConfig cleared the field yields a new context.
        /// </summary>
        protected ObjectContext ContextPourServicesRemotes
        {
            get
            {
                if (_contextPourServicesRemotes is null)
                {
                    _contextPourServicesRemotes = new ObjectContext(this);
                }
                return _contextPourServicesRemotes;
            }
        }

        /// <summary>
        /// Creates the manager from the manager description on first read, then passes it to the
        /// DPI-awareness helper once. Later reads return the same instance until some path sets the
        /// field to null. TryChangeConfig reads this property, so that is where the manager
        /// normally comes into being.
        /// </summary>
        protected IRemotingManager Manager
        {
            get
            {
                if (this._manager == null)
                {
                    this._manager = InstanceFor<IRemotingManager>(GEDManagerDescription.ManagerDescription);
                    RemotingHelper.MajIsCallingProcessDpiAwarenessSiPossible(_manager);
                }
                return this._manager;
            }
        }

        /// <summary>
        /// Reads the field directly rather than the Manager property. The property would create the
        /// manager as a side effect and hide the fact that configuration has not run.
        /// </summary>
        private bool ManagerEstInitialise
        {
            get
            {
                return this._manager != null;
            }
        }

        /// <summary>
        /// Common V2_20 service, resolved from the shared context on each access. Domain listing,
        /// authentication and application launch go through it.
        /// </summary>
        protected ICommunRemotingService CommunRemotingServiceV2_20
        {
            get { return ContextPourServicesRemotes.InstanceFor<ICommunRemotingService>(GEDServiceDescription.CommunDescription); }
        }

        /// <summary>
        /// V2_01 common service, resolved from the same shared context as the V2_20 services.
        /// </summary>
        [Obsolete("Ne plus utiliser le Remoting GED V2_01")]
        protected Lanlavik.GED.Remoting.V2_01.ICommunRemotingService CommunRemotingServiceV2_01
        {
            get { return ContextPourServicesRemotes.InstanceFor<Lanlavik.GED.Remoting.V2_01.ICommunRemotingService>(Lanlavik.GED.Remoting.V2_01.GEDServiceDescription.CommunDescription); }
        }

        /// <summary>
        /// V2_01 settings service, called by ObtenirDossiersV2_01 and ObtenirUtilisateursV2_01.
        /// </summary>
        [Obsolete("Ne plus utiliser le Remoting GED V2_01")]
        protected Lanlavik.GED.Remoting.V2_01.IParametrageRemotingService ParametrageRemotingServiceV2_01
        {
            get { return ContextPourServicesRemotes.InstanceFor<Lanlavik.GED.Remoting.V2_01.IParametrageRemotingService>(Lanlavik.GED.Remoting.V2_01.GEDServiceDescription.ParametrageDescription); }
        }

        /// <summary>
        /// V2_20 settings service that carries the folder, user, role and category calls, including
        /// the DeferSave scopes. It comes from the shared context like the other services, so it
        /// follows the manager's current configuration.
        /// </summary>
        protected IParametrageRemotingService ParametrageRemotingServiceV2_20
        {
            get { return ContextPourServicesRemotes.InstanceFor<IParametrageRemotingService>(GEDServiceDescription.ParametrageDescription); }
        }

        /// <summary>
        /// Drops the cached version, operation context and manager so the next reads rebuild them
        /// from stored settings. The service context and _dejaAuthentifie are not reset here;
        /// TryChangeConfig resets them the next time the manager is configured.
        /// </summary>
        public void ClearContext()
        {
            _versionGedCourante = null;
            _operationContextGedCourant = null;
            _manager = null;
        }

        /// <summary>
        /// Builds the default context from stored settings on first read and caches it only when
        /// that succeeded. On failure the field stays null and the getter returns null. The errors
        /// are lost with the local result, and each later read tries again. Callers that need those
        /// errors call DonneOperationContextGedParDefaut themselves, as EstMajGedAutorisee does.
        /// </summary>
        protected OperationContextGedBase OperationContextGedCourant
        {
            get
            {
                if (this._operationContextGedCourant == null)
                {
                    BusinessResult businessResult = new BusinessResult();
                    OperationContextGedBase defaultOperationContextGed = this.DonneOperationContextGedParDefaut(businessResult);
                    if (businessResult.IsSuccess)
                    {
                        this._operationContextGedCourant = defaultOperationContextGed;
                    }
                }
                return this._operationContextGedCourant;
            }
        }

        /// <summary>
        /// Returns the cached version. On first read it loads the settings and identifies the
        /// version from their executable path. That first read goes through MajVersionGed, which
        /// calls ClearContext and drops any current operation context and manager. A failed read
        /// leaves the cache empty, so the next read repeats the lookup; the returned result carries
        /// the errors.
        /// </summary>
        public BusinessResult<VersionGed> VersionGedCourante
        {
            get
            {
                BusinessResult<VersionGed> businessResult = new BusinessResult<VersionGed>();
                if (!_versionGedCourante.HasValue)
                {
                    BusinessResult<ParametrageGed> parametrageResult = ParametrageGedHelper.LireParametrageGed();
                    businessResult.Merge(parametrageResult);
                    if (parametrageResult.IsSuccess)
                    {
                        businessResult.Merge(MajVersionGed(parametrageResult.Value.CheminExecutable));
                        if (businessResult.IsSuccess)
                        {
                            // Read from the field that MajVersionGed has just set. The field has a
                            // value only when that call succeeded, and the IsSuccess test above
                            // ensures this.
                            businessResult.Value = this._versionGedCourante.Value;
                        }
                    }
                }
                else
                {
                    businessResult.Value = this._versionGedCourante.Value;
                }
                return businessResult;
            }
        }

        /// <summary>
        /// Adds a TiersGED error carrying the tested path when the path is null, empty or not an
        /// existing file. File.Exists also returns false for a directory, so a folder path is
        /// rejected too. An empty result means the path can be used.
        /// </summary>
        private BusinessResult VerifierCheminGedValide(String cheminExeGed)
        {
            BusinessResult businessResult = new BusinessResult();
            if (String.IsNullOrEmpty(cheminExeGed) || File.Exists(cheminExeGed) == false)
            {
                businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.General.Tiers.GED.Msg.LocalisationExeGedIncorrect", cheminExeGed);
            }
            return businessResult;
        }

        /// <summary>
        /// Resets the cached state first, so even a failed call leaves no version, context or
        /// manager behind. VerifierCheminAbsolu normalises the path before it is checked. The
        /// version is cached only when identification succeeds, and the result holding it is
        /// returned as a plain BusinessResult.
        /// </summary>
        public BusinessResult MajVersionGed(String cheminExeGed)
        {
            ClearContext();
            cheminExeGed = ParametrageGedHelper.VerifierCheminAbsolu(cheminExeGed);
            BusinessResult<VersionGed> resPretIdentifierVersion = IdentifierVersionGed(cheminExeGed);
            if (resPretIdentifierVersion.IsSuccess)
            {
                this._versionGedCourante = resPretIdentifierVersion.Value;
            }
            return resPretIdentifierVersion;
        }

        /// <summary>
        /// Any path that passes VerifierCheminGedValide is reported as V2_20. There is no other
        /// branch, so the path check is the only way this can fail.
        /// </summary>
        private BusinessResult<VersionGed> IdentifierVersionGed(String cheminExeGed)
        {
            BusinessResult<VersionGed> businessResult = new BusinessResult<VersionGed>();
            businessResult.Merge(this.VerifierCheminGedValide(cheminExeGed));
            if (businessResult.IsSuccess)
            {
                businessResult.Value = VersionGed.V2_20;
            }

            return businessResult;
        }

        #region Gestion de la configuration

        /// <summary>
        /// Loads the stored settings and turns them into an operation context, merging every error
        /// into the caller's result. It returns null whenever that merged result is not successful.
        /// This includes the case where the caller passed in a result that already held errors,
        /// because the IsSuccess test reads the merged result.
        /// </summary>
        protected OperationContextGedBase DonneOperationContextGedParDefaut(BusinessResult businessResult)
        {
            OperationContextGedBase operationContextGed = null;
            BusinessResult<ParametrageGed> parametrageResult = ParametrageGedHelper.LireParametrageGed();
            businessResult.Merge(parametrageResult);
            if (businessResult.IsSuccess)
            {
                BusinessResult<OperationContextGedBase> businessContextGedResult = this.DonneOperationContextGed(parametrageResult.Value);
                businessResult.Merge(businessContextGedResult);
                if (businessResult.IsSuccess)
                {
                    operationContextGed = businessContextGedResult.Value;
                }
            }
            return operationContextGed;
        }

        /// <summary>
        /// Builds a V2_20 context from the settings and the current client session.
        /// RadicalApplication and DomainId come from ClientContext; executable, base name and
        /// update permission come from the settings; the login, the clear-text password and an
        /// access token for this provider are added. The result is returned with that context, and
        /// no error is added here.
        /// </summary>
        private BusinessResult<OperationContextGedBase> DonneOperationContextGed(ParametrageGed parametrage)
        {
            var businessResult = new BusinessResult<OperationContextGedBase>() { Value = null };

            var operationContextGed = new Lanlavik.CFGIP.General.Tiers.GED.V2_20.OperationContextGed
            {
                RadicalApplication = ClientContext.Current.RadicalApplication,
                Domaine = ClientContext.Current.DomainId,
                CheminExecutable = parametrage.CheminExecutable,
                NomBase = parametrage.NomBase,
                AutoriseMajGED = parametrage.AutoriseMajGED,
                IdentifiantUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                MotDePasse = DonneMotDePasse(ClientContext.Current.AuthenticatedUser.ClientPassword),
                AccessToken = TokenHelper.GetAccessToken(this)
            };

            businessResult.Value = operationContextGed;
            return businessResult;
        }

        /// <summary>
        /// Turns the session's SecureString into a plain string for the context. A missing password
        /// yields null rather than an empty string.
        /// </summary>
        private string DonneMotDePasse(System.Security.SecureString clientPassword)
        {
            if (clientPassword != null)
            {
                return SecureStringHelper.ConvertToString(clientPassword);
            }
            return null;
        }

        /// <summary>
        /// Permet de tester l'accessibilité au Remoting GED de façon distante, par exemple depuis les TNA, autre que l'installation.
        /// </summary>
        /// <param name="businessResult">message d'information en retours d'appel</param>
        /// <param name="avecAuthentification">utiliser pour interdire l'authenfication, par défaut à true, utiliser le à false dans les cas de déconnecté </param>
        /// <returns>Vrai ou Faux</returns>
        public bool VerifieAccesGedDistante(out BusinessResult businessResult, bool avecAuthentification = true)
        {
            businessResult = new BusinessResult();
            // Uses VerificationAccesGED.AccesGedDistante, so database and login errors are removed and only
            // basic reachability counts.
            return this.VerifieRemotingGed(this.OperationContextGedCourant, VerificationAccesGED.AccesGedDistante, businessResult, avecAuthentification);
        }

        /// <summary>
        /// Evalue si la sauvegarde et l'envoi via remoting à la GED est autorisé.
        /// </summary>
        /// <returns>vrai est envoi remoting autorisé.</returns>
        public bool AutorisationEnvoiParametrage()
        {
            // Answers false when the stored settings cannot be read.
            return this.OperationContextGedCourant?.AutoriseMajGED == true;
        }

        /// <summary>
        /// Answers whether the current context allows updates. When no context can be built, it
        /// calls DonneOperationContextGedParDefaut again only to copy the settings errors into the
        /// caller's result. It then returns false, so folder operations stop with a reason.
        /// </summary>
        private bool EstMajGedAutorisee(BusinessResult businessResult)
        {
            OperationContextGedBase operationContextGed = this.OperationContextGedCourant;
            if (operationContextGed == null)
            {
                this.DonneOperationContextGedParDefaut(businessResult);
                return false;
            }
            return operationContextGed.AutoriseMajGED;
        }

        /// <summary>
        /// Evalue si la sauvegarde et l'envoi via remoting à la GED est autorisé.
        /// </summary>
        /// <returns>vrai est envoi remoting autorisé.</returns>
        public bool AutorisationAccesRemotingGed(BusinessResult businessResult, bool avecAuthentification = true)
        {
            // Gate used by most remote operations. It runs the full check with only the
            // AccesGedDistante flag, so missing-base and wrong-login errors are cleared. What
            // counts is that the manager could be configured and, when asked, that authentication
            // succeeded. After the first success, later calls come down to checks of _manager and
            // _dejaAuthentifie.
            return this.VerifieRemotingGed(this.OperationContextGedCourant, VerificationAccesGED.AccesGedDistante, businessResult, avecAuthentification);
        }

        /// <summary>
        /// Cette méthode permet de tester plusieurs fonctionnalités à la suite
        /// </summary>
        /// <param name="operationContextGed"></param>
        /// <param name="verificationsAEffectuer"></param>
        /// <param name="businessResult"></param>
        /// <param name="avecAuthentification"></param>
        /// <returns></returns>
        protected bool VerifieRemotingGed(OperationContextGedBase operationContextGed, VerificationAccesGED verificationsAEffectuer, BusinessResult businessResult, bool avecAuthentification = true)
        {
            // Runs the base check, removes the error kinds of checks the caller did not ask for,
            // and answers from what is left. For example, ChangeConfiguration with a base name but
            // no login passes AccesGedDistante|AccesBaseDonnees: base errors stay, while a
            // wrong-login error from either remoting version is cleared and does not fail the
            // call. The boolean from the inner call is ignored; only the cleaned result decides.
            this.VerifieRemotingGed(operationContextGed, businessResult, avecAuthentification);
            // Without the database flag, the three V2_01 base errors and the V2_20
            // version-incompatible error are removed. A server whose base is missing or too old
            // then still counts as reachable.
            if (!verificationsAEffectuer.HasFlag(VerificationAccesGED.AccesBaseDonnees))
            {
                if (businessResult.HasViolations(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.NomBaseObligatoire))
                {
                    businessResult.Clear(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.NomBaseObligatoire);
                }
                if (businessResult.HasViolations(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.BaseInexistante))
                {
                    businessResult.Clear(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.BaseInexistante);
                }
                if (businessResult.HasViolations(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.VersionBaseInferieure))
                {
                    businessResult.Clear(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.VersionBaseInferieure);
                }
                if (businessResult.HasViolations(Lanlavik.GED.Remoting.V2_20.RemotingBusinessErrorKindsGED.Commun.DomaineRef.VersionIncompatible))
                {
                    businessResult.Clear(Lanlavik.GED.Remoting.V2_20.RemotingBusinessErrorKindsGED.Commun.DomaineRef.VersionIncompatible);
                }
            }
            // Without the user flag, the wrong-login error is removed for both remoting versions,
            // because the V2_01 and V2_20 kinds are distinct.
            if (!verificationsAEffectuer.HasFlag(VerificationAccesGED.Utilisateur))
            {
                if (businessResult.HasViolations(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.LoginOuMotDePasseAuthentificationIncorrect))
                {
                    businessResult.Clear(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.LoginOuMotDePasseAuthentificationIncorrect);
                }
                if (businessResult.HasViolations(Lanlavik.GED.Remoting.V2_20.RemotingBusinessErrorKindsGED.Commun.LoginOuMotDePasseAuthentificationIncorrect))
                {
                    businessResult.Clear(Lanlavik.GED.Remoting.V2_20.RemotingBusinessErrorKindsGED.Commun.LoginOuMotDePasseAuthentificationIncorrect);
                }
            }
            // Errors already in businessResult before the call also count here, so an earlier
            // failure in the caller's result makes this return false.
            return businessResult.IsSuccess;
        }

        /// <summary>
        /// Cette méthode permet de tester l'accès via le remoting à la GED depuis un poste client ou du serveur pour l'installation.
        /// </summary>
        /// <param name="operationContextGed">Contexte d'exeuction au travers du remoting GED</param>
        /// <param name="businessResult"></param>
        /// <param name="avecAuthentification"></param>
        /// <returns></returns>
        protected bool VerifieRemotingGed(OperationContextGedBase operationContextGed, BusinessResult businessResult, bool avecAuthentification)
        {
            // Configures on first use, then authenticates once per configuration. On first use
            // AppliqueConfiguration is called with avecAuthentification false and reaches this
            // method again with the manager already built, so the recursion stops there;
            // authentication is left to the block below. Exceptions from configuration or the
            // remote calls become TiersGED errors instead of escaping.
            try
            {
                if (!this.ManagerEstInitialise)
                {
                    this.AppliqueConfiguration(operationContextGed, VerificationAccesGED.AccesGedDistante, businessResult, false);
                }
                // Skipped when an earlier step failed, when the caller turned authentication off,
                // or once authentication has succeeded since the last TryChangeConfig.
                if (businessResult.IsSuccess && avecAuthentification && !_dejaAuthentifie)
                {
                    // The context is taken as the V2_20 type, the one DonneOperationContextGed
                    // builds, because NomBase and DataSetLabel are set on it below.
                    var gedOpeCxt = operationContextGed as Lanlavik.CFGIP.General.Tiers.GED.V2_20.OperationContextGed;
                    String baseGed = gedOpeCxt.NomBase;
                    // Lists the server's domains for the session's domain id and merges the
                    // remoting errors into the caller's result.
                    IEnumerable<RemotingDomaine> listeDomaines = this.CommunRemotingServiceV2_20.ChargerDomaines(ClientContext.Current.DomainId, out RemotingBusinessResult ppremotingBusinessResult);
                    businessResult.Merge(ppremotingBusinessResult);

                    // The configured base name must equal a listed domain's Name, or Name + " - "
                    // + DataSetLabel. For example, a stored name "Dossiers - Test" matches a
                    // domain named Dossiers with the label Test.
                    if (listeDomaines.Where(b => (String.Equals(baseGed, b.Name) || String.Equals(baseGed, b.Name + " - " + b.DataSetLabel))).IsEmpty<RemotingDomaine>())  //L'utilisateur n'a pas le bon de répertoire GED depuis le client
                    {
                        // When nothing matches, a single listed domain is adopted automatically.
                        // An empty list or a list of several domains leaves the choice to the
                        // user, so the call records a settings error and returns false without
                        // authenticating.
                        if (listeDomaines.IsNotNullOrEmpty() && listeDomaines.Count() == 1)
                        {
                            // Builds the name of the only domain the same way the match test does:
                            // Name alone, or Name + " - " + DataSetLabel when a label exists.
                            var ancienNomBase = listeDomaines.First();
                            var nomBase = ancienNomBase.Name;
                            if (!string.IsNullOrEmpty(ancienNomBase.DataSetLabel))
                            {
                                nomBase = nomBase + " - " + ancienNomBase.DataSetLabel;
                            }
                            if (!String.Equals(nomBase, baseGed)) //On évite de mettre à jour la base si elle est identique à celle en paramètre (cas ambigüité 2 domaines identiques à la casse près)
                            {
                                //Il n'y a qu'une seule base de disponible sur le serveur pour ce domaine
                                gedOpeCxt.NomBase = ancienNomBase.Name;
                                // The live context gets the name and the label separately, while
                                // the stored settings get the combined form that the match test
                                // accepts.
                                gedOpeCxt.DataSetLabel = ancienNomBase.DataSetLabel;
                                // Saves the adopted base name through the settings service, so the
                                // next context built from stored settings already uses it.
                                var parametrage = ServiceProviderHelper<IParametresGedService>.Instance.LireParametrageGed(out BusinessResult businesResult2);

                                parametrage.NomBase = nomBase;
                                ServiceProviderHelper<IParametresGedService>.Instance.EnregistreParametrageGed(parametrage, out BusinessResult businesResult3);
                            }
                        }
                        else
                        {
                            // La base est null : probablement ==> pb : recherche du serveur
                            // Si il y a plus d'une base en GED, on reste sur ce schema par défaut, l'utilisateur choisira au lancement de l'intégration dans le dialogue de config GED
                            businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.General.Tiers.GED.Msg.ParametrageIncorrect");
                            return false;
                        }
                    }

                    // Authenticates with the context already set on the manager. _dejaAuthentifie
                    // becomes true only when both the returned flag and the remoting result report
                    // success. The flag is returned as it is, and any remoting error also stays in
                    // businessResult.
                    bool resultat = this.CommunRemotingServiceV2_20.Authentifier(out RemotingBusinessResult remotingBusinessResult);
                    businessResult.Merge(remotingBusinessResult);
                    _dejaAuthentifie = remotingBusinessResult.IsSuccess & resultat;
                    return resultat;
                }
            }
            catch (Exception ex)
            {
                string messageKey;
                // Initialisation failures of the app domain or the remoting application get their
                // own message key; every other exception uses the unidentified-error key.
                if (ex is AppDomainInitializationException || ex is RemotingApplicationInitializationException)
                {
                    messageKey = "CFGIP.General.Tiers.GED.Msg.ErreurInitialisationRemoting";
                }
                else
                {
                    messageKey = "CFGIP.General.Tiers.GED.Msg.ErreurRemotingNonIdentifiee";
                }
                string messageException;
                // Uses the inner exception's message when there is one, otherwise the exception's
                // own message; only one level is unwrapped.
                if (ex.InnerException != null)
                {
                    messageException = ex.InnerException.Message;
                }
                else
                {
                    messageException = ex.Message;
                }

                businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, messageKey, messageException);
                // Dropping the manager makes ManagerEstInitialise false, so the next gate check
                // runs AppliqueConfiguration again from the start.
                this._manager = null;
            }
            return businessResult.IsSuccess;
        }

        /// <summary>
        /// Change le contexte de l'utilisateur dans le remoting mais sans modifier l'AuthenticatedUser de metasys
        /// Attention il faut utiliser la classe TransactionScopeUtilisateur basé sur l'objet TransactionScopeCFGIP
        /// pour garantir une gestion fiable du contexte.
        /// </summary>
        /// <param name="idUtilisateur"></param>
        /// <param name="motDePasse"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        public bool ChangeUtilisateur(String idUtilisateur, String motDePasse, BusinessResult businessResult)
        {
            // Public form that passes only AccesGedDistante, so VerifieRemotingGed afterwards
            // filters out the base and login error kinds.
            return this.ChangeUtilisateur(idUtilisateur, motDePasse, VerificationAccesGED.AccesGedDistante, businessResult);
        }

        /// <summary>
        /// Makes sure a current context exists, building the default one if needed. It then
        /// overwrites that context's user, password and token in place and applies the
        /// configuration again with authentication. A null businessResult is replaced by a local
        /// one, so the caller gets only the boolean.
        /// </summary>
        protected bool ChangeUtilisateur(String idUtilisateur, String motDePasse, VerificationAccesGED verificationsAEffectuer, BusinessResult businessResult)
        {
            if (businessResult == null)
            {
                businessResult = new BusinessResult();
            }
            if (Lanlavik.CFGIP.General.Tiers.GED.OperationContextGEDHelper.IsNullOrEmpty(this.OperationContextGedCourant))
            {
                this._operationContextGedCourant = this.DonneOperationContextGedParDefaut(businessResult);
            }
            if (!businessResult.IsSuccess || Lanlavik.CFGIP.General.Tiers.GED.OperationContextGEDHelper.IsNullOrEmpty(this.OperationContextGedCourant))
            {
                return false;
            }

            // Nouvel utilisateur donc nous devons avoir un nouveau token
            this.OperationContextGedCourant.AccessToken = string.Empty;
            this.OperationContextGedCourant.IdentifiantUtilisateur = idUtilisateur;
            this.OperationContextGedCourant.MotDePasse = motDePasse;

            // Goes through AppliqueConfiguration with the current context. TryChangeConfig
            // therefore resets _dejaAuthentifie, and the new credentials are authenticated instead
            // of the cached state being reused.
            return this.AppliqueConfiguration(verificationsAEffectuer, businessResult, true);
        }

        /// <summary>
        /// Replace le contexte du remoting sur l'utilisateur par défaut.
        /// </summary>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        public bool ChangePourUtilisateurParDefaut(BusinessResult businessResult)
        {
            // Acts only while the caller's result is still successful. It drops the current
            // context, so AppliqueConfiguration, given null, rebuilds the default one from stored
            // settings and the session user, then configures again without authenticating. The
            // outcome is in businessResult.
            if (businessResult.IsSuccess)
            {
                this._operationContextGedCourant = null;
                this.AppliqueConfiguration(null, VerificationAccesGED.AccesGedDistante, businessResult, false);
            }
            return false;
        }

        /// <summary>
        /// Shorthand without a base name, so only server reachability is checked.
        /// </summary>
        public bool ChangeConfiguration(String cheminExecutableGed, bool autoriseMajGED, out BusinessResult businessResult)
        {
            return this.ChangeConfiguration(cheminExecutableGed, null, autoriseMajGED, out businessResult);
        }

        /// <summary>
        /// Adds a base name but no login, and passes avecAuthentification false explicitly.
        /// </summary>
        public bool ChangeConfiguration(String cheminExecutableGed, String nomBaseDonnees, bool autoriseMajGED, out BusinessResult businessResult)
        {
            return this.ChangeConfiguration(cheminExecutableGed, nomBaseDonnees, null, null, autoriseMajGED, out businessResult, false);
        }

        /// <summary>
        /// Builds a context from the given values instead of stored settings, widens the checks to
        /// match what was supplied, and applies it. The settings object only serves to build the
        /// context and is not saved here. The new context becomes current only when configuration
        /// succeeds, so a failed attempt keeps the previous one.
        /// </summary>
        public bool ChangeConfiguration(String cheminExecutableGed, String nomBaseDonnees, String login, String motDePasse, bool autoriseMajGED, out BusinessResult businessResult, bool avecAuthentification = false)
        {
            businessResult = new BusinessResult();
            bool resultatConfig = false;
            VerificationAccesGED verificationsAEffectuer = VerificationAccesGED.AccesGedDistante;
            // Normalised through VerifierCheminAbsolu before it goes into the context, as
            // MajVersionGed does with its path.
            cheminExecutableGed = ParametrageGedHelper.VerifierCheminAbsolu(cheminExecutableGed);
            OperationContextGedBase operationContextGED;
            var parametrage = new ParametrageGed();
            parametrage.AutoriseMajGED = autoriseMajGED;
            parametrage.CheminExecutable = cheminExecutableGed;
            parametrage.NomBase = nomBaseDonnees;

            BusinessResult<OperationContextGedBase> ocGedResult = DonneOperationContextGed(parametrage);
            businessResult.Merge(ocGedResult);
            if (businessResult.IsSuccess)
            {
                operationContextGED = ocGedResult.Value;
                // A supplied base name adds AccesBaseDonnees, so base errors now fail the call;
                // without a name the check stays at reachability. For example, base "X" with login
                // "u" gives AccesGedDistante|AccesBaseDonnees|Utilisateur, and no error kind is
                // cleared.
                if (String.IsNullOrEmpty(nomBaseDonnees) == false)
                {
                    operationContextGED.NomBase = nomBaseDonnees;
                    verificationsAEffectuer = verificationsAEffectuer | VerificationAccesGED.AccesBaseDonnees;
                }
                // A supplied login replaces the session credentials and empties the token so it is
                // not reused for another user. It also adds the Utilisateur flag, so login errors
                // are kept.
                if (String.IsNullOrEmpty(login) == false)
                {
                    operationContextGED.AccessToken = string.Empty;
                    operationContextGED.IdentifiantUtilisateur = login;
                    operationContextGED.MotDePasse = motDePasse;
                    verificationsAEffectuer = verificationsAEffectuer | VerificationAccesGED.Utilisateur;
                }

                // With avecAuthentification false (the default), a login given here is set on the
                // manager but this call does not authenticate it.
                resultatConfig = AppliqueConfiguration(operationContextGED, verificationsAEffectuer, businessResult, avecAuthentification);
                if (resultatConfig)
                {
                    _operationContextGedCourant = operationContextGED;
                }
            }
            return resultatConfig;
        }

        /// <summary>
        /// Points the manager at the folder of the context's executable. The path is reduced to a
        /// folder: surrounding quotes are removed, the executable name is cut out and a trailing
        /// backslash is added, so a quoted C:\Prog\GD.Application.exe becomes C:\Prog\. The service
        /// context and the authentication flag are reset before the switch, so later calls resolve
        /// services and authenticate against the new configuration.
        /// </summary>
        private BusinessResult TryChangeConfig(OperationContextGedBase operationContextGed)
        {
            BusinessResult<OperationContextGedBase> businessResult = new BusinessResult<OperationContextGedBase>();
            string cheminExeGED = operationContextGed.CheminExecutable;
            if (string.IsNullOrEmpty(cheminExeGED) == false)
            {
                // Quotes are removed only when the path both starts and ends with one; Replace
                // then removes every quote in it.
                if (cheminExeGED.StartsWith("\"", StringComparison.OrdinalIgnoreCase) && cheminExeGED.EndsWith("\"", StringComparison.OrdinalIgnoreCase))
                {
                    cheminExeGED = cheminExeGED.Replace("\"", "");
                }
                // Replace is ordinal and case-sensitive, so the executable name is cut out only
                // when it is written exactly this way. A null or empty path skips all of this and
                // reaches ChangeConfig unchanged.
                cheminExeGED = cheminExeGED.Replace("GD.Application.exe", "");
                if (cheminExeGED.EndsWith("\\", StringComparison.OrdinalIgnoreCase) == false)
                {
                    cheminExeGED += "\\";
                }
            }
            try
            {
                this._contextPourServicesRemotes = null;
                this._dejaAuthentifie = false;
                // Reading Manager here creates the manager on first use, so a failure while
                // creating it is also handled by the catch below.
                this.Manager.ChangeConfig(cheminExeGED);
            }
            catch (Exception ex)
            {
                // A missing argument, directory or file records a settings error. The code then
                // calls ChangeConfig again with the executable path of the current context (built
                // from stored settings if none is cached), passed without the normalisation above.
                // Any other exception is rethrown; when TryChangeConfig runs during a gate check,
                // the handler in VerifieRemotingGed turns it into an error.
                if (ex is ArgumentNullException || ex is DirectoryNotFoundException || ex is FileNotFoundException)
                {
                    businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.General.Tiers.GED.Msg.ParametrageGedIncorrect", ex.Message);
                    if (this.OperationContextGedCourant != null && EnumerableHelper.IsNullOrEmpty(this.OperationContextGedCourant.CheminExecutable) == false)
                    {
                        try
                        {
                            this._contextPourServicesRemotes = null;
                            this.Manager.ChangeConfig(this.OperationContextGedCourant.CheminExecutable);
                        }
                        catch (Exception exc)
                        {
                            if (businessResult.HasViolations(BusinessErrorKindsCFGIP.TiersGED) == false)
                            {
                                businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.General.Tiers.GED.Msg.ParametrageGedIncorrectDetail", exc.Message);
                            }
                            // The fallback failed as well, so the manager is dropped and the next
                            // gate check starts configuration over.
                            this._manager = null;
                        }
                    }
                    else
                    {
                        // With no current path to fall back on, the manager is dropped likewise.
                        // The settings error recorded above makes AppliqueConfiguration stop.
                        this._manager = null;
                    }
                }
                else
                {
                    throw;
                }
            }
            return businessResult;
        }
        /// <summary>
        /// Applies the current context, building it on demand through OperationContextGedCourant.
        /// ChangeUtilisateur calls this after editing that context.
        /// </summary>
        protected bool AppliqueConfiguration(VerificationAccesGED verificationsAEffectuer, BusinessResult businessResult, bool avecAuthentification = false)
        {
            return this.AppliqueConfiguration(this.OperationContextGedCourant, verificationsAEffectuer, businessResult, avecAuthentification);
        }

        /// <summary>
        /// Configures the manager for a context and verifies access, in a fixed order. First a
        /// context is chosen: the given one, else the current one, else a default built from stored
        /// settings. Then the manager is pointed at the executable folder, the base-name
        /// requirement is checked and the remoting context is set on the manager. Only after that
        /// is access verified, so any authentication uses the manager's new settings.
        /// </summary>
        protected bool AppliqueConfiguration(OperationContextGedBase operationContextGed, VerificationAccesGED verificationsAEffectuer, BusinessResult businessResult, bool avecAuthentification = false)
        {
            // A null or empty context falls back to the current one. If that is empty too, a new
            // default replaces it, and its errors go into businessResult.
            if (Lanlavik.CFGIP.General.Tiers.GED.OperationContextGEDHelper.IsNullOrEmpty(operationContextGed))
            {
                if (Lanlavik.CFGIP.General.Tiers.GED.OperationContextGEDHelper.IsNullOrEmpty(this.OperationContextGedCourant))
                {
                    this._operationContextGedCourant = this.DonneOperationContextGedParDefaut(businessResult);
                }
                operationContextGed = this.OperationContextGedCourant;
            }
            // Stops before touching the manager when building the context failed or the caller's
            // result already held errors.
            if (!businessResult.IsSuccess || operationContextGed == null)
            {
                return false;
            }
            // Changement de base -> test de l'exe, si KO, arrêt demande AC + revient avec bon fichier
            businessResult.Merge(this.TryChangeConfig(operationContextGed));
            // A failed folder switch ends the call before the remoting context is set or access is
            // verified.
            if (!businessResult.IsSuccess)
            {
                return false;
            }

            // Any check beyond reachability needs a base name. ChangeConfiguration ORs
            // AccesBaseDonnees or Utilisateur onto AccesGedDistante, which raises the value above
            // it. Without a base name the call returns false. When the user flag is set, it also
            // records a wrong-login error for the context's remoting version, the kind
            // VerifieRemotingGed keeps under that flag.
            if ((verificationsAEffectuer > VerificationAccesGED.AccesGedDistante) &&
                string.IsNullOrEmpty(operationContextGed.NomBase))
            {
                if ((verificationsAEffectuer & VerificationAccesGED.Utilisateur) == VerificationAccesGED.Utilisateur)
                {
                    if (operationContextGed is Lanlavik.CFGIP.General.Tiers.GED.V2_01.OperationContextGed)
                    {
                        businessResult.AddError(Lanlavik.GED.Remoting.V2_01.RemotingBusinessErrorKindsGED.Commun.LoginOuMotDePasseAuthentificationIncorrect, "CFGIP.General.Tiers.GED.Msg.ParametrageGedIncorrect");
                    }
                    else
                    {
                        businessResult.AddError(Lanlavik.GED.Remoting.V2_20.RemotingBusinessErrorKindsGED.Commun.LoginOuMotDePasseAuthentificationIncorrect, "CFGIP.General.Tiers.GED.Msg.ParametrageGedIncorrect");
                    }
                }
                return false;
            }
            // The manager takes the version-specific remoting context. Contexts built by this
            // class are of the V2_20 type, so the V2_01 branch applies only to a context of that
            // type passed in by a caller.
            if (operationContextGed is Lanlavik.CFGIP.General.Tiers.GED.V2_01.OperationContextGed)
            {
                this.Manager.SetRemotingContext((operationContextGed as Lanlavik.CFGIP.General.Tiers.GED.V2_01.OperationContextGed).RemotingContext);
            }
            else
            {
                this.Manager.SetRemotingContext((operationContextGed as Lanlavik.CFGIP.General.Tiers.GED.V2_20.OperationContextGed).RemotingContext);
            }
            // Verification runs with the caller's flags. TryChangeConfig has just cleared
            // _dejaAuthentifie, so authentication runs again when requested.
            return this.VerifieRemotingGed(operationContextGed, verificationsAEffectuer, businessResult, avecAuthentification);
        }
        #endregion
        /// <summary>
        /// Reads the stored settings directly, without touching the cached context or the manager.
        /// </summary>
        public BusinessResult<ParametrageGed> ObtenirParametrageGED()
        {
            return ParametrageGedHelper.LireParametrageGed();
        }

        /// <summary>
        /// Passes the gate, asks the settings service for the folder id linked to the user, and
        /// returns it only when no error was merged. When access fails, the caller sees the gate's
        /// errors.
        /// </summary>
        public BusinessResult<Guid?> LireIdDossierCollaborateur(Guid idUtilisateur)
        {
            var result = new BusinessResult<Guid?>();
            if (!AutorisationAccesRemotingGed(result))
            {
                return result;
            }

            var id = ParametrageRemotingServiceV2_20.ObtenirIdDossierCollaborateur(idUtilisateur, out var businessResult);
            result.Merge(businessResult);
            if (result.IsSuccess)
            {
                result.Value = id;
            }
            return result;
        }

        #region Dossier
        /// <summary>
        /// Saves one folder under a context id. A null folder, or an empty folder id or context id,
        /// adds an error and nothing is sent. Otherwise the folder's properties are wrapped for
        /// V2_20 and sent with its id, code and label. AutoriseMajGED is not checked here; the
        /// public callers check it through EstMajGedAutorisee.
        /// </summary>
        private BusinessResult EnregistrerDossierClient(DossierClientGED dossier, Guid idContexte)
        {
            var businessResult = new BusinessResult();
            if (dossier == null || dossier.Id.IsNullOrEmpty() || idContexte.IsNullOrEmpty())
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.EnregistrerDossierClient : Paramètre incorrect.");
            }
            // In the bulk save each item passes the gate again; after the first success this costs
            // only the state checks.
            if(businessResult.IsSuccess && AutorisationAccesRemotingGed(businessResult)) {
                var proprietes = new RemotingPropriete(dossier.RemotingProprietes); //le dossier est toujours en V2_20
                ParametrageRemotingServiceV2_20.EnregistrerDossier(dossier.Id, idContexte, dossier.Code, dossier.LibelleDossier, proprietes, out var businessResult2);
                businessResult.Merge(businessResult2);
            }
            return businessResult;
        }

        /// <summary>
        /// Saves a list of folders inside one DeferSave scope while showing a progress gauge.
        /// Saving stops at the first folder whose result holds an error, and the using statement
        /// still disposes the scope.
        /// </summary>
        private BusinessResult EnregistrerDossierClient(List<DossierClientGED> listeDossierClients, Guid idContexte)
        {
            Requires.NotNull(listeDossierClients, "listeDossierClients");
            var businessResult = new BusinessResult();
            // An empty list returns before the gate, so it succeeds even when the server cannot be
            // reached.
            if (listeDossierClients.IsEmpty())
            {
                return businessResult;
            }
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            // The wait dialog is stopped in finally, so it closes even when a remote call throws.
            var wait = new Wait();
            try
            {
                // One gauge step per 100 folders, plus one. For 250 folders there are 3 steps: the
                // 100th and 200th folders tick the gauge to 33.3% and 66.7%, and after the loop
                // Progress(3 - 2) fills the last step. With 99 folders there is 1 step and no
                // tick.
                var nombreIteration = listeDossierClients.Count / 100 + 1;
                var compteur = 0;
                var compteurWait = 0;
                string labelIterationMasse = ApplicationResources.Instance.GetString("CFGIP.General.Tiers.GED.Msg.EnregistrementClient");
                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, nombreIteration, labelIterationMasse, labelIterationMasse);
                // Opens the deferred-save scope. Its remoting result is merged after the using
                // block ends, once the scope has been disposed.
                IDisposable disposable = ParametrageRemotingServiceV2_20.DeferSave(out RemotingBusinessResult remotingBusinessResultChargement);
                using (disposable) // on ne fait de commande à la base qu'en sortie de bloc.
                {
                    foreach (DossierClientGED dossierClient in listeDossierClients)
                    {
                        compteur++;
                        if (compteur % 100 == 0)
                        {
                            compteurWait++;
                            wait.ProgressOne();
                            wait.Status = labelIterationMasse + String.Format(" ({0:0.0}%)", ((double)compteurWait) / nombreIteration * 100);
                        }
                        // Each item is saved through the single-folder method, which runs its own
                        // validation and gate check.
                        businessResult.Merge(this.EnregistrerDossierClient(dossierClient, idContexte));
                        if (!businessResult.IsSuccess)
                        {
                            break;
                        }
                    }
                    wait.Progress(nombreIteration - compteurWait);
                    wait.Status = "";
                }
                businessResult.Merge(remotingBusinessResultChargement);
            }
            finally
            {
                wait.Stop();
            }
            return businessResult;
        }

        /// <summary>
        /// Links a list of user ids to one folder. The update permission and the gate come first.
        /// After that, a null list or an empty folder id is an error, while an empty list is sent
        /// as it is.
        /// </summary>
        private BusinessResult<bool> AssocierDossierAUtilisateur(List<Guid> listeIdUtilisateurs, Guid idDossierClient)
        {
            var businessResult = new BusinessResult<bool>();
            // Permission is checked before the gate, so a forbidden update returns without
            // contacting the server.
            if (!this.EstMajGedAutorisee(businessResult) || !AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (listeIdUtilisateurs == null || idDossierClient.IsNullOrEmpty())
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.AssocierDossiersAUtilisateur : Paramètre incorrect.");
            }
            else if (businessResult.IsSuccess)
            {
                ParametrageRemotingServiceV2_20.AssocierUtilisateurAvecDossier(listeIdUtilisateurs, idDossierClient, out var businessResult2);
                businessResult.Merge(businessResult2);
            }
            return businessResult;
        }


        /// <summary>
        /// Assicie un dosier client à un utilisateur GED.
        /// Réalise au préalable la mise en phase des niveaux hiérarchiques entre les classes locales et les remoting pour les orienter vers leur Guid respectif.
        /// </summary>
        /// <param name="utilisateur">L'utilisateur GED rendu par lecture de la base de donnée locale</param>
        /// <param name="listeDossiers">Les dossiers clients GED rendus par la lecture de la base de donnée locale.</param>
        /// <param name="dicoCorrespondanceUtilisateursEnGED">Le dictionnaire de correspondance des utilisateurs GED identifié dans la base de donnée GED</param>
        /// <param name="dicoCorrespondanceDossiersEnGED">LE dictionnaire de correspondance des dossiers GED identifié dans la base de dnnée GED</param>
        /// <returns>Le résultat de l'action</returns>
        [Obsolete("Ne plus utiliser le Remoting GED V2_01")]
        public BusinessResult<bool> AssocierDossierAUtilisateurAvecMiseEnPhaseIdentifiant(UtilisateurGED utilisateur, List<DossierClientGED> listeDossiers, Dictionary<String, Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur> dicoCorrespondanceUtilisateursEnGED, Dictionary<String, Lanlavik.GED.Remoting.V2_01.ParametrageRemotingEntity> dicoCorrespondanceDossiersEnGED)
        {
            // Obsolete V2_01 form. It aligns ids from dictionaries the caller has already loaded,
            // so alignment makes no remote lookup. It then links all the folders to the user
            // through V2_20 and copies the acknowledgement only when the link succeeded.
            BusinessResult<bool> businessResult = new BusinessResult<bool>();

            this.MiseEnPhaseIdentifiantDossierClientGEDAvecGED(listeDossiers, dicoCorrespondanceUtilisateursEnGED, dicoCorrespondanceDossiersEnGED);
            this.MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(utilisateur, dicoCorrespondanceUtilisateursEnGED);


            // The link is made by id, not by code, so the ids aligned above are the ones sent.
            BusinessResult<bool> acquittement = AssocierDossierAUtilisateur(utilisateur, listeDossiers);

            businessResult.Merge(acquittement);
            if (!businessResult.IsSuccess)
            {
                return businessResult;
            }
            businessResult.Value = acquittement.Value;

            return businessResult;
        }

        /// <summary>
        /// Assicie un dosier client à un utilisateur GED.
        /// Réalise au préalable la mise en phase des niveaux hiérarchiques entre les classes locales et les remoting pour les orienter vers leur Guid respectif.
        /// </summary>
        /// <param name="utilisateur">L'utilisateur GED rendu par lecture de la base de donnée locale</param>
        /// <param name="listeDossiers">Les dossiers clients GED rendus par la lecture de la base de donnée locale.</param>
        /// <param name="dicoCorrespondanceUtilisateursEnGED">Le dictionnaire de correspondance des utilisateurs GED identifié dans la base de donnée GED</param>
        /// <param name="dicoCorrespondanceDossiersEnGED">LE dictionnaire de correspondance des dossiers GED identifié dans la base de dnnée GED</param>
        /// <returns>Le résultat de l'action</returns>
        public BusinessResult<bool> AssocierDossierAUtilisateurAvecMiseEnPhaseIdentifiant(UtilisateurGED utilisateur, List<DossierClientGED> listeDossiers, Dictionary<String, RemotingUtilisateur> dicoCorrespondanceUtilisateursEnGED, Dictionary<String, ParametrageRemotingEntity> dicoCorrespondanceDossiersEnGED)
        {
            // V2_20 form of the same sequence: folder and user ids are set by code from the given
            // dictionaries, then the user is linked to every listed folder.
            BusinessResult<bool> businessResult = new BusinessResult<bool>();

            this.MiseEnPhaseIdentifiantDossierClientGEDAvecGED(listeDossiers, dicoCorrespondanceUtilisateursEnGED, dicoCorrespondanceDossiersEnGED);
            this.MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(utilisateur, dicoCorrespondanceUtilisateursEnGED);

            BusinessResult<bool> acquittement = AssocierDossierAUtilisateur(utilisateur, listeDossiers);

            businessResult.Merge(acquittement);
            if (!businessResult.IsSuccess)
            {
                return businessResult;
            }
            businessResult.Value = acquittement.Value;

            return businessResult;
        }
        /// <summary>
        /// Réalise l'association de dossiers clients à un utilisateur GED.
        /// </summary>
        /// <param name="utilisateur">L'utilisateur GED soumis à association</param>
        /// <param name="listeDossiers">Les dossiers clients GED soumis à association</param>
        /// <returns></returns>
        private BusinessResult<bool> AssocierDossierAUtilisateur(UtilisateurGED utilisateur, List<DossierClientGED> listeDossiers)
        {
            // Links one user to several folders by id in a single remote call. The gate runs
            // first; then a null user, an empty user id or a null list is an error. The
            // acknowledgement is returned only when there are no errors, and AutoriseMajGED is not
            // checked here.
            BusinessResult<bool> businessResult = new BusinessResult<bool>();

            if (!this.AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }

            if (utilisateur == null || utilisateur.Id.IsNullOrEmpty() || listeDossiers == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.AssocierDossiersAUtilisateur : Paramètre incorrect");
            }
            else
            {
                var acquittement = ParametrageRemotingServiceV2_20.AssocierUtilisateurAvecDossier(utilisateur.Id, listeDossiers.Select(dossier => dossier.Id).ToList(), out var businessResult2);
                businessResult.Merge(businessResult2);
                if (businessResult.IsSuccess)
                {
                    businessResult.Value = acquittement;
                }

            }
            return businessResult;
        }

        /// <summary>
        /// Réalise l'association d'un dossier client à un utilisateur GED.
        /// </summary>
        /// <param name="utilisateur">L'utilisateur GED soumis à association</param>
        /// <param name="dossier">Le doier client GED soumis à association</param>
        /// <returns></returns>
        private BusinessResult<bool> AssocierDossierAUtilisateur(UtilisateurGED utilisateur, DossierClientGED dossier)
        {
            // Single-folder form of the link, with the same checks and the same rule for the
            // returned acknowledgement.
            BusinessResult<bool> businessResult = new BusinessResult<bool>();

            if (!this.AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }

            if (utilisateur == null || utilisateur.Id.IsNullOrEmpty() || dossier == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.AssocierDossiersAUtilisateur : Paramètre incorrect");
            }
            else
            {
                var acquittement = ParametrageRemotingServiceV2_20.AssocierUtilisateurAvecDossier(utilisateur.Id, dossier.Id, out var businessResult2);
                businessResult.Merge(businessResult2);
                if (businessResult.IsSuccess)
                {
                    businessResult.Value = acquittement;
                }

            }
            return businessResult;
        }

        /// <summary>
        /// Méthode qui enregistre des dossiers clients dans la GED.
        /// </summary>
        /// <param name="listeDossierClients">La liste des dossiers clients à enregistrer sur la GED.</param>
        /// <returns>Le résultat de l'action en BusinessResult.</returns>
        public BusinessResult EnregistrerDossiersClients(List<DossierClientGED> listeDossierClients)
        {
            // Full save of several folders: update permission and gate, then the enterprise
            // context id, then id alignment, then the bulk save. Each later step runs only while
            // the result is still successful.
            var businessResult = new BusinessResult();
            if (this.EstMajGedAutorisee(businessResult) && AutorisationAccesRemotingGed(businessResult))
            {
                var idContexte = ParametrageRemotingServiceV2_20.ObtenirIdContexteEntreprise(out var businessResult2);
                businessResult.Merge(businessResult2);
                // IsNullOrEmpty covers both a null Guid? and an empty Guid, so idContexte.Value is
                // read only after this check has passed. The error is added even when the remote
                // call has already reported one.
                if (idContexte.IsNullOrEmpty())
                {
                    businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.General.Tiers.GED.Msg.ContexteEntrepriseNonTrouve");
                }
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(MiseEnPhaseIdentifiantDossierClientGEDAvecGED(listeDossierClients));
                }
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(this.EnregistrerDossierClient(listeDossierClients, idContexte.Value));
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Same sequence for one folder, followed by linking the folder to its rights-holders.
        /// MiseEnPhaseIdentifiantDossierClientGEDAvecGED has aligned their ids with the server, so
        /// the ids collected below are the server's ones where a match was found. With no
        /// rights-holder list, an empty list is sent.
        /// </summary>
        public BusinessResult MiseAJourDossierClientDansGED(DossierClientGED dossier)
        {
            var businessResult = new BusinessResult();
            if (this.EstMajGedAutorisee(businessResult) && AutorisationAccesRemotingGed(businessResult))
            {
                var idContexte = ParametrageRemotingServiceV2_20.ObtenirIdContexteEntreprise(out var businessResult2);
                businessResult.Merge(businessResult2);
                if (idContexte.IsNullOrEmpty())
                {
                    businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.General.Tiers.GED.Msg.ContexteEntrepriseNonTrouve");
                }
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(MiseEnPhaseIdentifiantDossierClientGEDAvecGED(dossier));
                }
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(this.EnregistrerDossierClient(dossier, idContexte.Value));
                }
                if (businessResult.IsSuccess)
                {
                    List<Guid> listCollaborateur = new List<Guid>();
                    if (dossier.ListeUtilisateursAyantDroit != null)
                    {
                        listCollaborateur = dossier.ListeUtilisateursAyantDroit.Select(utilsateur => utilsateur.Id).ToList();
                    }
                    businessResult.Merge(this.AssocierDossierAUtilisateur(listCollaborateur, dossier.Id));
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode qui met à jour un dossier client dans la GED.
        /// </summary>
        /// <param name="dossier">Le dossier client à mettre à jour.</param>
        /// <returns>Le résultat de l'action en BusinessResult.</returns>

        public BusinessResult MiseAJourDossierClientDansGED(DossierClientGED dossier, Guid idContexte)
        {
            // Variant where the caller supplies the context id, so no enterprise context lookup is
            // made. The folder is checked with Requires.NotNull first. The context id is not
            // checked here, but EnregistrerDossierClient rejects an empty one.
            Requires.NotNull(dossier, "dossier");
            var businessResult = new BusinessResult();
            if (this.EstMajGedAutorisee(businessResult) && AutorisationAccesRemotingGed(businessResult))
            {
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(MiseEnPhaseIdentifiantDossierClientGEDAvecGED(dossier));
                }
                businessResult.Merge(this.EnregistrerDossierClient(dossier, idContexte));
                if (businessResult.IsSuccess)
                {
                    List<Guid> listCollaborateur = new List<Guid>();
                    if (dossier.ListeUtilisateursAyantDroit != null)
                    {
                        listCollaborateur = dossier.ListeUtilisateursAyantDroit.Select(utilsateur => utilsateur.Id).ToList();
                    }
                    businessResult.Merge(this.AssocierDossierAUtilisateur(listCollaborateur, dossier.Id));
                }
            }
            return businessResult;
        }

        /// <summary>
        /// List form: bulk save under one context id, then one link call per folder for its
        /// rights-holders. The IsSuccess test inside the loop skips the remaining folders after the
        /// first failed link.
        /// </summary>
        public BusinessResult MiseAJourDossierClientDansGED(List<DossierClientGED> listeDossiers)
        {
            Requires.NotNull(listeDossiers, "listeDossiers");
            var businessResult = new BusinessResult();
            if (this.EstMajGedAutorisee(businessResult) && AutorisationAccesRemotingGed(businessResult))
            {
                var idContexte = ParametrageRemotingServiceV2_20.ObtenirIdContexteEntreprise(out var businessResult2);
                businessResult.Merge(businessResult2);
                if (idContexte.IsNullOrEmpty())
                {
                    businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.General.Tiers.GED.Msg.ContexteEntrepriseNonTrouve");
                }
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(MiseEnPhaseIdentifiantDossierClientGEDAvecGED(listeDossiers));
                }
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(this.EnregistrerDossierClient(listeDossiers, idContexte.Value));
                }
                if (businessResult.IsSuccess)
                {
                    foreach (DossierClientGED dossierClientGED in listeDossiers)
                    {
                        if (businessResult.IsSuccess)
                        {
                            List<Guid> listCollaborateur = new List<Guid>();
                            if (dossierClientGED.ListeUtilisateursAyantDroit != null)
                            {
                                listCollaborateur = dossierClientGED.ListeUtilisateursAyantDroit.Select(utilsateur => utilsateur.Id).ToList();
                            }
                            businessResult.Merge(this.AssocierDossierAUtilisateur(listCollaborateur, dossierClientGED.Id));
                        }
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode qui supprime un dossier client présent dans la GED.
        /// </summary>
        /// <param name="dossier">Le dossier client à supprimer en GED.</param>
        /// <returns>Le résultat de l'action en BusinessResult.</returns>
        public BusinessResult SupprimeTousLesLiensSurUnDossier(DossierClientGED dossier)
        {
            // Aligns the folder id with the server by code, then deletes that folder on the server
            // by id. It needs update permission and the gate.
            Requires.NotNull(dossier, "dossier");
            var businessResult = new BusinessResult();
            if (this.EstMajGedAutorisee(businessResult) && AutorisationAccesRemotingGed(businessResult))
            {
                businessResult.Merge(MiseEnPhaseIdentifiantDossierClientGEDAvecGED(dossier));
                if (businessResult.IsSuccess)
                {
                    ParametrageRemotingServiceV2_20.SupprimerDossier(dossier.Id, out var businessResult2);
                    businessResult.Merge(businessResult2);
                }
            }
            return businessResult;
        }
        #endregion

        #region Rôle
        /// <summary>
        /// Keeps the roles whose ApplicationId is among the flags in app, then removes duplicates
        /// with ComparerRole. A null list gives null. The query is lazy, so it runs when the caller
        /// enumerates it inside the DeferSave scope.
        /// </summary>
        private IEnumerable<Lanlavik.CFGIP.General.Parametres.Droits.Role> FiltreLesRoles(IList<Lanlavik.CFGIP.General.Parametres.Droits.Role> listeRolesAFiltrer, Lanlavik.CFGIP.Common.Application app)
        {
            if (listeRolesAFiltrer == null)
            {
                return null;
            }

            return listeRolesAFiltrer.Where(role => app.HasFlag(role.ApplicationId)).Distinct(new ComparerRole());
        }

        /// <summary>
        /// Sends each filtered role's code, label and access type inside one DeferSave scope. A
        /// null list is an error and an empty one returns success without a remote call. The loop
        /// stops at the first role whose merged result holds an error. The local access type maps
        /// Externe to Externe and any other value to Interne.
        /// </summary>
        public BusinessResult EnregistrerListeRoles(IList<Lanlavik.CFGIP.General.Parametres.Droits.Role> listeRoles, Lanlavik.CFGIP.Common.Application app, RemotingTypeAcces typeRole = RemotingTypeAcces.Interne)
        {
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (listeRoles == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.EnregistrerListeRoles : Paramètre incorrect");
            }
            else
            {
                // The filter may still leave no role, in which case only the DeferSave scope is
                // opened and disposed.
                if (listeRoles.Count > 0)
                {
                    IEnumerable<Lanlavik.CFGIP.General.Parametres.Droits.Role> listeFiltree = FiltreLesRoles(listeRoles, app);
                    IDisposable disposable = ParametrageRemotingServiceV2_20.DeferSave(out RemotingBusinessResult remotingBusinessResultChargement);
                    using (disposable) // on ne fait de commande à la base qu'en sortie de bloc.
                    {
                        foreach (Lanlavik.CFGIP.General.Parametres.Droits.Role role in listeFiltree)
                        {
                            ParametrageRemotingServiceV2_20.EnregistrerRole(role.Code, role.Libelle, typeRole == RemotingTypeAcces.Externe ? Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Externe : Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Interne, out RemotingBusinessResult remotingBusinessResultR);
                            // Errors gather in the deferred scope's result, which is merged into
                            // businessResult once the scope has been disposed.
                            remotingBusinessResultChargement.Merge(remotingBusinessResultR);
                            if (!remotingBusinessResultChargement.IsSuccess)
                            {
                                break;
                            }
                        }
                    }
                    businessResult.Merge(remotingBusinessResultChargement);
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Counterpart of EnregistrerListeRoles that deletes each filtered role by code and access
        /// type, with the same null, empty and stop-at-first-error rules.
        /// </summary>
        public BusinessResult SupprimerListeRoles(IList<Lanlavik.CFGIP.General.Parametres.Droits.Role> listeRoles, Lanlavik.CFGIP.Common.Application app, RemotingTypeAcces typeRole = RemotingTypeAcces.Interne)
        {
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (listeRoles == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.SupprimerListeRoles : Paramètre incorrect");
            }
            else
            {
                if (listeRoles.Count > 0)
                {
                    IEnumerable<Lanlavik.CFGIP.General.Parametres.Droits.Role> listeFiltree = FiltreLesRoles(listeRoles, app);
                    IDisposable disposable = ParametrageRemotingServiceV2_20.DeferSave(out RemotingBusinessResult remotingBusinessResultChargement);
                    using (disposable) // on ne fait de commande à la base qu'en sortie de bloc.
                    {
                        foreach (Lanlavik.CFGIP.General.Parametres.Droits.Role role in listeFiltree)
                        {
                            var type = typeRole == RemotingTypeAcces.Externe ? Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Externe : Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Interne;
                            ParametrageRemotingServiceV2_20.SupprimerRole(role.Code, type, out RemotingBusinessResult remotingBusinessResultR);
                            remotingBusinessResultChargement.Merge(remotingBusinessResultR);
                            if (!remotingBusinessResultChargement.IsSuccess)
                            {
                                break;
                            }
                        }
                    }
                    businessResult.Merge(remotingBusinessResultChargement);
                }
            }
            return businessResult;
        }
        #endregion

        #region Utilisateur
        /// <summary>
        /// Ajoute les categories de collaborateurs à un utilisateur
        /// </summary>
        /// <param name="utilisateur"> Utilisateur GED à ajouter à la base de donnée GED</param>
        /// <returns></returns>
        private BusinessResult AjouterCategorieCollaAUtilisateur(UtilisateurGED utilisateur)
        {
            // Sends the user's category codes for its id. The gate runs first; a null user or a
            // null code list is an error, while an empty code list is sent as it is.
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (utilisateur == null || utilisateur.ListeCodesCategories == null)
            {
                businessResult.AddError(BusinessErrorKindsCFGIP.TiersGED, "GEDBusinessDataProvider.AjouterCategorieCollaAUtilisateur : Paramètre incorrect");
            }
            else
            {
                ParametrageRemotingServiceV2_20.AssocierUtilisateurAvecCategorieUtilisateur(utilisateur.Id, utilisateur.ListeCodesCategories, out RemotingBusinessResult businessResult2);
                businessResult.Merge(businessResult2);
            }
            return businessResult;
        }

        /// <summary>
        /// Envoi en GED les informations de l'utilisateur
        /// </summary>
        /// <param name="utilisateur"> Utilisateur GED à ajouter à la base de donnée GED</param>
        /// <param name="typeUtilisateur"> Utilisateur GED a ajouter en tant que personne externe</param>
        /// <returns></returns>
        private BusinessResult EnregistrerUtilisateur(UtilisateurGED utilisateur, RemotingTypeAcces typeUtilisateur)
        {
            // Creates or updates one user on the server from its id, code, email, password, names,
            // access type and password type. The gate runs first, and a null user is an error.
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (utilisateur == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.EnregistrerUtilisateur : Paramètre incorrect");
            }
            else
            {
                // Crypte is the default for any password type other than Clair or Encode.
                var remotingTypeMotDePasse = Lanlavik.GED.Remoting.V2_20.RemotingTypeMotDePasse.Crypte;
                switch (utilisateur.TypeMotDePasse)
                {
                    case TypeMotDePasseGED.Clair:
                        remotingTypeMotDePasse = Lanlavik.GED.Remoting.V2_20.RemotingTypeMotDePasse.Clair;
                        break;
                    case TypeMotDePasseGED.Encode:
                        remotingTypeMotDePasse = Lanlavik.GED.Remoting.V2_20.RemotingTypeMotDePasse.Encode;
                        break;
                }
                // The access type maps Externe to Externe and anything else to Interne, as for
                // roles.
                ParametrageRemotingServiceV2_20.EnregistrerUtilisateur(utilisateur.Id, false, utilisateur.Code, utilisateur.Email, utilisateur.MotDePasse, utilisateur.Nom, utilisateur.Prenom, typeUtilisateur == RemotingTypeAcces.Externe ? Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Externe : Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Interne, remotingTypeMotDePasse, out RemotingBusinessResult businessResult2);
                businessResult.Merge(businessResult2);
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode qui met à jour ou crée un nouvel utilisateur
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <returns></returns>
        public BusinessResult MiseAJourUtilisateursDansGED(UtilisateurGED utilisateur, RemotingTypeAcces typeUtilisateur = RemotingTypeAcces.Interne)
        {
            // Aligns the user's id with the server by code and access type, then saves the user
            // and, when it has a category list, its categories. Alignment runs first so the save
            // and the category link use the server's id for a user that already exists there.
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (utilisateur == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.AjouterListeCollaborateurs : Paramètre incorrect");
            }
            else
            {
                businessResult.Merge(MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(utilisateur, typeUtilisateur));
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(this.EnregistrerUtilisateur(utilisateur, typeUtilisateur));
                    if (utilisateur.ListeCodesCategories != null)
                    {
                        businessResult.Merge(this.AjouterCategorieCollaAUtilisateur(utilisateur));
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Same as MiseAJourUtilisateursDansGED for one user, without the category step. The
        /// password is sent with the rest of the user data through EnregistrerUtilisateur.
        /// </summary>
        public BusinessResult ChangementMotDePasseUtilisateursDansGED(UtilisateurGED utilisateur, RemotingTypeAcces typeUtilisateur = RemotingTypeAcces.Interne)
        {
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (utilisateur == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.AjouterListeCollaborateurs : Paramètre incorrect");
            }
            else
            {
                businessResult.Merge(MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(utilisateur, typeUtilisateur));
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(this.EnregistrerUtilisateur(utilisateur, typeUtilisateur));
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode qui met à jour ou crée une liste d'utilisateurs en GED
        /// </summary>
        /// <param name="listeUtilisateurGED"></param>
        /// <returns></returns>
        public BusinessResult MiseAJourUtilisateursDansGED(List<UtilisateurGED> listeUtilisateurGED, RemotingTypeAcces typeUtilisateur = RemotingTypeAcces.Interne)
        {
            // Bulk user save. An empty list returns success before the gate. Otherwise ids are
            // aligned once from a single user listing, then the users are saved in one DeferSave
            // scope with a gauge. The loop stops at the first user whose save or category link
            // leaves an error.
            Requires.NotNull(listeUtilisateurGED, "listeUtilisateurGED");
            var businessResult = new BusinessResult();
            if (listeUtilisateurGED.IsEmpty())
            {
                return businessResult;
            }
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            businessResult.Merge(MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(listeUtilisateurGED, typeUtilisateur));
            if (!businessResult.IsSuccess)
            {
                return businessResult;
            }
            var wait = new Wait();
            try
            {
                // One gauge step per 10 users, plus one. For 25 users there are 3 steps: the 10th
                // and 20th users tick the gauge to 33.3% and 66.7%, then Progress(1) completes it.
                var nombreIteration = listeUtilisateurGED.Count / 10 + 1;
                var compteur = 0;
                var compteurWait = 0;
                string labelIterationMasse = ApplicationResources.Instance.GetString("CFGIP.General.Tiers.GED.Msg.EnregistrementUtilisateur");
                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, nombreIteration, labelIterationMasse, labelIterationMasse);
                IDisposable disposable = ParametrageRemotingServiceV2_20.DeferSave(out RemotingBusinessResult remotingBusinessResultChargement);
                using (disposable) // on ne fait de commande à la base qu'en sortie de bloc.
                {
                    foreach (UtilisateurGED utilisateurGED in listeUtilisateurGED)
                    {
                        compteur++;
                        if (compteur % 10 == 0)
                        {
                            compteurWait++;
                            wait.ProgressOne();
                            wait.Status = labelIterationMasse + String.Format(" ({0:0.0}%)", ((double)compteurWait) / nombreIteration * 100);
                        }
                        // Each save goes through EnregistrerUtilisateur, which repeats the gate
                        // and the null check for every user.
                        businessResult.Merge(this.EnregistrerUtilisateur(utilisateurGED, typeUtilisateur));
                        if (!businessResult.IsSuccess)
                        {
                            break;
                        }
                        if (utilisateurGED.ListeCodesCategories != null)
                        {
                            businessResult.Merge(this.AjouterCategorieCollaAUtilisateur(utilisateurGED));
                        }
                        if (!businessResult.IsSuccess)
                        {
                            break;
                        }
                    }
                    wait.Progress(nombreIteration - compteurWait);
                    wait.Status = "";
                }
                businessResult.Merge(remotingBusinessResultChargement);
            }
            finally
            {
                wait.Stop();
            }
            return businessResult;
        }

        /// <summary>
        /// Deletes users by their server id after aligning ids as internal users. There is no early
        /// stop: the delete is attempted for every user, and all remoting errors accumulate in the
        /// deferred scope's result.
        /// </summary>
        public BusinessResult SupprimerListeUtilisateurs(List<UtilisateurGED> listeUtilisateurGED)
        {
            Requires.NotNull(listeUtilisateurGED, "listeUtilisateurGED");
            var businessResult = new BusinessResult();
            if (listeUtilisateurGED.IsEmpty())
            {
                return businessResult;
            }
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            businessResult.Merge(MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(listeUtilisateurGED, RemotingTypeAcces.Interne));
            if (!businessResult.IsSuccess)
            {
                return businessResult;
            }
            IDisposable disposable = ParametrageRemotingServiceV2_20.DeferSave(out RemotingBusinessResult remotingBusinessResultChargement);
            using (disposable) // on ne fait de commande à la base qu'en sortie de bloc.
            {
                foreach (UtilisateurGED utilisateurGED in listeUtilisateurGED)
                {
                    ParametrageRemotingServiceV2_20.SupprimerUtilisateur(utilisateurGED.Id, out RemotingBusinessResult remotingBusinessResultR);
                    remotingBusinessResultChargement.Merge(remotingBusinessResultR);
                }
            }
            businessResult.Merge(remotingBusinessResultChargement);
            return businessResult;
        }
        #endregion

        #region Diffusion
        /// <summary>
        /// Réalise la diffusion des paramétrages émis depuis la DEV vers main, préprod et prod.
        /// </summary>
        /// <param name="businessResult">Le résultat de l'action.</param>
        /// <returns>Vrai ou faux en fonction du résultat de la demande</returns>
        public bool DiffuserVersProduction(out BusinessResult businessResult)
        {
            // Asks the server to diffuse the settings and returns its answer; remoting errors are
            // merged into businessResult whatever the answer is. A failed gate returns false
            // without a remote call.
            businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return false;
            }
            var diffusion = ParametrageRemotingServiceV2_20.DiffuserVersProduction(out var remotingBusinessResult);
            businessResult.Merge(remotingBusinessResult);
            return diffusion;
        }
        #endregion


        #region Mise en phase de l'id GED des class des remoting avec celles d'entities

        /// <summary>
        /// Méthode de mise en phase de l'id d'un dossier client GED dont la valeur est maitrisée par le remoting.
        /// </summary>
        /// <param name="dossierClientGED">Le dossier client GED dont il faut mettre à jour l'id.</param>
        /// <returns>L'acquittement en BusinessResult.</returns>
        internal BusinessResult MiseEnPhaseIdentifiantDossierClientGEDAvecGED(DossierClientGED dossierClientGED)
        {
            // Aligns one folder and its rights-holders with the server. The folder id is looked up
            // by code and replaced when the server returns a non-empty id that differs. Then the
            // internal user listing is loaded, and each rights-holder found by code gets the
            // server's id. A folder unknown to the server keeps its local id.
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (dossierClientGED == null || String.IsNullOrEmpty(dossierClientGED.Code))
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.MiseEnPhaseIdentifiantAvecGED : Paramètre incorrect");
            }
            else
            {

                BusinessResult<Guid?> resultatIdDossier = this.ObtenirIdDossier(dossierClientGED.Code);
                businessResult.Merge(resultatIdDossier);
                if (resultatIdDossier.IsSuccess)
                {
                    //Le dosser est déjà dans la base
                    if (resultatIdDossier.Value.HasValue && !resultatIdDossier.Value.IsNullOrEmpty())
                    {
                        if (!dossierClientGED.Id.IsEqual(resultatIdDossier.Value.Value))
                        {
                            dossierClientGED.Id = resultatIdDossier.Value.Value;
                        }
                    }
                }
                if (businessResult.IsSuccess)
                {
                    BusinessResult<Dictionary<String, RemotingUtilisateur>> resultatUtilisateurGED = this.ObtenirUtilisateursV2_20(Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Interne);
                    businessResult.Merge(resultatUtilisateurGED);
                    if (businessResult.IsSuccess && dossierClientGED.ListeUtilisateursAyantDroit != null)
                    {
                        foreach (UtilisateurDossierClientGED utilisateur in dossierClientGED.ListeUtilisateursAyantDroit)
                        {
                            // Uses the dictionary's own key comparer, so whether codes match
                            // regardless of case depends on how the remoting side built the
                            // dictionary. The single-user aligner compares keys ignoring case
                            // explicitly.
                            if (resultatUtilisateurGED.Value.TryGetValue(utilisateur.Code, out RemotingUtilisateur utilisateurGED))
                            {
                                if (!utilisateurGED.Id.IsNullOrEmpty() && !utilisateur.Id.IsEqual(utilisateurGED.Id))
                                {
                                    utilisateur.Id = utilisateurGED.Id;
                                }
                            }
                        }
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode de mise en phase pour chaque dossier client GED de la liste en entrée de l'id d'un dossier client avec la valeur référencée en GED.
        /// </summary>
        /// <param name="listeDossierClientGED">La liste des dossier client GED dont il faut mettre à jour l'id.</param>
        /// <returns>L'acquittement en BusinessResult.</returns>
        internal BusinessResult MiseEnPhaseIdentifiantDossierClientGEDAvecGED(List<DossierClientGED> listeDossierClientGED)
        {
            // Loads the folder listing and the internal user listing once and aligns the whole
            // list in memory. An empty list returns at once. A failed listing, or one without a
            // value, returns before any id is changed.
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (listeDossierClientGED == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.MiseEnPhaseIdentifiantDossierClientGEDAvecGED : Paramètre incorrect");
            }
            else
            {

                if (listeDossierClientGED.IsEmpty())
                {
                    return businessResult;
                }
                BusinessResult<Dictionary<String, ParametrageRemotingEntity>> resultatDossierRemoting = this.ObtenirDossiersV2_20();
                businessResult.Merge(resultatDossierRemoting);
                if (!resultatDossierRemoting.IsSuccess)
                {
                    return businessResult;
                }
                if (resultatDossierRemoting.IsSuccessAndNotNull == false)
                {
                    return businessResult;
                }
                BusinessResult<Dictionary<String, RemotingUtilisateur>> resultatUtilisateurRemoting = this.ObtenirUtilisateursV2_20(Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Interne);
                businessResult.Merge(resultatUtilisateurRemoting);
                if (!resultatUtilisateurRemoting.IsSuccess)
                {
                    return businessResult;
                }
                if (resultatUtilisateurRemoting.IsSuccessAndNotNull == false)
                {
                    return businessResult;
                }
                // The V2_20 dictionary types select the in-memory overload that is not obsolete.
                this.MiseEnPhaseIdentifiantDossierClientGEDAvecGED(listeDossierClientGED, resultatUtilisateurRemoting.Value, resultatDossierRemoting.Value);
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode de mise en phase pour chaque dossier client GED de la liste en entrée de l'id d'un dossier client avec la valeur référencée en GED.
        /// </summary>
        /// <param name="listeDossierClientGED">Les dossiers clients GED à mettre à jour avec l'id observée en GED.</param>
        /// <param name="dicoUtilisateursEnGED">La liste de tous les utilisateurs GED.</param>
        /// <param name="dicoDossiersEnGED">La liste de tous les dossiers GED.</param>
        [Obsolete("Ne plus utiliser le Remoting GED V2_01")]
        private void MiseEnPhaseIdentifiantDossierClientGEDAvecGED(List<DossierClientGED> listeDossierClientGED, Dictionary<String, Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur> dicoUtilisateursEnGED, Dictionary<String, Lanlavik.GED.Remoting.V2_01.ParametrageRemotingEntity> dicoDossiersEnGED)
        {
            // In-memory alignment for V2_01 dictionaries. Null entries are skipped; each folder
            // takes the server id of the folder with the same code, and each rights-holder the
            // server id of the user with the same code. An id is replaced only when the server's
            // id is non-empty and differs, so entries missing on the server keep their local ids.
            Lanlavik.GED.Remoting.V2_01.ParametrageRemotingEntity dossierGed;
            foreach (DossierClientGED dossierClientGED in listeDossierClientGED)
            {
                if (dossierClientGED != null)
                {
                    if (dicoDossiersEnGED.TryGetValue(dossierClientGED.Code, out dossierGed))
                    {
                        if (!dossierGed.Id.IsNullOrEmpty() && !dossierClientGED.Id.IsEqual(dossierGed.Id))
                        {
                            dossierClientGED.Id = dossierGed.Id;
                        }
                    }
                    if (dossierClientGED.ListeUtilisateursAyantDroit != null)
                    {
                        Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur utilisateurGED;
                        foreach (UtilisateurDossierClientGED utilisateurClientGED in dossierClientGED.ListeUtilisateursAyantDroit)
                        {
                            if (dicoUtilisateursEnGED.TryGetValue(utilisateurClientGED.Code, out utilisateurGED))
                            {
                                if (!utilisateurGED.Id.IsNullOrEmpty() && !utilisateurClientGED.Id.IsEqual(utilisateurGED.Id))
                                {
                                    utilisateurClientGED.Id = utilisateurGED.Id;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// V2_20 copy of the same alignment. The folder list and both dictionaries must be
        /// non-null, because they are enumerated or queried directly.
        /// </summary>
        private void MiseEnPhaseIdentifiantDossierClientGEDAvecGED(List<DossierClientGED> listeDossierClientGED, Dictionary<String, RemotingUtilisateur> dicoUtilisateursEnGED, Dictionary<String, ParametrageRemotingEntity> dicoDossiersEnGED)
        {
            ParametrageRemotingEntity dossierGed;
            foreach (DossierClientGED dossierClientGED in listeDossierClientGED)
            {
                if (dossierClientGED != null)
                {
                    if (dicoDossiersEnGED.TryGetValue(dossierClientGED.Code, out dossierGed))
                    {
                        if (!dossierGed.Id.IsNullOrEmpty() && !dossierClientGED.Id.IsEqual(dossierGed.Id))
                        {
                            dossierClientGED.Id = dossierGed.Id;
                        }
                    }
                    if (dossierClientGED.ListeUtilisateursAyantDroit != null)
                    {
                        RemotingUtilisateur utilisateurGED;
                        foreach (UtilisateurDossierClientGED utilisateurClientGED in dossierClientGED.ListeUtilisateursAyantDroit)
                        {
                            if (dicoUtilisateursEnGED.TryGetValue(utilisateurClientGED.Code, out utilisateurGED))
                            {
                                if (!utilisateurGED.Id.IsNullOrEmpty() && !utilisateurClientGED.Id.IsEqual(utilisateurGED.Id))
                                {
                                    utilisateurClientGED.Id = utilisateurGED.Id;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de mise en phase de l'id d'un utilisateur GED dont la valeur est maitrisée par le remoting.
        /// </summary>
        /// <param name="utilisateur">Le dossier client GED dont il faut mettre à jour l'id.</param>
        /// <returns>L'acquittement en BusinessResult.</returns>
        internal BusinessResult MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(UtilisateurGED utilisateur, RemotingTypeAcces typeAccesValeur)
        {
            // Aligns one user's id through ObtenirIdUtilisateur, which loads the whole user
            // listing of the given access type and looks the code up in it. When no id comes back,
            // the local id stays.
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (utilisateur == null || String.IsNullOrEmpty(utilisateur.Code))
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.MiseEnPhaseIdentifiantUtilisateurGEDAvecGED : Paramètre incorrect");
            }
            else
            {
                BusinessResult<Guid?> resultatIdUtilisateur = this.ObtenirIdUtilisateur(utilisateur.Code, typeAccesValeur);
                businessResult.Merge(resultatIdUtilisateur);
                if (businessResult.IsSuccess)
                {
                    if (!resultatIdUtilisateur.Value.IsNullOrEmpty())
                    {
                        if (!utilisateur.Id.IsEqual(resultatIdUtilisateur.Value.Value))
                        {
                            utilisateur.Id = resultatIdUtilisateur.Value.Value;
                        }
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode de mise en phase des l'id d'utilisateurs GED dont la valeur est maitrisée par le remoting.
        /// </summary>
        /// <param name="utilisateur">L utilisateur GED dont il faut mettre à jour l'id.</param>
        /// <param name="dicoUtilisateursEnGED">Le dictionnaire de tous les utilisateurs issus du remoting.</param>
        [Obsolete("Ne plus utiliser le Remoting GED V2_01")]
        private void MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(UtilisateurGED utilisateur, Dictionary<String, Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur> dicoUtilisateursEnGED)
        {
            // Obsolete V2_01 form. It scans the dictionary for the first key that equals the
            // user's code ignoring case and copies that entry's non-empty id when it differs.
            Requires.NotNull(utilisateur, "utilisateur");
            Requires.NotNull(dicoUtilisateursEnGED, "dicoUtilisateursEnGED");
            Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur utilisateurGED = dicoUtilisateursEnGED.Where(item => String.Equals(item.Key, utilisateur.Code, StringComparison.OrdinalIgnoreCase)).Select(item => item.Value).FirstOrDefault();
            if (utilisateurGED != null)
            {
                if (!utilisateurGED.Id.IsNullOrEmpty() && !utilisateur.Id.IsEqual(utilisateurGED.Id))
                {
                    utilisateur.Id = utilisateurGED.Id;
                }
            }
        }

        /// <summary>
        /// V2_20 form of the same case-insensitive scan, used after the folder alignment by
        /// AssocierDossierAUtilisateurAvecMiseEnPhaseIdentifiant.
        /// </summary>
        private void MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(UtilisateurGED utilisateur, Dictionary<String, RemotingUtilisateur> dicoUtilisateursEnGED)
        {
            Requires.NotNull(utilisateur, "utilisateur");
            Requires.NotNull(dicoUtilisateursEnGED, "dicoUtilisateursEnGED");
            RemotingUtilisateur utilisateurGED = dicoUtilisateursEnGED.Where(item => String.Equals(item.Key, utilisateur.Code, StringComparison.OrdinalIgnoreCase)).Select(item => item.Value).FirstOrDefault();
            if (utilisateurGED != null)
            {
                if (!utilisateurGED.Id.IsNullOrEmpty() && !utilisateur.Id.IsEqual(utilisateurGED.Id))
                {
                    utilisateur.Id = utilisateurGED.Id;
                }
            }
        }

        /// <summary>
        /// Aligns a list of users from one listing of the given access type. A null list is an
        /// error, an empty list does nothing and null entries are skipped. Each id is replaced only
        /// by a non-empty server id that differs from it.
        /// </summary>
        internal BusinessResult MiseEnPhaseIdentifiantUtilisateurGEDAvecGED(List<UtilisateurGED> listeUtilisateur, RemotingTypeAcces typeAccesValeur)
        {
            var businessResult = new BusinessResult();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (listeUtilisateur == null)
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.MiseEnPhaseIdentifiantUtilisateurGEDAvecGED : Paramètre incorrect");
            }
            else if (listeUtilisateur.Count > 0)
            {
                // The local access type maps Externe to Externe and anything else to Interne
                // before the listing is requested.
                BusinessResult<Dictionary<String, RemotingUtilisateur>> resultatObtenirUtilisateur = this.ObtenirUtilisateursV2_20(typeAccesValeur == RemotingTypeAcces.Externe ? Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Externe : Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Interne);
                businessResult.Merge(resultatObtenirUtilisateur);
                if (businessResult.IsSuccess)
                {
                    foreach (UtilisateurGED utilisateur in listeUtilisateur)
                    {
                        if (utilisateur != null && resultatObtenirUtilisateur.Value.TryGetValue(utilisateur.Code, out RemotingUtilisateur utilisateurGED))
                        {
                            if (!utilisateurGED.Id.IsNullOrEmpty() && !utilisateur.Id.IsEqual(utilisateurGED.Id))
                            {
                                utilisateur.Id = utilisateurGED.Id;
                            }
                        }
                    }
                }
            }
            return businessResult;
        }
        #endregion

        #region Obtenir les dossiers via les remoting en les mettant dans un dictionnaire pour faciliter la mise en phase

        /// <summary>
        /// Cette methode va chercher la liste des dossiers en GED via le remoting
        /// </summary>
        /// <returns>BusinessResult<Dictionary<String, Object>> qui est le résultat de l'appel du remoting</returns>
        [Obsolete("Ne plus utiliser le Remoting GED V2_01")]
        public BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_01.ParametrageRemotingEntity>> ObtenirDossiersV2_01()
        {
            // Obsolete: returns the V2_01 folder listing keyed by string, with the value set only
            // when no error was merged.
            BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_01.ParametrageRemotingEntity>> businessResult = new BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_01.ParametrageRemotingEntity>>();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            var resultat = ParametrageRemotingServiceV2_01.ObtenirDossiers(out RemotingBusinessResult remotingBusinessResult);
            businessResult.Merge(remotingBusinessResult);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = resultat;
            }
            return businessResult;
        }

        /// <summary>
        /// Cette methode va chercher la liste des dossiers en GED via le remoting
        /// </summary>
        /// <returns>BusinessResult<Dictionary<String, Object>> qui est le résultat de l'appel du remoting</returns>
        public BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_20.ParametrageRemotingEntity>> ObtenirDossiersV2_20()
        {
            // Folder listing from the V2_20 service, keyed by string. It serves as the folder
            // dictionary for in-memory alignment, where its keys are matched against folder codes.
            BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_20.ParametrageRemotingEntity>> businessResult = new BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_20.ParametrageRemotingEntity>>();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            var resultat = ParametrageRemotingServiceV2_20.ObtenirDossiers(out RemotingBusinessResult remotingBusinessResult);
            businessResult.Merge(remotingBusinessResult);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = resultat;
            }
            return businessResult;
        }
        #endregion

        #region Obtention des Guid id pour les classes du remonting à partir d'un code remoting
        /// <summary>
        /// Looks up a folder id by code on the server. An empty code is an error. The id is
        /// returned only when there are no errors, and it may itself be null or empty, which
        /// MiseEnPhaseIdentifiantDossierClientGEDAvecGED treats as no match.
        /// </summary>
        public BusinessResult<Guid?> ObtenirIdDossier(String code)
        {
            var businessResult = new BusinessResult<Guid?>();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (String.IsNullOrEmpty(code))
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.ObtenirIdDossier : Paramètre incorrect");
            }
            else
            {
                var resultat = ParametrageRemotingServiceV2_20.ObtenirIdDossier(code, out RemotingBusinessResult remotingBusinessResultDossier);
                businessResult.Merge(remotingBusinessResultDossier);
                if (businessResult.IsSuccess)
                {
                    businessResult.Value = resultat;
                }
            }
            return businessResult;
        }
        #endregion

        #region Obtention d'un ensemble de données afin d'effectuer des correspondances
        /// <summary>
        /// Obsolete V2_01 user listing for one access type; the value is set only when no error was
        /// merged.
        /// </summary>
        [Obsolete("Ne plus utiliser le Remoting GED V2_01")]
        public BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur>> ObtenirUtilisateursV2_01(Lanlavik.GED.Remoting.V2_01.RemotingTypeAcces typeAccesValeur)
        {
            BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur>> businessResult = new BusinessResult<Dictionary<String, Lanlavik.GED.Remoting.V2_01.RemotingUtilisateur>>();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            var resultat = ParametrageRemotingServiceV2_01.ObtenirUtilisateurs(typeAccesValeur, out RemotingBusinessResult remotingBusinessResult);
            businessResult.Merge(remotingBusinessResult);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = resultat;
            }
            return businessResult;
        }

        /// <summary>
        /// V2_20 user listing for one access type, keyed by string; the aligners match these keys
        /// against user codes.
        /// </summary>
        public BusinessResult<Dictionary<String, RemotingUtilisateur>> ObtenirUtilisateursV2_20(Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces typeAccesValeur)
        {
            BusinessResult<Dictionary<String, RemotingUtilisateur>> businessResult = new BusinessResult<Dictionary<String, RemotingUtilisateur>>();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            var resultat = ParametrageRemotingServiceV2_20.ObtenirUtilisateurs(typeAccesValeur, out RemotingBusinessResult remotingBusinessResult);
            businessResult.Merge(remotingBusinessResult);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = resultat;
            }
            return businessResult;
        }

        /// <summary>
        /// Retourne l'id GED d'un utilisateur à partir de son code
        /// </summary>
        /// <param name="code">le code de la personne</param>
        /// <param name="typeAccesValeur">type acces de la personmne ( interne ou externe )</param>
        public BusinessResult<Guid?> ObtenirIdUtilisateur(String code, RemotingTypeAcces typeAccesValeur)
        {
            // Maps the local access type to V2_20 (Externe stays Externe, anything else becomes
            // Interne), loads that whole listing and looks the code up in it. Every call therefore
            // fetches a full listing; the list aligners instead load the listing once for all
            // their users.
            BusinessResult<Guid?> businessResult = new BusinessResult<Guid?>();
            if (!AutorisationAccesRemotingGed(businessResult))
            {
                return businessResult;
            }
            if (String.IsNullOrEmpty(code))
            {
                businessResult.Violations.Add(BusinessErrorKindsCFGIP.TiersGED, BusinessViolationLevel.Error, "GEDBusinessDataProvider.ObtenirIdUtilisateur : Paramètre incorrect");
            }
            else
            {
                var resultat = ParametrageRemotingServiceV2_20.ObtenirUtilisateurs(typeAccesValeur == RemotingTypeAcces.Externe ? Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Externe : Lanlavik.GED.Remoting.V2_20.RemotingTypeAcces.Interne, out RemotingBusinessResult remotingBusinessResultObtenirUtilisateurs);
                businessResult.Merge(remotingBusinessResultObtenirUtilisateurs);
                if (businessResult.IsSuccess && resultat.TryGetValue(code, out RemotingUtilisateur u))
                {
                    businessResult.Value = u.Id;
                }
            }
            return businessResult;
        }
        #endregion

        #region Autre

        /// <summary>
        /// Lance l'application GED en lui indiquant une case de classement.
        /// </summary>
        /// <param name="idDossier"></param>
        /// <returns></returns>
        public BusinessResult<bool> LancementApplicationGed(Guid? idDossier)
        {
            // Launches the application through the common service. It passes a classification
            // target built from the folder id, or null when the id is null or empty, and returns
            // the service's answer only when no error was merged.
            BusinessResult<bool> result = new BusinessResult<bool>();
            if (!AutorisationAccesRemotingGed(result))
            {
                return result;
            }
            RemotingClassement classement = null;
            if (!idDossier.IsNullOrEmpty())
            {
                classement = new RemotingClassement(idDossier.Value);
            }
            var resultatAction = this.CommunRemotingServiceV2_20.LancerApplication(classement, out RemotingBusinessResult remotingBusinessResult);
            result.Merge(remotingBusinessResult);
            if (result.IsSuccess)
            {
                result.Value = resultatAction;
            }
            return result;
        }

        #endregion
    }
}
