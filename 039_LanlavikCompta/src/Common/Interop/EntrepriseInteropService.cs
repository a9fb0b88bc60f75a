/*
 * Exposes accounting-company services to the native host through named commands: the host raises a
 * callback with a command name and a string argument, and the handler decodes SOAP-serialized
 * payloads, calls the domain services, and writes back a string result, a business result, or
 * both. Commands cover creating a company record, deleting a company in several ways, checking the
 * web fixed-assets module and the web file identifier, comparing a backup's domain with the
 * database, and moving bank statements into the buffer. Results reach the host as strings such as
 * "vrai", "faux", "GUID:" followed by an id, or violation messages. Deletion runs the
 * exchange-data purge first and stops at the first failing step.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Lanlavik.Compta.Common.ApplicationParametree.Echanges;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop.SuppressionEntreprise;
using Lanlavik.Compta.Common.Interop.SuppressionDossier;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Runtime.InteropServices.Serialization;
using System.Threading;

namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// Bridge object the native side calls into; all work happens inside the callback override, and
    /// the helper methods only assemble business results for it.
    /// </summary>
    public class EntrepriseInteropService : CONativeObjectBase
    {
        /// <summary>
        /// One object context shared by every instance of this class; only the web fixed-assets
        /// check uses it, to reach the general-preferences data provider.
        /// </summary>
        private static ObjectContext context = new ObjectContext(null);

        #region Constructeur

        public EntrepriseInteropService()
        {

        }
        #endregion


        /// <summary>
        /// Dispatches on e.Command with a case-insensitive comparison, so
        /// "creationentrepriseservice" matches "CreationEntrepriseService". A command that matches
        /// no branch leaves e untouched. Most branches report a failure by putting a message in
        /// e.Result, while the query branches also set e.BusinessResult so the caller gets the full
        /// result.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (string.Equals(e.Command, "NouvelleSuppressionEntrepriseService", StringComparison.OrdinalIgnoreCase))
            {
                // The argument is a SOAP string that is deserialized into the deletion request.
                // The flag on that request then picks between a direct deletion and a deletion run
                // behind a progress window.
                SoapFormater.DeserializeString(e.Arguments, out SuppressionDossierInterop suppressionDossierInterop);
                // Both paths use the domain of the current UI context. For a backup upload the
                // deletion runs on this thread. In every other case it is handed to the
                // progress-bar thread.
                var businessResult = suppressionDossierInterop.EstSuppressionPourRemonteeSvg
                    //si suppression pour remontee svg
                    ? NouvelleSuppressionEntreprise(EntreeComptaUIContext.DefaultContext.IdDomaine, suppressionDossierInterop)
                    //sinon on affiche la fenetre de progression de suppression
                    : SupprimerEntrepriseAvecBarreProgression(suppressionDossierInterop);

                // Only failures produce output here, and they return every violation message.
                // Success leaves e.Result unset.
                if (!businessResult.IsSuccess)
                {
                    e.Result = businessResult.GetAllViolationMessages();
                }
            }
            else if (string.Equals(e.Command, "EstModuleImmobilisationWebActif", StringComparison.OrdinalIgnoreCase))
            {
                // Without an argument the check uses the dossier of the current UI context.
                var businessResult = EstModuleImmobilisationWebActifInterop();
                e.Result = businessResult.Value;
                e.BusinessResult = businessResult;
            }
            else if (string.Equals(e.Command, "EstModuleImmobilisationWebActifAvecCodeDossier", StringComparison.OrdinalIgnoreCase))
            {
                // The argument is a dossier code. It is resolved to a dossier before the module
                // check, and the result holds "vrai", "faux" or no value.
                BusinessResult<string> businessResult = EstModuleImmobilisationWebActifAvecCodeDossierInterop(e.Arguments);
                e.Result = businessResult.Value;
                e.BusinessResult = businessResult;
            }
            else if (string.Equals(e.Command, "DefinirDateSuppressionModuleImmoWebAvecIdentifiantWeb", StringComparison.OrdinalIgnoreCase))
            {
                // The argument must be a GUID string. Any other text makes the Guid constructor
                // throw a FormatException before any service is called.
                var accountingFileId = new Guid(e.Arguments);

                // Only e.BusinessResult is set here, and the host reads success or failure from
                // it.
                var businessResult = DefinirDateSuppressionModuleImmobilisationWeb(accountingFileId);
                e.BusinessResult = businessResult;
            }
            else if (string.Equals(e.Command, "ObtenirIdentifiantDossierWebAvecCodeDossier", StringComparison.OrdinalIgnoreCase))
            {
                // The argument is a dossier code. The value is the web identifier as a string, or
                // null when the dossier or its identifier cannot be found.
                var businessResult = ObtenirIdentifiantDossierWebInterop(e.Arguments);
                e.Result = businessResult.Value;
                e.BusinessResult = businessResult;
            }
            else if (string.Equals(e.Command, "SuppressionEntrepriseService", StringComparison.OrdinalIgnoreCase))
            {
                // Older deletion path that works without a progress window or the new deletion
                // definition. It takes the exchange-data purge and then a single company-deletion
                // call.
                SoapFormater.DeserializeString(e.Arguments, out SuppressionDossierInterop suppressionDossierInterop);

                // The parameterised exchange data is purged first, using the domain of the UI
                // context and the passed company id.
                var businessResult =
                    ServiceProviderHelper<IEchangeDossierService>.Instance
                        .SupprimerDonneesParametreesEchangeDossierFormatV13(suppressionDossierInterop.IdEntreprise, EntreeComptaUIContext.DefaultContext.IdDomaine, true);

                // The company deletion runs only after a successful purge. TypeDossier equal to 1
                // is passed as true, and its result is merged so that failures from both steps sit
                // in one result.
                if (businessResult.IsSuccess)
                {
                    businessResult.Merge(ServiceProviderHelper<Lanlavik.Compta.Common.ISuppressionEntrepriseService>.Instance.SuppressionEntreprise(suppressionDossierInterop.IdEntreprise, suppressionDossierInterop.TypeDossier == 1, suppressionDossierInterop.SuppressionCFGIP));
                }

                if (!businessResult.IsSuccess)
                {
                    // Only the first violation message goes back to the host, unlike the new
                    // deletion branch, which returns them all.
                    e.Result = businessResult.Violations[0].Message;
                }
            }
            else if (string.Equals(e.Command, "SuppressionModuleEntrepriseService", StringComparison.OrdinalIgnoreCase))
            {
                SoapFormater.DeserializeString(e.Arguments, out SuppressionDossierInterop suppressionDossierInterop);

                // Deletes a single module of the company, and the request supplies which module
                // through GetTypeModule. The same TypeDossier == 1 test gives the boolean
                // argument.
                var businessResult = ServiceProviderHelper<Lanlavik.Compta.Common.ISuppressionEntrepriseService>.Instance.SuppressionModuleEntreprise(suppressionDossierInterop.IdEntreprise, suppressionDossierInterop.TypeDossier == 1, suppressionDossierInterop.GetTypeModule());
                if (!businessResult.IsSuccess)
                {
                    e.Result = businessResult.Violations[0].Message;
                }
            }
            else if (string.Equals(e.Command, "CreationEntrepriseService", StringComparison.OrdinalIgnoreCase))
            {
                // Builds the synchronisation parameters from the decoded dossier. Fields that need
                // no conversion are copied as they are, while optional text and date fields are
                // assigned only when they are non-empty.
                SoapFormater.DeserializeString(e.Arguments, out DossierInterop dossierInterop);

                var parametresDossier = new ParametresSynchroDossier
                {
                    DossierId = dossierInterop.IdEntreprise,
                    IdDomaine = dossierInterop.IdDomaine,
                    CodeTiers = dossierInterop.Code,
                    Carev = dossierInterop.Carev,
                    Refis = dossierInterop.Refis,
                    CodeAPE2 = dossierInterop.CodeAPE2,
                    LibelleActivite = dossierInterop.LibelleActivite,
                    ComptaCentr = dossierInterop.ComptaCentr,
                    ComptaGC = dossierInterop.ComptaGC,
                    Etalon = dossierInterop.Etalon,
                    TypeDossierCode = dossierInterop.TypeDossierCode,
                    NrVersCpta = dossierInterop.NrVersCpta,
                    CreationCO = dossierInterop.CreationCO
                };
                // An empty or null IdTitre leaves the property at its default. A non-empty value
                // that is not a valid GUID throws.
                if (!string.IsNullOrEmpty(dossierInterop.IdTitre))
                {
                    parametresDossier.IdTitre = new Guid(dossierInterop.IdTitre);
                }

                // Fojur is the one optional-looking field copied without an emptiness test.
                parametresDossier.Fojur = dossierInterop.Fojur;
                if (!string.IsNullOrEmpty(dossierInterop.Siren))
                {
                    parametresDossier.Siren = dossierInterop.Siren;
                }

                if (!string.IsNullOrEmpty(dossierInterop.CreationDate))
                {
                    // Dates are parsed with the current culture, so the native side must send them
                    // in the format of the machine's regional settings. A string that cannot be
                    // parsed throws FormatException and aborts the command.
                    parametresDossier.CreationDate = DateTime.Parse(dossierInterop.CreationDate, CultureInfo.CurrentCulture);
                }

                if (!string.IsNullOrEmpty(dossierInterop.CessationDate))
                {
                    parametresDossier.CessationDate = DateTime.Parse(dossierInterop.CessationDate, CultureInfo.CurrentCulture);
                }

                if (!string.IsNullOrEmpty(dossierInterop.NrTvaIntracommunautaire))
                {
                    parametresDossier.NrTvaIntracommunautaire = dossierInterop.NrTvaIntracommunautaire;
                }

                if (!string.IsNullOrEmpty(dossierInterop.NrFiscal))
                {
                    parametresDossier.NrFiscal = dossierInterop.NrFiscal;
                }

                if (!string.IsNullOrEmpty(dossierInterop.NrNationalEmetteur))
                {
                    parametresDossier.NrNationalEmetteur = dossierInterop.NrNationalEmetteur;
                }

                if (!string.IsNullOrEmpty(dossierInterop.NrRCS))
                {
                    parametresDossier.NrRCS = dossierInterop.NrRCS;
                }

                if (!string.IsNullOrEmpty(dossierInterop.DateInscriptionRCS))
                {
                    parametresDossier.DateInscriptionRCS = DateTime.Parse(dossierInterop.DateInscriptionRCS, CultureInfo.CurrentCulture);
                }

                if (!string.IsNullOrEmpty(dossierInterop.LieuInscriptionRCS))
                {
                    parametresDossier.LieuInscriptionRCS = dossierInterop.LieuInscriptionRCS;
                }

                if (!string.IsNullOrEmpty(dossierInterop.NrRM))
                {
                    parametresDossier.NrRM = dossierInterop.NrRM;
                }

                if (!string.IsNullOrEmpty(dossierInterop.DateInscriptionRM))
                {
                    parametresDossier.DateInscriptionRM = DateTime.Parse(dossierInterop.DateInscriptionRM, CultureInfo.CurrentCulture);
                }

                if (!string.IsNullOrEmpty(dossierInterop.LieuInscriptionRM))
                {
                    parametresDossier.LieuInscriptionRM = dossierInterop.LieuInscriptionRM;
                }

                // The save reports through an out parameter. On failure the first violation
                // message is returned and no GUID is produced.
                ServiceProviderHelper<IDossierService>.Instance.EnregistrerDossierCompta(parametresDossier, out BusinessResult brEnregistrer);
                if (!brEnregistrer.IsSuccess)
                {
                    e.Result = brEnregistrer.Violations[0].Message;
                    return;
                }

                // On success the host receives "GUID:" followed by the DossierId read from
                // parametresDossier after the save call, for example "GUID:" plus the company id
                // that was passed in.
                e.Result = "GUID:" + parametresDossier.DossierId.ToString();
            }
            else if (string.Equals(e.Command, "EstDomaineIdentiqueEntreSvgEtBase", StringComparison.OrdinalIgnoreCase))
            {
                // The payload carries the company id and the path of the SQL backup file. Both are
                // used to compare the backup's domain with the standard dossier stored in the
                // database.
                SoapFormater.DeserializeString(e.Arguments, out TransfertReleveBancaireDossierInterop donneesInterop);
                BusinessResult<string> businessResult = EstDomaineIdentiqueEntreSvgEtBase(donneesInterop);

                e.Result = businessResult.Value;
                e.BusinessResult = businessResult;
            }

            else if (string.Equals(e.Command, "TransfererReleveBancaireDansTampon", StringComparison.OrdinalIgnoreCase))
            {
                SoapFormater.DeserializeString(e.Arguments, out TransfertReleveBancaireDossierInterop donneesInterop);
                // The attributes read from the backup file decide whether a transfer is possible.
                // Only the V1 attribute type has the backup date this branch needs.
                var attributSauvegardeExt = SauvegardeHelper.ObtenirAttributSauvegarde(donneesInterop.CheminFichierSvgSQL);

                if (attributSauvegardeExt is AttributSauvegardeV1 dataFileAttribut)
                {
                    // Operations are selected from the backup date onward, in the five listed
                    // states, and are marked as not yet transferred in the buffer. No bank-account
                    // filter is given.
                    var paramTransfertOperation = new ParamTransfertOperation
                    {
                        DateImportMinimum = dataFileAttribut.DateSauvegarde,
                        DossierId = donneesInterop.IdEntreprise,
                        EtatOperationTampon = EtatOperationReleveBancaireTampon.OperationPasTransferee,
                        ListeCompteBancaireId = null,
                        ListeEtatOperation = new List<int>()
                        {
                            (int)EtatOperation.SansEtat,
                            (int)EtatOperation.EnRapprochement,
                            (int)EtatOperation.Rapprochee,
                            (int)EtatOperation.CopieEnvoyee,
                            (int)EtatOperation.Transferee
                        }
                    };
                    var businessResult = ServiceProviderHelper<IReleveBancaireService>.Instance.TransfererReleveBancaireDansTampon(paramTransfertOperation);
                    e.BusinessResult = businessResult;
                    // The boolean outcome is sent back as the strings "vrai" or "faux", which is
                    // the convention every query in this class uses.
                    if (businessResult.Value)
                    {
                        e.Result = "vrai";
                    }
                    else
                    {
                        e.Result = "faux";
                    }
                }
                else
                {
                    // For any other attribute type, or a null one, nothing is transferred. The
                    // host gets an empty business result with "faux".
                    e.BusinessResult = new BusinessResult();
                    e.Result = "faux";
                }
            }
        }


        /// <summary>
        /// Méthode qui retourne l'identifiant web du dossier passé en paramètre
        /// </summary>
        /// <param name="codeDossier">Le code du dossier à interroger</param>
        /// <returns>Résultat métier contenant l'identifiant dossier web ou pas</returns>
        private static BusinessResult<string> ObtenirIdentifiantDossierWebInterop(string codeDossier)
        {
            // Chains two lookups, first dossier code to dossier and then dossier id to web
            // accounting-file id. Each result is merged, so a failure in either one is reported.
            var businessResult = new BusinessResult<string>();
            var brDossierChargement = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(codeDossier, NiveauContenuDossier.Base);
            businessResult.Merge(brDossierChargement);
            if (brDossierChargement.IsSuccessAndNotNull)
            {
                var brObtenirIdDossierWeb = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(brDossierChargement.Value.Id);
                businessResult.Merge(brObtenirIdDossierWeb);
                // When the dossier is missing or has no web identifier, Value stays null while the
                // merged result carries any violations.
                if (brObtenirIdDossierWeb.IsSuccessAndNotNull)
                {
                    businessResult.Value = brObtenirIdDossierWeb.Value.ToString();
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Methode pour savoir si le module Accès Immobilisations web est actif
        /// </summary>
        private BusinessResult<string> EstModuleImmobilisationWebActifAvecCodeDossierInterop(string codeDossier)
        {
            BusinessResult<string> reponseInterop = new BusinessResult<string>();

            // Loads only the base level of the dossier, since the module check needs nothing but
            // its id.
            BusinessResult<Dossier> brDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(codeDossier, NiveauContenuDossier.Base);

            reponseInterop.Merge(brDossier);
            if (brDossier.IsSuccessAndNotNull)
            {
                // On success the result object is replaced instead of merged, so this path returns
                // only the module check's result.
                reponseInterop = EstModuleImmobilisationWebActifInterop(brDossier.Value.Id);
            }

            return reponseInterop;
        }

        /// <summary>
        /// Methode pour savoir si le module Accès Immobilisations web est actif
        /// </summary>
        private BusinessResult<string> EstModuleImmobilisationWebActifInterop(Guid? dossierId = null)
        {
            BusinessResult<string> reponse = new BusinessResult<string>();
            // A null id falls back to the dossier of the UI context. This is how the command
            // without arguments reaches the same logic.
            var resultat = EstModuleImmobilisationWebActif(dossierId ?? EntreeComptaUIContext.DefaultContext.DossierId);
            reponse.Merge(resultat);
            // Value stays null when the preferences could not be loaded. It is "vrai" or "faux"
            // only when a boolean was obtained.
            if (resultat.IsSuccessAndNotNull)
            {
                if (resultat.Value)
                {
                    reponse.Value = "vrai";
                }
                else
                {
                    reponse.Value = "faux";
                }
            }
            return reponse;
        }

        private BusinessResult<bool> EstModuleImmobilisationWebActif(Guid dossierId)
        {
            var businessResult = new BusinessResult<bool>();
            // Loads the general-preference summary of the dossier through the shared object
            // context.
            var datas = context
                        .InstanceFor<PrefGeneraleDataProvider>()
                        .ChargerSynthese(dossierId);

            businessResult.Merge(datas);

            if (datas.IsSuccessAndNotNull)
            {
                // ModuleAccesImmobilisationsVersWebRules.EstActivable decides from that summary,
                // and its answer is the module's active state.
                businessResult.Value = ModuleAccesImmobilisationsVersWebRules.EstActivable(datas.Value);
            }

            return businessResult;
        }
        /// <summary>
        /// Records a deletion date on the web side for the given accounting file. A connection is
        /// built from that file id first, and the web call is skipped if the connection cannot be
        /// created.
        /// </summary>
        private BusinessResult DefinirDateSuppressionModuleImmobilisationWeb(Guid accountingFileId)
        {
            var brRetour = new BusinessResult();
            var brConnexion = ConnexionMsalHelper.CreerConnexionMsalAvecAccountingFileId(accountingFileId);

            brRetour.Merge(brConnexion);

            if (brConnexion.IsSuccessAndNotNull)
            {
                // The async web call runs through Task.Run and the method blocks on it, so the
                // callback stays synchronous. The awaited continuation runs on the thread pool and
                // does not need the blocked calling thread.
                Task.Run(async () =>
                {
                    var resultDateSuppressionDossier = await MigrateurReferentielVersWeb.DefinirDateSuppressionDossier(
                        new ConnecteurReferentielWeb(brConnexion.Value, ClientContext.Current.InstalledLicence),
                        accountingFileId);
                    // The web result is merged from inside the task into the same brRetour that is
                    // returned once the wait ends.
                    brRetour.Merge(resultDateSuppressionDossier);
                }).GetAwaiter().GetResult();

            }

            return brRetour;
        }

        /// <summary>
        /// Méthode permettant de vérifier l'étalon à partir du dossier etalon de l'environnement et le bloc Dom du sauvegarde en cours
        /// </summary>
        /// <param name="donneesInterop">Les informations liées à la sauvegarde</param>
        /// <returns>Retourne un résultat métier avec la valeur booléenne contrôlant le domaine</returns>
        static private BusinessResult<string> EstDomaineIdentiqueEntreSvgEtBase(TransfertReleveBancaireDossierInterop donneesInterop)
        {
            // A null payload is rejected with an exception rather than with a business violation.
            if (donneesInterop is null)
            {
                throw new ArgumentNullException(nameof(donneesInterop));
            }

            // The value starts as "faux", so any failure along the way reports that the domains
            // are not identical.
            BusinessResult<string> brRetour = new BusinessResult<string> { Value = "faux" };

            // Loads the standard dossier for the single company id, wrapped in a one-element list.
            // Only the first element returned is compared.
            var brDossierEtalon = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeDossierEtalonParListe(new List<Guid> { donneesInterop.IdEntreprise });
            brRetour.Merge(brDossierEtalon);
            if (brRetour.IsSuccess)
            {
                // A successful load that returns no list at all is treated as an error and thrown,
                // not reported as a violation.
                if (brDossierEtalon.Value is null)
                {
                    throw new InvalidOperationException("Le dossier étalon n'a pas pu être récupéré");
                }
                // Compares that standard dossier with an analyser built on the SQL backup file. An
                // empty list hands null to the rule.
                var resultat = DiffusionDomaineRules.EstDomaineIdentique(brDossierEtalon.Value.FirstOrDefault(), new SauvegardeAnalyser(donneesInterop.CheminFichierSvgSQL, ApplicationContext.Current));

                brRetour.Merge(resultat);
                if (brRetour.IsSuccess)
                {
                    // A null comparison result counts as identical, the same as true. With null or
                    // true the value becomes "vrai", while false keeps "faux".
                    if (!resultat.Value.HasValue)
                    {
                        brRetour.Value = "vrai";
                    }
                    else if (resultat.Value.Value)
                    {
                        brRetour.Value = "vrai";
                    }
                }
            }
            return brRetour;
        }

        /// <summary>
        /// Permet de supprimer l'entreprise en affichant la fenêtre de progresssion de la suppression
        /// </summary>
        /// <param name="suppressionDossierInterop">Les informations liées à la suppresion du dossier</param>
        /// <returns>Retourne le résultat métier de la suppression</returns>
        private BusinessResult SupprimerEntrepriseAvecBarreProgression(SuppressionDossierInterop suppressionDossierInterop)
        {
            // Looks up the dossier code before starting, both to check that the company is known
            // and to put its code in the progress window title.
            var br = new BusinessResult();

            var domaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;

            // A failed code lookup means no deletion is started, and the failure is returned.
            var brCodeDossier = ObtenirCodeDossier(domaineId, suppressionDossierInterop.IdEntreprise);
            br.Merge(brCodeDossier);

            if (br.IsSuccess)
            {
                //-Lancement d'un nouveau thread pour suppression de l'entreprise
                ThreadHelper.StartWithProgressBar(
                    new Thread(() =>
                    {
                        //On prend la config du Main Thread qui sait où se trouve ApplicationParams.config.
                        ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();

                        // The deletion result is merged from the worker thread into the same br
                        // object that this method returns.
                        br.Merge(NouvelleSuppressionEntreprise(domaineId, suppressionDossierInterop));
                    }),
                    ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Dossier.SuppressionDossier", brCodeDossier.Value),
                    ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Dossier.Patienter"));
            }

            return br;
        }

        private static BusinessResult<string> ObtenirCodeDossier(int domaineId, Guid entrepriseId)
        {
            var br = new BusinessResult<string>();

            // A regular dossier is tried first. When none exists for the company, the lookup falls
            // back to the standard dossier of the domain.
            var result = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParEntrepriseId(entrepriseId, NiveauContenuDossier.Base, false);
            br.Merge(result);
            if (br.IsSuccess)
            {
                if (result.Value != null)
                {
                    br.Value = result.Value.Code;
                }
                else
                {
                    var resultEtalon = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerDossierEtalon(entrepriseId, domaineId);
                    br.Merge(resultEtalon);
                    if (br.IsSuccess)
                    {
                        // If neither a regular nor a standard dossier exists, Value is null. The
                        // code is then null and serves only as the progress title argument.
                        br.Value = resultEtalon.Value?.Code;
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Suppression d'une entreprise nouvelle version
        /// </summary>
        private static BusinessResult NouvelleSuppressionEntreprise(int domaineId, SuppressionDossierInterop suppressionDossier)
        {
            // Runs the deletion as a fixed sequence: exchange-data purge, then the deletion
            // definition, then the client-centraliser-group and payroll databases, then the CFGIP
            // database. Each step starts only if every earlier step succeeded.
            var br = new BusinessResult();

            br.Merge(ServiceProviderHelper<IEchangeDossierService>.Instance
                .SupprimerDonneesParametreesEchangeDossierFormatV13(suppressionDossier.IdEntreprise, domaineId, true));

            if (br.IsSuccess)
            {

                ///On calcul les elements liées à la suppression de dossier
                var guidDossierASupprimer = suppressionDossier.IdEntreprise;
                // TypeDossier 1 marks a pilot dossier. Centralised mode is read from the
                // application's operating mode.
                var typeDossierPilote = suppressionDossier.TypeDossier == 1;
                var estModeCentralise = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Central;
                var estSuppressionModuleVantail = suppressionDossier.EstSuppressionPartielleAFaire;
                // The service builds a single deletion definition from these flags, and every
                // later step reuses it.
                var brDefinitionSuppression = ServiceProviderHelper<ISuppressionEntrepriseService>.Instance.ObtenirDefinitionPourSuppression(guidDossierASupprimer, typeDossierPilote, estModeCentralise, estSuppressionModuleVantail);
                br.Merge(brDefinitionSuppression);

                ///On passe les elements à la suppression qui débutera par "la suppression dans la base 
                /// centralisée des données client-centralisateur-groupe. Puis ensuite la suppression 
                /// de la base Interpaie, puis ensuite la suppression de la base CFGIP."
                if (br.IsSuccess && brDefinitionSuppression.Value != null)
                {
                    var definitionSuppression = brDefinitionSuppression.Value;

                    // For a partial (module) deletion only the payroll data is removed. Otherwise
                    // the client-centraliser-group and payroll data are removed together.
                    if (estSuppressionModuleVantail)
                    {
                        br.Merge(ServiceProviderHelper<ISuppressionEntrepriseService>.Instance.SuppressionEntrepriseIP(definitionSuppression));
                    }
                    else
                    {
                        br.Merge(ServiceProviderHelper<ISuppressionEntrepriseService>.Instance.SuppressionEntrepriseCOetIP(definitionSuppression));
                    }

                    if (br.IsSuccess)
                    {
                        // Starting with Value true makes the loop run at least once.
                        var brSuppressionCFGIP = new BusinessResult<bool> { Value = true };

                        //tant qu'il reste des donnees a supprimer on continue la suppression
                        while (br.IsSuccess && brSuppressionCFGIP.Value)
                        {
                            brSuppressionCFGIP = ServiceProviderHelper<ISuppressionEntrepriseService>.Instance.SuppressionEntrepriseCFGIP(definitionSuppression);
                            br.Merge(brSuppressionCFGIP);
                        }
                    }
                }
            }
            // The result holds the merged violations of every step that ran.
            return br;
        }
    }
}
