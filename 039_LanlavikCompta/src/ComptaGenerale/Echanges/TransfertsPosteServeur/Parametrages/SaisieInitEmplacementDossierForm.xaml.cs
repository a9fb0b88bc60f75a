/*
 * Moves company dossiers to their central-server originals for this workstation. ShowSaisie first
 * checks the post-server transfer preferences, then loads the provider-side companies matching a
 * fixed filter. It keeps only active dossiers at version 13 or later whose code is not the ZZ
 * code, and either records the initialization as done when none qualify or lists them, sorted by
 * code, in the module. LancerInitEmplacementDossierCommand asks for confirmation and runs
 * TransfPSHelper.InitialiserEmplacementDossier on each listed dossier behind a progress window,
 * writing each outcome into its row. It marks InitDossierOk for this machine only when the loop
 * ends without failure or user cancel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
public partial class SaisieInitEmplacementDossierForm : UIForm
  {
    private void InitializeModule()
    {
      // The module is created before the constructor calls LoadExecutedDefault on its Manager,
      // which needs Module to be set.
      this.Module = new SaisieInitEmplacementDossierModule();
    }
    
    public SaisieInitEmplacementDossierModule Module
    {
      // The getter casts InternalModule, so it throws InvalidCastException if another module type
      // was stored there.
      get { return (SaisieInitEmplacementDossierModule)InternalModule; }
      set { InternalModule = value; }
    }

    public SaisieInitEmplacementDossierForm()
    {
      InitializeComponent();

      InitializeModule();
      Module.Manager.LoadExecutedDefault(this);
    }

    public void ShowSaisie()
    {
      // Loads the saved transfer preferences; if loading fails or yields null, the method returns
      // without showing or closing the form.
      BusinessResult<CO_PrefTransfPS> busImportRapporTransfPRMResult = this.Module.InstanceFor<TransfertsPosteServeurPrefDataProvider>().ChargerSynthese();
      if (this.Module.CheckBusinessResult(busImportRapporTransfPRMResult) && busImportRapporTransfPRMResult.Value != null)
      {
        // Without a central server URL nothing can be initialized, so the form is closed after the
        // error.
        if (string.IsNullOrWhiteSpace(busImportRapporTransfPRMResult.Value.UrlAccesServeurCentral))
        {
          DialogBox.Error(
            Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.URLServeurCentralNonRenseigne",
                                                                             CultureInfo.CurrentUICulture));
          this.Close();
          return;
        }

        // A server workstation needs no workstation name; any other workstation type must have one
        // before going on.
        if (busImportRapporTransfPRMResult.Value.TypePoste != TypePoste.Serveur && string.IsNullOrEmpty(busImportRapporTransfPRMResult.Value.NomPoste))
        {
          DialogBox.Error(Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ParametrageNomPoste",
                                                                                           CultureInfo.CurrentUICulture));
          this.Close();
          return;
        }

        // Pas de logique de liste SyntheseDossiersATransferer côté poste distant ici,
        // on ne veut que l'ensemble des entreprises ayant un PartiePrestataire non null et un état du dossier à Actif 
        // (dossier actif sur le serveur central), car on cherche les dossiers origine à initialiser en déplaçant l'emplacement. 
        List<EmplacementDossierUI> listeDossiersATransferer = new List<EmplacementDossierUI>();
        BusinessResult<List<EntiteChoixEntreprise>> busResultDossier = new BusinessResult<List<EntiteChoixEntreprise>>();
        // The filter asks for provider-side dossiers, the ZZ visibility, only companies flagged by
        // UniquementEntreprisesTenuesSurTortalia, and paged reading.
        ChoixEntrepriseFiltre filtre = new ChoixEntrepriseFiltre();
        filtre.TypeDossierACharger = TypeDossierChoixEntreprise.Prestataire;
        filtre.VisibiliteEntreprises = ChoixEntrepriseVisible.DossierZZ;
        filtre.UniquementEntreprisesTenuesSurTortalia = true; 
        filtre.GererPagination = true;
        busResultDossier = this.Module.InstanceFor<IChoixEntrepriseDataProvider>().LireListeEntiteChoixEntreprise(filtre, (DateTime)UIContext.DefaultContext.DateJour,
                                                                                                                  UIContext.DefaultContext.IdCollaborateur);
        // If the company lookup fails or returns nothing, the method returns without showing the
        // form.
        if (this.Module.CheckBusinessResult(busResultDossier) && !busResultDossier.Value.IsNullOrEmpty())
        {
          foreach (EntiteChoixEntreprise dossier in busResultDossier.Value)
          {
            // Dossiers without a provider part or without a version string are skipped before the
            // version is parsed.
            if (dossier.PartiePrestataire != null && dossier.PartiePrestataire.VersionDossier != null)
            {
              // new Version throws on a string it cannot parse, which ends ShowSaisie with that
              // exception.
              Version version = new Version(dossier.PartiePrestataire.VersionDossier);
              // Only the major number is compared: "13.2" is kept, while "12.9" is skipped even
              // when the dossier is active; the ZZ code is always excluded.
              if (dossier.PartiePrestataire.EtatDossier == TypeDossierTransfert.Actif
                  && string.Compare(dossier.Code, DossierRules.CodeDossierZZ, StringComparison.CurrentCulture) != 0
                  && version != null
                  && version.Major >= 13)
              {
                // Each kept dossier becomes one row carrying its code and its identification as
                // label.
                listeDossiersATransferer.Add(new EmplacementDossierUI() { Code = dossier.Code, Libelle = dossier.Identification });
              }
            }
          } // foreach

          // aucun dossier trouvé, alors, on passe le paramétrage déplacement emplacement à true, et on sort.
          if (listeDossiersATransferer.IsEmpty())
          {
            DialogBox.Warning(
              Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.AucunDossierOriginalTrouve", CultureInfo.CurrentUICulture));
            // With nothing to initialize, the step is still saved as done for
            // Environment.MachineName, so InitDossierOk is set without any dossier being moved.
            BusinessResult busResult = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.EnregistrerParamTransfPS(new TransfPSParam()
                                                                                                                                                      {
                                                                                                                                                        NomPoste = Environment.MachineName,
                                                                                                                                                        InitDossierOk = true
                                                                                                                                                      });
            this.Module.CheckBusinessResult(busResult);

            this.Close();
            return;
          }

          // The qualifying dossiers replace the module's entities, and the form is then shown
          // modelessly.
          this.Module.ChargerListe(listeDossiersATransferer);
          this.Show();
        }
      }
    }
  }

  public class SaisieInitEmplacementDossierModule : UIListModule<EmplacementDossierUI, EmplacementDossierUIView>
  {
    #region Constructors (1) ----

    public SaisieInitEmplacementDossierModule()
    {
      // Rows are always displayed in ascending order of dossier code, whatever order the list
      // arrives in.
      this.CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(EmplacementDossierUIView.CodeProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
    }

    #endregion // Constructors

    // Procédure visant à charger la liste des dossiers pour lesquels il n'a pas encore été possible de
    // finaliser la procédure d'initialisation.
    public void ChargerListe(List<EmplacementDossierUI> liste)
    {
      // Loads the given rows into CurrentEntities; the sort set in the constructor applies to
      // them.
      CurrentEntities.LoadFrom(liste);
    }

    #region Properties (1) ----
    // Commande visant à lancer l'initialisation des dossiers à partir des originaux du serveur.
    public ViewCommand LancerInitEmplacementDossierCommand
    {
      // Exposes the command defined by LancerInitEmplacementDossierCommandProperty so the view can
      // bind to it.
      get { return this.GetValue(LancerInitEmplacementDossierCommandProperty); }
    }
    #endregion // Properties

    #region Commands (3) ----
    // Commande visant à lancer l'initialisation des dossiers à partir des originaux du serveur.
    public static readonly ViewCommandProperty<SaisieInitEmplacementDossierModule> LancerInitEmplacementDossierCommandProperty
      = new ViewCommandProperty<SaisieInitEmplacementDossierModule>(
          "LancerInitEmplacementDossierCommand",
          (sender, e) =>
          {
            // On demande confirmation à l'utilisateur avant de réinitialiser les dossiers.
            if (DialogBox.Confirm(Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.ConfirmationInitEmplacement",
                                                                                                   CultureInfo.CurrentUICulture)) == System.Windows.MessageBoxResult.OK)
            {
              // The login, the workstation name and the workstation type are read once and reused
              // for every dossier in the loop.
              string identifiantCourant = ClientContext.Current.AuthenticatedUser.Login;
              TypePoste typePosteCourant;
              string nomPosteCourant = TransfPSHelper.ObtientParametrageNomPosteCourant(out typePosteCourant);
              int compteur = 0;
              bool traitementAnnule = false;

              // A single conflict-resolution mode instance is shared by all dossiers processed in
              // this run.
              ModeResolutionConflitManuel modeTraitementConflitCourant = new ModeResolutionConflitManuel();
              BusinessResult<string> busResultAvancementExportPart1 = new BusinessResult<string>();

              // The central server's service provider is fetched once and passed to each
              // per-dossier call.
              BusinessResult<ServiceProvider> busResultServiceProvider = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);
              // Its outcome is merged into the running result; with no rows the loop never runs,
              // so the final check sees only this merged result.
              busResultAvancementExportPart1.Merge(busResultServiceProvider);

              // Récupérer la liste des dossiers dont on veut reprendre les informations (origine).
              List<string> listeCodesDossiers = new List<string>();

              Wait waitControl = new Wait();
              // The progress window is sized to the number of rows, one step per dossier.
              waitControl.Start(WaitOptions.None, e.EntityView.CurrentItems.Count,
                                ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieInitEmplacementDossierForm.FormTitle"),
                                ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementDebutTraitement"));
              try
              {
                foreach (EmplacementDossierUIView emplacementDossierUIView in e.EntityView.CurrentItems)
                {
                  compteur++;
                  // Each call overwrites the running result, so after the loop it holds only the
                  // last dossier's outcome.
                  busResultAvancementExportPart1 = TransfPSHelper.InitialiserEmplacementDossier(identifiantCourant, nomPosteCourant, typePosteCourant,
                                                                                                emplacementDossierUIView.Entity.Code, modeTraitementConflitCourant,
                                                                                                waitControl, compteur, e.EntityView.CurrentItems.Count, busResultServiceProvider,
                                                                                                listeCodesDossiers);

                  // Prendre en compte le résultat de l'opération pour le dossier courant.
                  if (!emplacementDossierUIView.IsEditing)
                  {
                    // The row is put in edit mode before its Message is written.
                    emplacementDossierUIView.BeginEdit();
                  }
                  if (busResultAvancementExportPart1.IsSuccess)
                  {
                    // On success the string returned by the helper is shown as the row's message.
                    emplacementDossierUIView.Message = busResultAvancementExportPart1.Value;
                  }
                  else if (busResultAvancementExportPart1.HasViolations(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.AnnulationTraitementInitEmplacementDossier))
                  {
                    // Dans ce cas, suppression d'un dossier sur le poste local alors qu'on a exportée un fichier XML de ce dossier vers le serveur central.
                    // On arrête toute de suite le traitement d'import.
                    break;
                  }
                  else
                  {
                    // Any other failure is shown to the user and stops the loop; the remaining
                    // dossiers are not processed.
                    e.EntityView.CheckBusinessResult(busResultAvancementExportPart1);
                    break;
                  }

                  // Progress advances and cancellation is checked only after a successful dossier,
                  // because each failure path leaves the loop first.
                  waitControl.ProgressOne();
                  if (waitControl.CheckCancel())
                  {
                    // Si l'utilisateur a demandé l'annulation, on sort de la boucle.
                    traitementAnnule = true;
                    break;
                  }
                }
              }
              finally
              {
                // Closes the progress window even when the helper throws.
                waitControl.Stop();
              }

              if (e.EntityView.IsEditing)
              {
                // Ends any edit still open on the view after messages were written into the rows.
                e.EntityView.EndEdit();
              }

              // Mettre à jour le paramétrage indiquant que l'initialisation des emplacements des dossiers a été effectuée.
              if (busResultAvancementExportPart1.IsSuccess && !traitementAnnule)
              {
                // Example: with three dossiers where the second fails, the loop stops with a
                // failed result, the third is never processed and InitDossierOk is not saved. A
                // user cancel after successful dossiers also skips this save.
                BusinessResult busResult = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.EnregistrerParamTransfPS(new TransfPSParam()
                                                                                                                                                          {
                                                                                                                                                            NomPoste = Environment.MachineName,
                                                                                                                                                            InitDossierOk = true
                                                                                                                                                          });
                e.EntityView.CheckBusinessResult(busResult);
              }
            }
          });
    #endregion // Commands
  }
}
