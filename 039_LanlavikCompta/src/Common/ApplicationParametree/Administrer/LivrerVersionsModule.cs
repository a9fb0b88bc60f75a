/*
 * Drives the window that writes a set of parameter versions to a package file on disk. Initialiser
 * stores the versions and flags, creates the Packager entity and picks the destination type. The
 * manager's save event then checks the folder and name, builds the file name, confirms any
 * overwrite, optionally runs the parameter verification and calls CreerFichierVersion. That method
 * first computes dependent processes for versions in progress through a service, then streams the
 * package from a streaming service into the file. Initialiser must run before any save, because
 * the save reads the version list and flags it stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using System.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Reflection;
using System.IO;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class LivrerVersionsModule : UIItemModule<Packager, PackagerView>
    {
        /// <summary>
        /// Versions to package, set by Initialiser and read by the save, destination and file
        /// creation steps.
        /// </summary>
        private List<VersionParametrage> _listeVersion;
        private bool _estPatchDemande;
        /// <summary>
        /// When true, the save writes the file without calling VerifierParametrage.
        /// </summary>
        private bool _sansVerification;

        /// <summary>
        /// CalculerTypeDestination turns this on only when every version is in production, letting
        /// the user change the destination.
        /// </summary>
        public static readonly ViewValueProperty<LivrerVersionsModule, bool> ProposerChoixDestinationProperty =
            new ViewValueProperty<LivrerVersionsModule, bool>("ProposerChoixDestination");

        public bool ProposerChoixDestination
        {
            get { return GetValue(ProposerChoixDestinationProperty); }
            set { SetValue(ProposerChoixDestinationProperty, value); }
        }


        /// <summary>
        /// The destination drives the test suffix of the file name, the verification rules and the
        /// parameter sent to the package service.
        /// </summary>
        public static readonly ViewValueProperty<LivrerVersionsModule, EnumTypeDestinationPackage>
            TypeDestinationPackageProperty =
                new ViewValueProperty<LivrerVersionsModule, EnumTypeDestinationPackage>("TypeDestinationPackage");

        public EnumTypeDestinationPackage TypeDestinationPackage
        {
            get { return GetValue(TypeDestinationPackageProperty); }
            set { SetValue(TypeDestinationPackageProperty, value); }
        }

        /// <summary>
        /// True only for a non-patch delivery while the active perimeter's type is CodeDossier.
        /// </summary>
        public bool EstTransferable => !_estPatchDemande && ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDossier;

        public LivrerVersionsModule()
        {
            // Subscribing here makes every save of the manager run the package creation in
            // Manager_SaveExecuted.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        static LivrerVersionsModule()
        {
            // Characters that are invalid in a file name are refused as the name is typed, so the
            // later Path.Combine gets a usable name.
            PackagerView.NomFichierProperty.FilterChar = new string(Path.GetInvalidFileNameChars());
            PackagerView.NomFichierProperty.FilterCharMode = FilterCharMode.Unauthorized;
        }

        /// <summary>
        /// Checks run in order: the folder must exist, then the file name must be non-blank. Only
        /// then is the folder saved to preferences and the file produced.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (!Directory.Exists(CurrentItem.Chemin))
            {
                CheckBusinessError<string>(() => CurrentItem.Chemin, BusinessErrorKindsApplicationParametree.CheminInexistant,
                    BusinessErrorResApplicationParametree.VersionParametrage.CheminInexistant);
            }
            else if (string.IsNullOrWhiteSpace(CurrentItem.NomFichier))
            {
                CheckBusinessError<string>(() => CurrentItem.Chemin, BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                    BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else
            {
                // The folder is remembered before the file is written, so the next Initialiser
                // proposes it even if creation later fails.
                PreferencesAffichage.Default.LivraisonVersion.DernierCheminPackage = CurrentEntity.Chemin;
                PreferencesAffichage.Default.LivraisonVersion.Save();
                // True only for a single version whose status is EnComposition. For example, one
                // EnComposition version gives true, and two versions give false.
                var demandePatchDeVersion = _listeVersion.Count == 1 && _listeVersion.First().Statut == EnumStatutVersion.EnComposition;
                // A non-patch always gets ExtentionPackageParametrage. A patch of a single
                // EnComposition version gets ExtentionPackageVersionEnCours, and any other patch
                // gets ExtentionPackagePatch.
                var extention = !_estPatchDemande ? PackagerRules.ExtentionPackageParametrage : (demandePatchDeVersion ? PackagerRules.ExtentionPackageVersionEnCours : PackagerRules.ExtentionPackagePatch);
                // The test suffix from the resources is passed only for a Test destination;
                // otherwise null is passed.
                var nomFichier = VersionParametrageRules.AjouterExtentionEtSuffixe(CurrentItem.NomFichier, TypeDestinationPackage == EnumTypeDestinationPackage.Test? ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.SuffixePackageTest"):null, extention);
                var totalePath = Path.Combine(CurrentItem.Chemin, nomFichier);
                // VerifierPresenceFichier gives null when no file exists and true when the user
                // accepts overwriting, so both continue. Only a cancelled overwrite gives false
                // and stops the save.
                e.Success = VerifierPresenceFichier(totalePath) != false;
                if (e.Success)
                {
                    if (!_sansVerification)
                    {
                        // The last argument false lets a Patch destination run the verification
                        // without asking first.
                        var verificationParametrage = VerifierParametrage(demandePatchDeVersion, _estPatchDemande, TypeDestinationPackage, _listeVersion, false);
                        if (!CheckBusinessResult(verificationParametrage) || !verificationParametrage.Value)
                        {
                            // When the check fails or is refused, the save is marked as failed and
                            // the cache is cleared before the method returns.
                            e.Success = false;
                            DomaineDestinataireDataProvider.Clear();
                            return;
                        }
                    }
                    // From here e.Success reflects CreerFichierVersion.
                    e.Success = CreerFichierVersion(totalePath);
                }
            }
            // Rafraichir les variables de cache
            DomaineDestinataireDataProvider.Clear();
        }

        /// <summary>
        /// Runs the parameter verification only for a plain delivery that is neither a VEC
        /// extraction nor a patch and contains at least one version EnCours or EnProduction. It
        /// returns a result whose Value says whether the delivery may go on.
        /// </summary>
        public static BusinessResult<bool> VerifierParametrage(bool demandeExtractionVEC, bool estPatchDemande,
            EnumTypeDestinationPackage TypeDestinationPackage, IEnumerable<VersionParametrage> listeVersion,
            bool toujoursDemanderLesVerifications)
        {
            // Value starts true, so every case the conditions below do not reach lets the delivery
            // go on. This includes the user declining the confirmation.
            var ret = new BusinessResult<bool> { Value = true };
            if (!demandeExtractionVEC && !estPatchDemande
                // VEC: On accepte tout type de fichier si c'est une demande d'extraction VEC
                // PATCH: On accepte tout type de fichier si c'est une demande de patchs, par contre le fichier créé sera un patch.
                && listeVersion.Any(v => v.Statut == EnumStatutVersion.EnCours || v.Statut == EnumStatutVersion.EnProduction))
            {
                // Demander confirmation à l'utilisateur d'effectuer la vérification du paramétrage, sauf pour un patch
                if ((!toujoursDemanderLesVerifications
                     && TypeDestinationPackage == EnumTypeDestinationPackage.Patch)
                    || DialogBox.Confirm(
                           "ApplicationParametree.Administrer.MessageVersion.LibelleLancerVerifParamPourTest")
                       == System.Windows.MessageBoxResult.OK)
                {
                    // The second argument is true for a Test destination or a workstation on the
                    // Lanlavik network. etatValidation receives the overall validation state.
                    var resVerification =
                        VerificationParametrageModule.VerifierParametrageEtAfficherRapport(
                            listeVersion.Select(v => v.Id),
                            TypeDestinationPackage == EnumTypeDestinationPackage.Test
                            || ApplicationParametreeUIContext.DefaultContext.EstPosteReseauLanlavik, out var etatValidation);
                    ret.Merge(resVerification);
                    // A failed merged result, or Cancel in the report window, makes Value false.
                    if (!ret.IsSuccess || resVerification.Value == DialogResult.Cancel)
                    {
                        ret.Value =false;
                    }
                    else
                    {
                        // Validation errors block only deliveries made outside the Lanlavik
                        // network to a non-Test destination. There the user is warned and Value
                        // becomes false.
                        if (!ApplicationParametreeUIContext.DefaultContext.EstPosteReseauLanlavik
                            && etatValidation == EnumEtatValidation.Erreur
                            && TypeDestinationPackage != EnumTypeDestinationPackage.Test)
                        {
                            DialogBox.Warning("ApplicationParametree.Administrer.MessageVersion.ErreurDetectee");
                            ret.Value = false;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Must run before any save. A null parameter is accepted only when TestUiFormProxy is set,
        /// in which case an empty version list is used.
        /// </summary>
        public void Initialiser(ParamLivrerVersion parametres)
        {
            if (parametres == null)
            {
                if (TestUiFormProxy)
                {
                    // surcharge de l'appel du systeme
                    parametres = new ParamLivrerVersion();
                    parametres.ListeVersion = new List<VersionParametrage>();
                }
                else
                {
                    throw new ArgumentNullException(nameof(parametres),
                        "Le paramètre d'initialisation de la fenêtre de livraison d'une version est obligatoire");
                }
            }

            // These fields are kept for the save handler, which runs later on the manager's event.
            _estPatchDemande = parametres.EstPatch;
            _listeVersion = parametres.ListeVersion;
            _sansVerification = parametres.ExportListeVersionUniquement; 


            // Créer l'instance du package dans le MANAGER
            CurrentEntity = new Packager()
            {
                Id = Guid.NewGuid(),
                DateCreation = DateTime.Now,
                Proprietaire =
                    ApplicationParametreeUIContext.DefaultContext.PerimetreActif.Name ?? ApplicationParametreeUIContext.DefaultContext.PerimetreActif.Suffixe,
                Chemin = PreferencesAffichage.Default.LivraisonVersion.DernierCheminPackage
            };
            // Runs last because it reads _estPatchDemande and _listeVersion, which are set above.
            CalculerTypeDestination();
        }

        /// <summary>
        /// Branches are tested in order and the first match wins. ProposerChoixDestination is reset
        /// first, so only the all-in-production case enables it. For example, [EnProduction,
        /// EnCours] gives Test with no choice, and [EnProduction, Gelee] gives Patch. A list
        /// matching no branch, such as one holding an EnComposition version, leaves
        /// TypeDestinationPackage unchanged. An empty list satisfies the first All and gives Test
        /// with a choice.
        /// </summary>
        private void CalculerTypeDestination()
        {
            ProposerChoixDestination = false;
            if (_estPatchDemande)
            {
                TypeDestinationPackage = EnumTypeDestinationPackage.Patch;
            }
            else if (_listeVersion.All(v => v.Statut == EnumStatutVersion.EnProduction))
            {
                ProposerChoixDestination = true;
                TypeDestinationPackage = EnumTypeDestinationPackage.Test;
            }
            else if (_listeVersion.All(v => v.Statut == EnumStatutVersion.EnProduction || v.Statut == EnumStatutVersion.EnCours))
            {
                TypeDestinationPackage = EnumTypeDestinationPackage.Test;
            }
            else if (_listeVersion.All(v => v.Statut == EnumStatutVersion.EnProduction || v.Statut == EnumStatutVersion.Gelee))
            {
                TypeDestinationPackage = EnumTypeDestinationPackage.Patch;
            }
        }

        /// <summary>
        /// Returns one of three states: null when no file is at the path, true when it exists and
        /// the user confirms, and false when the user cancels the overwrite prompt.
        /// </summary>
        private static bool? VerifierPresenceFichier(string nomFichier)
        {
            bool? fichierExistant = null;
            if (File.Exists(nomFichier))
            {
                fichierExistant = true;

                if (DialogBox.Confirm(
                    ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.MessageFichierExiste", nomFichier))
                    == System.Windows.MessageBoxResult.Cancel)
                {
                    return false;
                }
            }

            return fichierExistant;
        }

        /// <summary>
        /// Shows a progress gauge with one step per version in progress plus one for the file.
        /// Dependent processes are computed first, and the package file is requested only if all of
        /// them succeed.
        /// </summary>
        private bool CreerFichierVersion(string cheminFichier)
        {
            var ret = true;

            // The wait status and dialog are stopped in finally, so they are released even when a
            // service call throws.
            Wait.EnableWaitStatus();
            var wait = new Wait();
            try
            {
                var nbEtapeProgression = 1;
                var nomMessage = _estPatchDemande ? "MessageCreationPatch" : "MessageCreationPackage";

                //
                // Constuire liste des versions générant un processus dépendant
                //
                IEnumerable<VersionParametrage> versionGenerantProcessusDependant =
                    _listeVersion.Where(v => v.Statut == EnumStatutVersion.EnCours);
                if (versionGenerantProcessusDependant.Any())
                {
                    // For example, with two versions EnCours the gauge has 3 steps: two from
                    // CalculerProcessusDependant and one after the file is saved.
                    nbEtapeProgression = 1 + versionGenerantProcessusDependant.Count();
                    nomMessage = "CalculProcessusDependant";
                }

                // calculer le nombre d'étapes en fonction des versions concernées
                wait.Start(WaitDialogMode.Jauge, default(WaitOptions), nbEtapeProgression, null,
                    ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion." + nomMessage));

                // CALCUL DES DEPENDANCES
                ret = CalculerProcessusDependant(versionGenerantProcessusDependant, wait);

                if (ret)
                {
                    // Créer un fichier avec les versions
                    var nomMessage2 = _estPatchDemande ? "MessageCreationPatch" : "MessageCreationPackage";
                    wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion." + nomMessage2);
                    // Gathers what the service needs to build the package: the entity, version
                    // ids, perimeters, the running assembly version, the database schema version
                    // and the destination.
                    var param = new ParametreObtenirPackage()
                    {
                        Package = CurrentEntity,
                        ListeVersionId = _listeVersion.Select(v => v.Id),
                        PerimetreCreateurId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                        ListePerimetreAutorise = ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise,
                        VersionApplication = Assembly.GetExecutingAssembly().GetName().Version,
                        VersionBdd = GeneralesRules.ObtenirVersionSchemaCOPROFI(),
                        EstPatch = _estPatchDemande,
                        CodeUtilisateur = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur,
                        TypeDestinationPackage = TypeDestinationPackage,
                        EstSurReseauLanlavik = ApplicationParametreeUIContext.DefaultContext.EstPosteReseauLanlavik
                    };
                    // The business result is checked so that any error is reported; the gauge then
                    // advances its last step.
                    CheckBusinessResult(EnregistrerFichier(cheminFichier, param));
                    wait.ProgressOne();
                }
            }
            finally
            {
                wait.Stop();
                Wait.DisableWaitStatus();
            }

            return ret;
        }
        
        /// <summary>
        /// Asks the streaming service for the package and copies its stream into the file, but only
        /// when the response's business result succeeds.
        /// </summary>
        private static BusinessResult EnregistrerFichier(string cheminFichier, ParametreObtenirPackage parametre)
        {
            var br = new BusinessResult();
            var serviceProxy = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
            try
            {
                using (var response = serviceProxy.ObtenirPackage(parametre))
                {
                    br.Merge(response.Br);
                    if (br.IsSuccess)
                    {
                        // FileMode.Create replaces any existing file at the path.
                        using (var fileStream = new FileStream(cheminFichier, FileMode.Create, FileAccess.Write))
                        {
                            response.Stream.CopyTo(fileStream);
                        }

                        // The version cache is cleared only after a successful write.
                        VersionParametrageDataProvider.Clear();
                    }
                }
            }
            finally
            {
                // The streaming proxy is released in finally, whether or not the request or the
                // copy throws.
                ServiceStreamingHelper.LibererServiceStreaming(serviceProxy);
            }

            // Rafraichir les variables de cache
            PackagerDataProvider.Clear();

            return br;
        }

        /// <summary>
        /// Calls the service for each version in turn and stops at the first failed result. The
        /// versions after it are left uncomputed, and the gauge advances once per successful
        /// version.
        /// </summary>
        private bool CalculerProcessusDependant(IEnumerable<VersionParametrage> listeVersionACalculer, Wait wait)
        {
            bool ret = true;
            if (listeVersionACalculer.Any())
            {
                foreach (VersionParametrage version in listeVersionACalculer)
                {
                    // CALCULER LES PROCESSUS DEPENDANTS
                    if (
                        !CheckBusinessResult(
                            ServiceProviderHelper<IVersionParametrageService>.Instance.CalculerProcessusDependant(
                                version.Id, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)))
                    {
                        ret = false;
                        break;
                    }
                    wait.ProgressOne();
                }
            }

            return ret;
        }

        /// <summary>
        /// Set by the form's proxy-opener test hook, so that Initialiser tolerates a null
        /// parameter.
        /// </summary>
        public bool TestUiFormProxy { get; set; }

        public static readonly ViewCommandProperty<LivrerVersionsModule> SelectionnerRepertoireCommandProperty = 
            new ViewCommandProperty<LivrerVersionsModule>("SelectionnerRepertoireCommand", SelectionnerRepertoireCommandProperty_Execute);

        public ViewCommand SelectionnerRepertoireCommand => GetValue(SelectionnerRepertoireCommandProperty);
        /// <summary>
        /// The folder is written to the current item only when the dialog returns true; otherwise
        /// the item is left untouched.
        /// </summary>
        private static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<LivrerVersionsModule> e)
        {
            string chemin = String.Empty;
            if (OpenFolderDialogBox.Show(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.SelectionChemin"), null, out chemin))
            {
                // The item enters edit mode before Chemin is changed.
                e.EntityView.CurrentItem.BeginEdit();
                e.EntityView.CurrentItem.Chemin = chemin;
            }
        }
    }
}
