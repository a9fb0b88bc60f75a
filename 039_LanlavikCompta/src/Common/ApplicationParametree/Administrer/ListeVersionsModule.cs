/*
 * Lists delivered parametrage versions and exposes view commands to deliver, import, activate and
 * abandon them. Each command has a static CanExecute handler that reads the module through
 * e.EntityView; these handlers allow the action only on tab 0 and, where a selection matters, only
 * for versions of the active perimeter. The Execute handlers act only if
 * Manager.SaveExecutedDefault returns true, then open modal forms through UIFormProxy. After a
 * change they reload the list with Initialiser(true) and, for import and activation, call
 * AppliquerVersionActive. The access right to version administration is read from the rights
 * provider once and then cached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Lanlavik.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Resources;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Reflection;
using System.Security.Cryptography;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
  public partial class ListeVersionsModule : UIListModule<UILivraisonVersion, UILivraisonVersionView>, INotificationModule {
    #region Constantes

    /// <summary>
    /// Command parameter value for a patch: CanExecute then requires exactly one selected version,
    /// and the delivery is flagged as a patch.
    /// </summary>
    private const string _constantePatch = "Patch";

    /// <summary>
    /// Nom du paramètre permettant d'avoir la liste des versions en version en cours 
    /// </summary>
    private const string _constanteVersionEnCours = "VersionEnCours";

    private const string _imageVersionActive = "IconeValiderVert";

    private const string _imageVersionEnErreur = "IconeAlerte3";

    private const string _imageVersionEnWarning = "IconeAlerte2";

    #endregion

    private ParametrageVersionDomaine _preferenceDomaine;

    /// <summary>
    /// Fenêtre d'attente partagée et nombre de demandes d'attente en cours
    /// </summary>
    private static Lanlavik.Wait _wait;
    /// <summary>
    /// Both fields are static, so every instance of this module shares the same wait window and
    /// counter.
    /// </summary>
    private static int _nbWaitStarted;

    /// <summary>
    /// Gestionnaire des notifications reçues (créé au premier accès)
    /// </summary>
    private NotificationManager _notificationManager;

    /// <summary>
    /// Liste des éléments de package (chargée au premier accès)
    /// </summary>
    private List<PackageElement> _listePackageElement;

    /// <summary>
    /// Static read-only command descriptors shared by every instance; the command properties below
    /// read their ViewCommand from such a descriptor through GetValue.
    /// </summary>
    public static readonly ViewCommandProperty<ListeVersionsModule> AfficherContenuPackageCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> AfficherModificationEnCoursCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> AfficherElementProcessusNecessaireCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> AjouterElementCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> RetirerElementCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> ArchiverVersionCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> SelectionElementEtDependanceCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> DeselectionnerElementEtDependanceCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> VerifierVersionCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> LivrerVersionCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> CreationListeVersionAutomatiqueCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> ExporterListeDernieresVersionsCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> ExporterListeVersionsActivesCommandProperty;
    public static readonly ViewCommandProperty<ListeVersionsModule> ExporterToutesLesVersionsCommandProperty;

    /// <summary>
    /// Action pour le rafraichissement du rapport en cours d'un module
    /// </summary>
    public System.Action RafraichirRapport { get; set; }

    /// <summary>
    /// Contiens l'information indiquant si le perimètre actif est un perimètre de type Standard
    /// </summary>
    public bool EstPerimetreSTD => UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeStandardEditeur;
    /// <summary>
    /// Contiens l'information indiquant si l'utilisateur a les droit de visibilité sur les onglet standards
    /// </summary>
    public bool DroitVisibiliteSTD => UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeStandardEditeur;

    /// <summary>
    /// Contiens l'information indiquant si le perimètre actif est un perimètre de type Domaine
    /// </summary>
    public bool TypePerimetreDomaine => UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine;

    /// <summary>
    /// Null means the right has not been read yet; after the first read it holds the result.
    /// </summary>
    private bool? _droitAccessibiliteAdministrerVersion = null;

    /// <summary>
    /// Contiens l'information indiquant si l'utilisateur a les droit d'accès sur le menu Administrer Version
    /// </summary>
    public bool DroitAccessibiliteAdministrerVersion {
      get {
        // Evaluated only on the first read per instance, so later changes to the user's rights are
        // not seen by this instance.
        if (!_droitAccessibiliteAdministrerVersion.HasValue) {
          BusinessResult br;
          // Reads the user's functionality list for the context's user code, dossier and operating
          // mode; the outcome is returned separately in br.
          var fonctionnalites = base.InstanceFor<DroitsComptaDataProvider>(DroitsComptaDataProvider.DefaultDescription).LireListeFonctionnalitesDroitsUtilisateur(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.DossierId, ApplicationHelper.ModeFonctionnement, out br);
          // The right holds only if the result check passes and a functionality belongs to the
          // Tortalia application with module code "ADMINETAT", compared ignoring case, so
          // "adminEtat" also matches; a failed read caches false.
          _droitAccessibiliteAdministrerVersion = CheckBusinessResult(br) && fonctionnalites.Any(f => f.ApplicationId == Lanlavik.CFGIP.Common.Application.Tortalia && String.Equals(f.ModuleApplicatifCode, "ADMINETAT", StringComparison.OrdinalIgnoreCase));
        }
        return _droitAccessibiliteAdministrerVersion.Value;
      }
    }

    /// <summary>
    /// Indique si l'activation automatique des version est activé
    /// </summary>
    public bool ActivationAutoVersion {
      // Stored through the view property system rather than in a field, which lets bindings
      // observe changes.
      get { return this.GetValue<bool>(ActivationAutoVersionProperty); }
      set { this.SetValue<bool>(ActivationAutoVersionProperty, value); }
    }
    public static readonly ViewValueProperty<ListeVersionsModule, bool> ActivationAutoVersionProperty;

    /// <summary>
    /// Index de l'onglet sélectionné
    /// </summary>
    public int OngletSelectionne {
      // Commands declared with DependOn("OngletSelectionne") depend on this index, and all of them
      // allow execution only when it is 0.
      get { return this.GetValue<int>(OngletSelectionneProperty); }
      set { this.SetValue<int>(OngletSelectionneProperty, value); }
    }
    public static readonly ViewValueProperty<ListeVersionsModule, int> OngletSelectionneProperty;

    #region Commande AfficherLivraisonEnCours

    /// <summary>
    /// Re-evaluated when the selection of any item changes or when the tab changes.
    /// </summary>
    [DependOn("CurrentItems[AnyItems].IsSelected")]
    [DependOn("OngletSelectionne")]
    public ViewCommand AfficherLivrerVersionCommand { get { return this.GetValue<ViewCommand>(AfficherLivrerVersionCommandProperty); } }
    public static readonly ViewCommandProperty<ListeVersionsModule> AfficherLivrerVersionCommandProperty;
    /// <summary>
    /// Permet de verifier si la commande afficher les éléments en cours peut s'excuter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void AfficherLivrerVersionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e) {
      // The current-version parameter skips every selection check: on the first tab it works even
      // with nothing selected.
      if ((e.Parameter as string) == _constanteVersionEnCours && e.EntityView.OngletSelectionne == 0) {
        e.CanExecute = true;
        return;
      }

      // Otherwise a selection must exist and every selected version must belong to the active
      // perimeter; one version from another perimeter disables the command.
      e.CanExecute = e.EntityView.CurrentItems != null
        && e.EntityView.CurrentItems.SelectedItems != null
        && !e.EntityView.CurrentItems.SelectedItems.Any(c => !GuidHelper.IsEqual(c.DefinitionVersion.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif))
        && e.EntityView.OngletSelectionne == 0;

      // "Patch" needs exactly one selected version, and other parameters need at least one; for
      // example, two selected versions with "Patch" give false.
      if (e.CanExecute) {
        if ((e.Parameter as string) == _constantePatch) {
          e.CanExecute = e.EntityView.CurrentItems.SelectedItems.Count == 1;
        } else {
          e.CanExecute = e.EntityView.CurrentItems.SelectedItems.Count > 0;
        }
      }

    }

    private static void AfficherLivrerVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e) {
      // Pending edits are saved first; if that save does not succeed, nothing else happens.
      if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView)) {
        var listeVersion = new List<VersionParametrage>();
        if ((e.Parameter as string) == _constanteVersionEnCours) {
          // For the current version, the version is loaded by the context's
          // VersionAdministrationId, not from the selection; a failed or empty result leaves the
          // list empty, so no dialog opens.
          var br1 = e.EntityView.InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription).ObtenirVersion(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.VersionAdministrationId);

          if (e.EntityView.CheckBusinessResult(br1) && br1.Value != null) {
            listeVersion.Add(br1.Value);
          }
        } else {
          // The selection is first validated for packaging; if the check fails, no version is
          // added and the dialog is skipped.
          if (e.EntityView.CheckBusinessResult(e.EntityView.VerifierSelectionPourPackage(e.EntityView.CurrentItems.SelectedItems))) {
            foreach (var selectedItem in e.EntityView.CurrentItems.SelectedItems) {
              listeVersion.Add(selectedItem.DefinitionVersion.UpdatingEntity);
            }
          }
        }

        if (listeVersion.Count > 0) {
          // EstPatch is true for the "Patch" and current-version parameters; any other parameter,
          // including null, gives a full delivery.
          var param = new ParamLivrerVersion() { ListeVersion = listeVersion, EstPatch = ((e.Parameter as string) == _constantePatch || (e.Parameter as string) == _constanteVersionEnCours) };
          var retour = UIFormProxy<LivrerVersionsFormProxy>.Instance.ShowDialog(param, DialogHostButton.OKCancel);
          // Only a confirmed full delivery reloads the list; after a patch the list is left as it
          // is.
          if (!param.EstPatch) {
            if (retour == DialogResult.OK) {
              e.EntityView.Initialiser(true);
            }
          }
        }
      }
    }
    #endregion

    #region Commande Importer
    public ViewCommand ImporterVersionCommand { get { return this.GetValue<ViewCommand>(ImporterVersionCommandProperty); } }
    public static readonly ViewCommandProperty<ListeVersionsModule> ImporterVersionCommandProperty;
    /// <summary>
    /// Exécute le transfert d'un BrameRio package 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void ImporterVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e) {
      if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView)) {
        var nomFichier = string.Empty;

        // The filter comes from ObtenirFiltreFichierParametrage and is then resolved through the
        // resources; the import continues only if a file was chosen.
        if (OpenFileDialogBox.Show(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.SelectionFichier"), null, ApplicationResources.Instance.GetString(ObtenirFiltreFichierParametrage()), out nomFichier))
        {
          var br = PackagerRules.ObtenirInformationsEntete(nomFichier);
          if (e.EntityView.CheckBusinessResult(br))
          {
            // If the file header expects a higher schema version than the local database, the user
            // must confirm; for example, a file expecting 12 on a base at 11 prompts, and Cancel
            // stops the import.
            if (br.Value != null && br.Value.VersionShemaAttendue > GeneralesRules.ObtenirVersionSchemaCOPROFI())
            {
              if (DialogBox.Confirm("ApplicationParametree.Administrer.MessageVersion.VersionBasePlusAncienneQueFichier", GeneralesRules.ObtenirVersionSchemaCOPROFI(), br.Value.VersionShemaAttendue) == System.Windows.MessageBoxResult.Cancel)
              {
                return;
              }
            }

            // Stays null unless the viewer form invokes the callback, which stores the chosen
            // version ids in this captured local.
            IEnumerable<Guid> listeVersionId = null;
            if (UIFormProxy<VisualiserFichierParametrageFormProxy>.Instance.ShowDialog(new ParamVisualiserFichier() { NomFichier = nomFichier, FournitListeVersionIdAObtenir = (IEnumerable<Guid> l) =>
            {
              listeVersionId = l;
            } }, DialogHostButton.OKCancel) == DialogResult.OK)
            {
              // The wait indicator starts only after the viewer is confirmed, and the finally
              // block below always stops it.
              StartWait("//ApplicationParametree.Administrer.MessageVersion.AttenteIntegration");

              var serviceStreaming = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
              try
              {
                // The file stream is disposed when the using block ends, before the caches are
                // cleared and the views refreshed.
                using (var ms = StreamHelperBrameRio.FileToStream(nomFichier))
                {
                  // The deployment request carries the active perimeter's domain, the executing
                  // assembly version, the login, the machine name, the local schema version and
                  // the chosen version ids.
                  var br2 = serviceStreaming.DeployerPackage(new ParametreDeployerPackage() { InStream = ms, DomaineId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.DomaineId, VersionApplication = Assembly.GetExecutingAssembly().GetName().Version, CodeClient = ClientContext.Current.AuthenticatedUser.Login, NomPoste = Environment.MachineName, VersionBaseActuelle = GeneralesRules.ObtenirVersionSchemaCOPROFI(), ListeVersionId = listeVersionId, EstPosteReseauLanlavik = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.EstPosteReseauLanlavik });
                  // The result is only reported here: the cache clearing and refresh that follow
                  // run whatever the outcome.
                  e.EntityView.CheckBusinessResult(br2.Br);
                }
                // The caches are cleared first so that the report, the list and the active version
                // that follow are rebuilt from fresh data.
                ClearAllCache(e.EntityView);
                e.EntityView.RafraichirRapport();
                e.EntityView.Initialiser(true);
                e.EntityView.AppliquerVersionActive();
              }
              finally
              {
                // Runs even if deployment throws, so the streaming service is released and the
                // wait is stopped in every case.
                ServiceStreamingHelper.LibererServiceStreaming(serviceStreaming);
                StopWait();
              }
            }
          }
        }
      }
    }
    #endregion

    #region Commande Activer
    /// <summary>
    /// Re-evaluated when the item count or the tab changes.
    /// </summary>
    [DependOn("CurrentItems.Count")]
    [DependOn("OngletSelectionne")]
    public ViewCommand ActiverVersionCommand { get { return this.GetValue<ViewCommand>(ActiverVersionCommandProperty); } }
    public static readonly ViewCommandProperty<ListeVersionsModule> ActiverVersionCommandProperty;

    /// <summary>
    /// Permet de verifier si la commande activer peut s'excuter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void ActiverVersionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e) {
      // A null list gives a null count, which compares false, so the command is disabled.
      e.CanExecute = e.EntityView.CurrentItems?.Count > 0 && e.EntityView.OngletSelectionne == 0;
    }

    /// <summary>
    /// Permet d'activer la version séléctionné
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void ActiverVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ListeVersionsModule> e) {
      if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView)) {
        // Passes the header id of the current version; it is null when there is no current item or
        // no definition.
        var result = UIFormProxy<ActiverListeVersionFormProxy>.Instance.ShowDialog(e.EntityView.CurrentItems.CurrentItem?.DefinitionVersion?.EnteteVersionParametrageId);

        //--- Si ok, appliquer la version active, pour refléter les changements
        if (result == DialogResult.OK)
          e.EntityView.AppliquerVersionActive();
      }
    }
    #endregion

    #region Commande AbandonnerVersion
    /// <summary>
    /// Permet de configurer la commande d'abandon de version
    /// </summary>
    [DependOn("CurrentItems.CurrentPosition")]
    [DependOn("CurrentItems.SelectedItems.Count")]
    [DependOn("CurrentItems.CurrentItem.DefinitionVersion.Statut")]
    [DependOn("OngletSelectionne")]
    public ViewCommand AbandonnerVersionCommand { get { return this.GetValue<ViewCommand>(AbandonnerVersionCommandProperty); } }
    public static readonly ViewCommandProperty<ListeVersionsModule> AbandonnerVersionCommandProperty;

    /// <summary>
    /// Permet de verifier si la commande abandonner la version peut s'excuter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void AbandonnerVersionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ListeVersionsModule> e) {
      // Abandon needs exactly one selected version that is still being created and belongs to the
      // active perimeter, and the first tab; a null list gives a null count, and the comparison is
      // then false.
      e.CanExecute = e.EntityView.CurrentItems?.SelectedItems.Count == 1 && e.EntityView.CurrentItems.CurrentItem?.DefinitionVersion?.Statut == EnumStatutVersion.EnCours && GuidHelper.IsEqual(e.EntityView.CurrentItems.CurrentItem?.DefinitionVersion?.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif) && e.EntityView.OngletSelectionne == 0;
    }
    #endregion

  }
}
