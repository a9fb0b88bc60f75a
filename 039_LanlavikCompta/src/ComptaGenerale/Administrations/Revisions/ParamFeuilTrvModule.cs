/*
 * Drives the screen that maintains work sheets (FeuilleTravail) and their versions, as a list
 * module whose sheet views each carry a version list with edition info and a form. The constructor
 * wires the manager's load, refresh, command-preview and save events and the list events; load and
 * refresh fill the list from ParamFeuilTrvDataProvider for the user's perimeter. Saving either
 * sends a deletion to IParamFeuilTrvService or runs EnregistrerFeuille for an add or a change,
 * then updates the provider's cache to match. Static command properties route to instance methods
 * that create, duplicate and delete sheets, copy and delete versions, change a version's status,
 * pick a form, recode the functional id and open the workbook. Rights mostly come from comparing a
 * sheet's perimeter with the user's perimeter, which is read once and cached, and two flags stop
 * the unsaved-changes prompt while the code itself moves the current version.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common.Restitutions.Editions;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  public class ParamFeuilTrvModule : UIListModule<FeuilleTravail, ParamFeuilTrv.FeuilleTravailView>, IVueModule
  {
    /// <summary>
    /// Set only while CurrentItemsProperty_CurrentItemChange moves the version list to its default
    /// version; ListeVersionProperty_PreviewCurrentItemChange reads it to skip the save prompt for
    /// that automatic move. It is reset in a finally block, so an exception during the move cannot
    /// leave the prompt switched off.
    /// </summary>
    private bool _estEnCoursPositionnementVersionParDefaut = false;
    /// <summary>
    /// True for the duration of the version copy and version delete commands, so that the version
    /// list changing its current item while versions are added or removed does not ask the user to
    /// save. Like the flag above, it is always reset in a finally block.
    /// </summary>
    private bool _estSupprOuAjoutVersion = false;
    /// <summary>
    /// Cache behind PerimetreUtilisateurId; Guid.Empty means the perimeter has not been read yet.
    /// </summary>
    private Guid _perimetreUtilisateurId = Guid.Empty;
    /// <summary>
    /// Collects the outcome of the add or update service calls made by EnregistrerAjoutFeuille and
    /// EnregistrerModificationFeuille, which return nothing. EnregistrerFeuille replaces it with a
    /// fresh result before each save and merges it into its own result afterwards, so errors from a
    /// previous save never leak into the next one.
    /// </summary>
    private BusinessResult _resultatEnregistrementFeuille = new BusinessResult();

    //--- Description des commandes et des propriétés ------

    #region Commandes

    /// <summary>
    /// Indique que la commande CreerFeuilTrv est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> CreerFeuilTrvCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("CreerFeuilTrvCommand", CreerFeuilTrvCommandProperty_Execute);
    
    /// <summary>
    /// Indique que la commande DupliquerFeuilleTrvCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> DupliquerFeuilleTrvCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("DupliquerFeuilleTrvCommand", DupliquerFeuilleTrvCommandProperty_Execute);

    /// <summary>
    /// Indique que la commande SupprimerFeuilleTrv est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> SupprimerFeuilleTrvCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("SupprimerFeuilleTrvCommand", SupprimerFeuilleTrvCommandProperty_Execute);

    /// <summary>
    /// Indique que la commande AfficherCriteresEdition est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> AfficherCriteresEditionCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("AfficherCriteresEditionCommand", AfficherCriteresEditionCommandProperty_Execute);

    /// <summary>
    /// Indique que la commande AfficherClasseur est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> AfficherClasseurCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("AfficherClasseurCommand", AfficherClasseurCommandProperty_Execute);

    /// <summary>
    /// Indique que la commande CreerVersionCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> CreerVersionCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("CreerVersionCommand", CreerVersionCommandProperty_Execute);

    /// <summary>
    /// Indique que la commande SupprimerVersionCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> SupprimerVersionCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("SupprimerVersionCommand", SupprimerVersionCommandProperty_Execute);

    /// <summary>
    /// Indique que la commande PasserVersionStatutEnCoursCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> PasserVersionStatutEnCoursCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("PasserVersionStatutEnCoursCommand", PasserVersionStatutEnCoursCommandProperty_Execute, PasserVersionStatutEnCoursCommandProperty_CanExecute);

    /// <summary>
    /// Indique que la commande PasserVersionStatutEnProductionCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> PasserVersionStatutEnProductionCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("PasserVersionStatutEnProductionCommand", PasserVersionStatutEnProductionCommandProperty_Execute, PasserVersionStatutEnProductionCommandProperty_CanExecute);

    /// <summary>
    /// Indique que la commande PasserVersionStatutEnTestCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> PasserVersionStatutEnTestCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("PasserVersionStatutEnTestCommand", PasserVersionStatutEnTestCommandProperty_Execute, PasserVersionStatutEnTestCommandProperty_CanExecute);

    /// <summary>
    /// Indique que la commande SelectionnerFormeEditionCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> SelectionnerFormeEditionCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("SelectionnerFormeEditionCommand", SelectionnerFormeEditionCommandProperty_Execute, SelectionnerFormeEditionCommandProperty_CanExecute);

    /// <summary>
    /// Indique que la commande RecodifierFeuilTrvIdFoncCommand est envoyée
    /// </summary>
    public static readonly ViewCommandProperty<ParamFeuilTrvModule> RecodifierFeuilTrvIdFoncCommandProperty = new ViewCommandProperty<ParamFeuilTrvModule>("RecodifierFeuilTrvIdFoncCommand", RecodifierFeuilTrvIdFoncCommandProperty_Execute, RecodifierFeuilTrvIdFoncCommandProperty_CanExecute);
    #endregion

    /// <summary>
    /// Indique si le bouton faisant plier et déplier les filtres est déplié ou non
    /// </summary>
    public static readonly ViewValueProperty<ParamFeuilTrvModule, bool> EstFiltreDeplieProperty = new ViewValueProperty<ParamFeuilTrvModule, bool>("EstFiltreDeplie");

    /// <summary>
    /// Perimeter of the current client domain, read through PerimetreDataProvider on first access
    /// and kept for the module's lifetime. Ownership checks in this module compare a sheet's
    /// PerimetreId with this value.
    /// </summary>
    private Guid PerimetreUtilisateurId
    {
      get
      {
        // Guid.Empty doubles as the not-loaded marker, so the provider is queried again on every
        // access for as long as the stored id stays empty.
        if (GuidHelper.IsEqual(_perimetreUtilisateurId, Guid.Empty))
        {
          PerimetreDataProvider provider = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription);
          _perimetreUtilisateurId = provider.DonnerPerimetreParDomaineId(ClientContext.Current.DomainId).Value.Id;
        }

        return _perimetreUtilisateurId;
      }
    }

    /// <summary>
    /// Event handlers are attached here, before OnInitialized runs, so the first load, refresh,
    /// save and list moves all pass through this module's logic.
    /// </summary>
    public ParamFeuilTrvModule()
      : base(UIListModuleOptions.ItemSaveMode, UIListModuleOptions.ItemSaveConfirm)
    {
      // LoadExecuted is attached before LoadExecutedDefault is called; reversing these two lines
      // would let a load raised by that call miss ChargerBibliotheque.
      Manager.LoadExecuted += Manager_LoadExecuted;
      Manager.LoadExecutedDefault(this);

      Manager.RefreshExecuted += Manager_RefreshExecuted;
      Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
      Manager.SaveExecuted += Manager_SaveExecuted;

      // Delete requests go through PreviewDeleteItems for the rights check and the confirmation,
      // while selecting a sheet triggers the choice of its default version.
      CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
      CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
      // This event is static on FeuilleTravailView, so it fires for the version list of any sheet
      // view, not only the current one.
      ParamFeuilTrv.FeuilleTravailView.ListeVersionProperty.PreviewCurrentItemChange += ListeVersionProperty_PreviewCurrentItemChange;     
      CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;

      // Form validation hooks: the whole identification form is checked for edition coherence, and
      // each proposed form code is checked against the known forms.
      ParamFeuilTrv.IdentificationFormeView.IdentificationFormeViewInstance.Validating += IdentificationFormeViewInstance_Validating;
      ParamFeuilTrv.IdentificationFormeView.CodeFormeProperty.Changing += CodeFormeProperty_Changing;
    }

    /// <summary>
    /// Checks a proposed form code against the CFormeDataProvider entities with the same form type.
    /// If no form matches with the current property type, the other of UT and IS is tried; when a
    /// match exists there, the view's TypePropriete is switched and the code is kept, otherwise a
    /// not-found error is added. Example: code "X" typed with UT while only an IS form "X" exists
    /// gives TypePropriete IS. Null or empty codes are not checked.
    /// </summary>
    private void CodeFormeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<IdentificationForme, IdentificationFormeView, string> e)
    {
        if (!string.IsNullOrEmpty(e.ProposedValue))
        {
            // string.Equals here is ordinal and case-sensitive, so codes that differ only in
            // letter case do not match.
            if (!FormeEditionDataProvider.GetEntities().Value.Where(item => string.Equals(item.Code, e.ProposedValue) && item.Propriete == e.EntityView.TypePropriete && item.TypeForme == e.EntityView.TypeForme).HasElement())
            {
                // UT maps to IS; any other value, IS included, maps to UT.
                TypePropriete autreTypePropriete = e.EntityView.TypePropriete == TypePropriete.UT ? TypePropriete.IS : TypePropriete.UT;

                if(FormeEditionDataProvider.GetEntities().Value.Where(item => string.Equals(item.Code, e.ProposedValue) && item.Propriete == autreTypePropriete && item.TypeForme == e.EntityView.TypeForme).HasElement())
                {
                    e.EntityView.TypePropriete = autreTypePropriete;
                }
                else
                {
                    e.BusinessResult.AddError(() => e.ProposedValue, BusinessErrorKindsCompta.Common.DonneeIntrouvable, "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.FormeIntrouvable");
                }
            }
        }
    }

    /// <summary>
    /// Runs the edition coherence rule on the current sheet's current version's edition info each
    /// time the form view validates, and merges its errors into the validation result. This needs a
    /// current sheet and a current version.
    /// </summary>
    private void IdentificationFormeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IdentificationForme, IdentificationFormeView> e)
    {
        BusinessResult BusinessResult = FeuilTrvRules.VerifierCoherenceVersionEdition(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.UpdatingEntity);
        e.BusinessResult.Merge(BusinessResult);
    }

    /// <summary>
    /// Méthode appelée par le framework, elle permet d'initialiser les classes liées à l'autivité de la vue
    /// </summary>
    public override void OnInitialized()
    {
      base.OnInitialized();
      this.EstFiltreDeplie = true;

      this.InstanceFor<UINotifier<MajDateModifFeuilTrvEventArgs>>(Lanlavik.CFGIP.General.Administrations.MajDateModifFeuilTrvUINotifier.Description).Notified += new EventHandler<MajDateModifFeuilTrvEventArgs>(ParamFeuilTrvModule_Notified);
      // Moving to the first sheet makes it current, which lets
      // CurrentItemsProperty_CurrentItemChange choose that sheet's default version.
      this.CurrentItems.MoveCurrentToFirst();
    }

    private void ParamFeuilTrvModule_Notified(object sender, MajDateModifFeuilTrvEventArgs e)
    {
    }

    /// <summary>
    /// Empties the framework's delete request text; the confirmation that names the sheet's code
    /// and label is shown by CurrentItemsProperty_PreviewDeleteItems instead.
    /// </summary>
    private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ParamFeuilTrv.FeuilleTravailView> e)
    {
      e.Message = string.Empty;
    }

    /// <summary>
    /// Setting Handled cancels the deletion. That happens when the user lacks the right, with a
    /// warning, or when the user does not answer OK to the confirmation. The confirmation names the
    /// current item's code and label.
    /// </summary>
    private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<ParamFeuilTrv.FeuilleTravailView> e)
    {
      if (VérifierAutorisationSuppressionFeuilleTravail())
      {
        MessageBoxResult messageResult = ConfirmationSuppressionFeuilTrv(this.CurrentItems.CurrentItem.Code, this.CurrentItems.CurrentItem.Libelle);
        if (messageResult != MessageBoxResult.OK)
        {
          e.Handled = true;
        }
      } 
      else
      {
        DialogBoxSuppressionFeuilTrvNonAutorise();
        e.Handled = true;
      }
    }

    /// <summary>
    /// Deletion is allowed when the user owns the sheet under FeuilTrvRules, or when the sheet's
    /// perimeter is among those granted through non-standard perimeter rights. A failed read of
    /// those rights is reported by CheckBusinessResult and counts as not allowed.
    /// </summary>
    private bool VérifierAutorisationSuppressionFeuilleTravail()
    {
      if(FeuilTrvRules.EstUtilisateurProprietaireFeuille(PerimetreUtilisateurId, this.CurrentItems.CurrentItem.PerimetreId))
      {
        return true;
      }

      bool estDomaineAutorise = false;

      BusinessResult<List<Guid>> result = DonnerListePerimetreIdDesDomainesAutorises();

      if (CheckBusinessResult(result))
      {
        estDomaineAutorise = FeuilTrvRules.EstFeuilleDomaineAutorisePourUtilisateur(this.CurrentItems.CurrentItem.PerimetreId,
                                                                                    result.Value);
      }

      return estDomaineAutorise;
    }

    /// <summary>
    /// Builds the list of ParametragePerimetreId values from the user's non-standard perimeter
    /// rights. Value starts as an empty list, so callers always get a list, and the service's
    /// errors are merged into the returned result.
    /// </summary>
    private BusinessResult<List<Guid>> DonnerListePerimetreIdDesDomainesAutorises()
    {
      BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();
      result.Value = new List<Guid>();

      BusinessResult<List<DroitPerimetre>> perimetreResult = ServiceProviderHelper<IPerimetreService>.Instance.LireListeDroitPerimetreHorsStandard(PerimetreUtilisateurId);

      result.Merge(perimetreResult);

      if (CheckBusinessResult(perimetreResult))
      {
        result.Value.AddRange(perimetreResult.Value.Select(perimetre => perimetre.ParametragePerimetreId));
      }

      return result;
    }

    /// <summary>
    /// Remembers the current sheet's id, saves pending changes, reloads the list and then puts the
    /// same sheet back as current. Example: sheet A is current and has been removed by the reload,
    /// so Find returns null and the first sheet becomes current; with an empty list the code moves
    /// to the first item as well.
    /// </summary>
    private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
    {
      Guid idFeuilleCourante = Guid.Empty;
      if (!CurrentItems.IsEmpty)
      {
        idFeuilleCourante = CurrentItems.CurrentItem.Id;
      }

      // When the save fails or is refused, the refresh stops here, so the list is not reloaded
      // over unsaved edits.
      if(!Manager.SaveExecutedDefault(this))
      {
        return;
      }

      ChargerBibliotheque();

      if (GuidHelper.IsNullOrEmpty(idFeuilleCourante) || this.CurrentItems.IsEmpty)
      {
          this.CurrentItems.MoveCurrentToFirst();
      }
      else
      {
        // The sheet is found again by Id in the reloaded list.
        ParamFeuilTrv.FeuilleTravailView feuilleAPositionnerEnCourant = this.CurrentItems.ToList().Find(item => GuidHelper.IsEqual(item.Id, idFeuilleCourante));
        if (feuilleAPositionnerEnCourant != null)
        {
          this.CurrentItems.MoveCurrentTo(feuilleAPositionnerEnCourant);
        }
        else
        {
          this.CurrentItems.MoveCurrentToFirst();
        }
      }
    }

    /// <summary>
    /// Replaces the framework's append command: CreerFeuilTrv runs its own creation dialog, and
    /// setting CanExecute to false keeps the default append from also running.
    /// </summary>
    private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
    {
      if (e.Command.Equals(UIModuleManager.AppendCommand))
      {
        CreerFeuilTrv();
        e.CanExecute = false;
      }
    }

    private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
    {
      ChargerBibliotheque();
    }

    /// <summary>
    /// With pending deletions, only the first deleted entity is sent to SuppressionFeuilleTravail,
    /// with its id and domain. A non-empty returned list means the sheet is still referenced, so a
    /// read-only dialog lists the references with their perimeter labels and the save is marked
    /// failed; an empty list removes the sheet from the provider's cache. Without deletions the
    /// current sheet goes through EnregistrerFeuille.
    /// </summary>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
        if (DeletedEntities.HasElement())
        {
            BusinessResult<List<InfoSuppressionFeuilTrv>> listResult = new BusinessResult<List<InfoSuppressionFeuilTrv>>();
            // The wait status is cleared in finally, so a throwing service call does not leave the
            // UI waiting.
            Wait.EnableWaitStatus();
            try
            {
                listResult = ServiceProviderHelper<IParamFeuilTrvService>.Instance.
                             SuppressionFeuilleTravail(DeletedEntities.First().Id,
                                                        DeletedEntities.First().DomaineId);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            e.Success = CheckBusinessResult(listResult);

            if (listResult.IsSuccess)
            {
                if (listResult.Value.HasElement())
                {
                    // Maps each distinct ProgTrvPerimetreId to its label so that each perimeter is
                    // looked up once; for example, three returned entries spread over two
                    // perimeters cause two label lookups.
                    Dictionary<Guid, string> perimetres = new Dictionary<Guid, string>();
                    foreach (InfoSuppressionFeuilTrv item in listResult.Value)
                    {
                        string perim;
                        if (!perimetres.TryGetValue(item.ProgTrvPerimetreId, out perim))
                            perimetres.Add(item.ProgTrvPerimetreId,
                                             InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(item.ProgTrvPerimetreId).Value);
                    }

                    // The message text is built by
                    // FeuilTrvRules.CreerMessageErreurSuppressionFeuil from the returned entries
                    // and the perimeter labels.
                    UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivatedAndTitle(new CommentaireVisuel { Commentaire = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.SuppressionFeuilTrvImpossible", FeuilTrvRules.CreerMessageErreurSuppressionFeuil(listResult.Value, perimetres)) }, RightType.ReadOnly, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.SuppressionImpossible"));
                    // The service call itself succeeded, but the returned entries mean the sheet
                    // was not deleted, so the save is reported as failed.
                    e.Success = false;
                }
                else
                {
                    // Keeps the provider's cache in step with the server once the deletion has
                    // gone through.
                    InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).SupprimerFeuilleDansCache(DeletedEntities.First().Id);
                }
            }
        }
        else
        {
            BusinessResult result = EnregistrerFeuille();

            e.Success = CheckBusinessResult(result);
        }
    }

    /// <summary>
    /// When a sheet becomes current, its versions are collected in their filtered, displayed order
    /// through GetItemView, so the current sort and filter apply. ParamFeuilTrvUIRules picks the
    /// default version from that list, and the move to it runs with the flag set, so no save prompt
    /// appears. A null new item, such as an emptied list, does nothing.
    /// </summary>
    private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ParamFeuilTrv.FeuilleTravailView> e)
    {
      if (e.NewCurrentItem != null)
      {
          List<ParamFeuilTrv.VersionFeuilTrvView> listeVersionTriee = new List<ParamFeuilTrv.VersionFeuilTrvView>();
        for (int i = 0; i < e.NewCurrentItem.ListeVersion.FilteredCount; i++)
        {
          listeVersionTriee.Add(e.NewCurrentItem.ListeVersion.GetItemView(i));
        }

        ParamFeuilTrv.VersionFeuilTrvView versionAPositionnerEnCourant = ParamFeuilTrvUIRules.ObtenirVersionSelectionneeParDefaut(listeVersionTriee);

        if (versionAPositionnerEnCourant != null)
        {
          _estEnCoursPositionnementVersionParDefaut = true;
          try
          {
            e.NewCurrentItem.ListeVersion.MoveCurrentTo(versionAPositionnerEnCourant);
          }
          finally
          {
            _estEnCoursPositionnementVersionParDefaut = false;
          }
        }
      }
    }

    /// <summary>
    /// Before the user moves to another version, pending changes are resolved through
    /// ContinuerOperationEnCoursSiModification; Cancel or a failed save sets Handled, which keeps
    /// the current version.
    /// </summary>
    private void ListeVersionProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<ParamFeuilTrv.VersionFeuilTrvView> e)
    {
      //Inutile de vérifier les modifications s'il s'agit d'un positionnement sur la version par défaut automatique
      if (!_estEnCoursPositionnementVersionParDefaut && !_estSupprOuAjoutVersion)
      {
        if (!this.ContinuerOperationEnCoursSiModification())
        {
          e.Handled = true;
        }
      }
    }

    /// <summary>
    /// Loads the sheets visible for the user's perimeter into CurrentEntities; on error,
    /// CheckBusinessResult reports it and the list is left as it was.
    /// </summary>
    private void ChargerBibliotheque()
    {
      BusinessResult<List<FeuilleTravail>> result = ParamFeuilTrvDataProvider.ChargerBibliotheque(PerimetreUtilisateurId);

        if (CheckBusinessResult(result))
        {
            CurrentEntities.LoadFrom(result.Value);
        }
    }

    #region  Commandes et propriétés de classe

    public ViewCommand CreerFeuilTrvCommand
    {
      get
      {
        return GetValue(CreerFeuilTrvCommandProperty);
      }
    }

    private static void CreerFeuilTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      e.EntityView.CreerFeuilTrv();
    }

    public ViewCommand DupliquerFeuilleTrvCommand
    {
      get
      {
        return GetValue(DupliquerFeuilleTrvCommandProperty);
      }
    }

    /// <summary>
    /// Needs a selection. A sheet that is added but not yet saved cannot be duplicated, and pending
    /// changes must be saved or dropped first. The dialog receives the first selected entity and
    /// returns a new sheet, which is added, shown, made current, and added to the provider's cache.
    /// </summary>
    private static void DupliquerFeuilleTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      if ((e.EntityView.CurrentItems != null)
        &&(e.EntityView.CurrentItems.SelectedItems != null)
        && e.EntityView.CurrentItems.SelectedItems.HasElement())
      {
        if (e.EntityView.CurrentItems.CurrentItem.IsAdded)
        {
          DialogBoxDuplicationFeuilTrvNonAutorise();
          return;
        }

        if (e.EntityView.CurrentItems.CurrentItem.IsModifying && !e.EntityView.ContinuerOperationEnCoursSiModification())
        {
          return;
        }
        FeuilleTravail feuilleAAjouter;
        if (UIFormProxy<DuplicationFeuilTrvFormProxy>.Instance.ShowDialogAvecPassageDeParametre(e.EntityView.CurrentItems.SelectedItems.First().Entity,
          out feuilleAAjouter) == DialogResult.OK && feuilleAAjouter != null)
        {
          e.EntityView.CurrentEntities.Add(feuilleAAjouter);
          // The refresh runs after the new entity is added to CurrentEntities, and the duplicate
          // is then found in CurrentItems by its Id to become current.
          e.EntityView.Refresh();
          ParamFeuilTrv.FeuilleTravailView feuilleACourant = e.EntityView.CurrentItems.ToList().Find(item =>
           {
             return GuidHelper.IsEqual(item.Id, feuilleAAjouter.Id);
           });

          e.EntityView.CurrentItems.MoveCurrentTo(feuilleACourant);
          e.EntityView.EstFiltreDeplie = true;
          // The cache is updated only after the dialog returned OK with a sheet, so it then holds
          // the duplicate alongside the source.
          e.EntityView.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).AjouterNouvelleFeuilleDansCache(feuilleAAjouter);
        }
      }

    }

    public ViewCommand SupprimerFeuilleTrvCommand
    {
      get
      {
        return GetValue(SupprimerFeuilleTrvCommandProperty);
      }
    }

    /// <summary>
    /// Any open edit on the current sheet is cancelled before removal. The rights check and the
    /// confirmation sit in CurrentItemsProperty_PreviewDeleteItems, and the server deletion happens
    /// in Manager_SaveExecuted through DeletedEntities.
    /// </summary>
    private static void SupprimerFeuilleTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      if (e.EntityView.CurrentItems != null
        && e.EntityView.CurrentItems.CurrentItem != null)
      {
        if (e.EntityView.CurrentItems.CurrentItem.IsEditing)
        {
          e.EntityView.CurrentItems.CurrentItem.CancelEdit();
        }

        e.EntityView.CurrentItems.RemoveCurrentItem();
      }
    }

    public ViewCommand AfficherCriteresEditionCommand
    {
      get
      {
        return GetValue(AfficherCriteresEditionCommandProperty);
      }
    }

    private static void AfficherCriteresEditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      e.EntityView.SelectionnerCriteresEdition();
    }

    public ViewCommand AfficherClasseurCommand
    {
      get
      {
        return GetValue(AfficherClasseurCommandProperty);
      }
    }

    private static void AfficherClasseurCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      e.EntityView.AfficherClasseur();
    }

    public ViewCommand CreerVersionCommand
    {
      get
      {
        return GetValue(CreerVersionCommandProperty);
      }
    }

    /// <summary>
    /// Copies a version of the current sheet into a new one. The steps are: save pending changes,
    /// check that the user may modify the sheet, and let the dialog return the source version id
    /// and the new number. The source is then deep-copied with a new Id, that number and the
    /// initial status, added and saved. For a complex sheet, the spreadsheet is first loaded into
    /// the source and later copied on the server through AjouterTableur; the version list is
    /// refreshed at the end.
    /// </summary>
    private static void CreerVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      // Saving first means the dialog starts from persisted data, and a failed or refused save
      // stops the command.
      if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
      {
        if (FeuilTrvRules.EstFeuilleModifiableParUtilisateur(e.EntityView.PerimetreUtilisateurId, e.EntityView.CurrentItems.CurrentItem.PerimetreId))
        {
          try
          {
            e.EntityView._estSupprOuAjoutVersion = true;

            CopieVersionFeuilTrvUI infoCopieVersionFeuilTrvUI = new CopieVersionFeuilTrvUI();

            if (UIFormProxy<CopieVersionFeuilTrvFormProxy>.Instance.ShowDialogAvecPassageDeParametre(e.EntityView.CurrentItems.CurrentItem.UpdatingEntity,
              e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Id, out infoCopieVersionFeuilTrvUI) == DialogResult.OK)
            {
              VersionFeuilTrv versionSource;

              // The source is looked up in the entity's own version list by the id returned from
              // the dialog.
              versionSource = e.EntityView.CurrentItems.CurrentItem.Entity.ListeVersion.Find(x =>
              {
                return GuidHelper.IsEqual(x.Id, infoCopieVersionFeuilTrvUI.VersionSrceId);
              });

              if (e.EntityView.CurrentItems.CurrentItem.Entity.TypeFeuille == TypeFeuilTrv.FeuilleTravailComplexe)
              {
                // Complex sheets keep their spreadsheet data apart; loading it into the source
                // here makes the deep copy below carry it too.
                BusinessResult<InfoVersionFeuilTrvTableur> tmpResult = e.EntityView.ChercherInformationsTableur(e.EntityView.CurrentItems.CurrentItem.Entity.Id,
                                                                           infoCopieVersionFeuilTrvUI.VersionSrceId);
                if (e.EntityView.CheckBusinessResult(tmpResult))
                {
                  versionSource.InfoTableur = tmpResult.Value;
                }
              }

              // The deep copy shares no objects with the source. Only Id, Numero and Statut are
              // overwritten, so edition info, criteria and any InfoTableur come across unchanged.
              VersionFeuilTrv versionDestination = CloneableManager.DeepCopy(versionSource);
              versionDestination.Id = Guid.NewGuid();
              versionDestination.Numero = infoCopieVersionFeuilTrvUI.NoVersionDest;
              versionDestination.Statut = FeuilTrvRules.ObtientStatutNouvelleVersion();

              e.EntityView.CurrentItems.CurrentItem.ListeVersion.AddEntity(versionDestination);
              // This second save persists the new version before AjouterTableur is called with
              // both version ids.
              if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
              {
                if (e.EntityView.CurrentItems.CurrentItem.Entity.TypeFeuille == TypeFeuilTrv.FeuilleTravailComplexe)
                {
                  Wait.EnableWaitStatus();
                  IParamFeuilTrvStreamingService service = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
                  try
                  {
                    ParamFeuilTrvStreamingParametre streamParms = new ParamFeuilTrvStreamingParametre() { FeuilleTravail = e.EntityView.CurrentItems.CurrentItem.Entity, VersionSourceId = versionSource.Id, VersionDestinationId = versionDestination.Id };
                    StreamParameters tmpParms = new StreamParameters();
                    // WriteObject leaves the stream at its end, so Position is reset to 0 before
                    // sending; otherwise the service would read an empty stream. The using block
                    // disposes the stream after the call.
                    using (tmpParms.InStream = new MemoryStream())
                    {
                      DataContractSerializer serializeur = new DataContractSerializer(typeof(ParamFeuilTrvStreamingParametre));
                      serializeur.WriteObject(tmpParms.InStream, streamParms);
                      tmpParms.InStream.Position = 0;
                      ResponseBase responseBase = service.AjouterTableur(tmpParms);
                      e.EntityView.CheckBusinessResult(responseBase.Br);
                    }
                  }
                  finally
                  {
                    Wait.DisableWaitStatus();
                    // The streaming service is released in finally, whether the call succeeded or
                    // threw.
                    ServiceStreamingHelper.LibererServiceStreaming(service);
                  }
                }

                e.EntityView.CurrentItems.CurrentItem.ListeVersion.Refresh();
              }
            }
          }
          finally
          {
            // The flag is reset in finally, so later user moves between versions prompt again.
            e.EntityView._estSupprOuAjoutVersion = false;
          }
        }
        else
        {
          DialogBoxCopieVersionNonAutorise();
        }
      }
    }

    public ViewCommand SupprimerVersionCommand
    {
      get
      {
        return GetValue(SupprimerVersionCommandProperty);
      }
    }

    /// <summary>
    /// Deletes the current version when the user may modify the sheet and more than one version
    /// exists. The confirmation shows the version number, sheet code and status label. After
    /// removal, the current version is re-chosen by ParamFeuilTrvUIRules and the change is saved.
    /// Example: 3 versions become 2 and are repositioned; 2 versions become 1 and no explicit move
    /// is made.
    /// </summary>
    private static void SupprimerVersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      if (FeuilTrvRules.EstFeuilleModifiableParUtilisateur(e.EntityView.PerimetreUtilisateurId, e.EntityView.CurrentItems.CurrentItem.PerimetreId))
      {
        // The last remaining version can never be deleted; the user gets a warning instead.
        if (e.EntityView.CurrentItems.CurrentItem.ListeVersion.HasMoreOneElement())
        {
          try
          {
            e.EntityView._estSupprOuAjoutVersion = true;
            if (ConfirmationSuppressionVersion(e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Numero,
              e.EntityView.CurrentItems.CurrentItem.Code,
              EnumHelper.GetResourceString<StatutVersionProgTravail>(e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Statut)) == MessageBoxResult.OK)
            {
              e.EntityView.CurrentItems.CurrentItem.ListeVersion.Remove(e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem);

              // Checked again after removal: with only one version left, no explicit repositioning
              // is done.
              if (e.EntityView.CurrentItems.CurrentItem.ListeVersion.HasMoreOneElement())
              {
                e.EntityView.CurrentItems.CurrentItem.ListeVersion.MoveCurrentTo(ParamFeuilTrvUIRules.ChercherPositionnementVersion(e.EntityView.CurrentItems.CurrentItem.ListeVersion));
              }

              e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
            }
          }
          finally
          {
            e.EntityView._estSupprOuAjoutVersion = false;
          }
        }
        else
        {
          DialogBoxSuppressionAuMoinsUneVersion();
          return;
        }
      }
      else
      {
        DialogBoxSuppressionVersionNonAutorise();
      }
    }

    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentPosition")]
    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentItem.DroitPassageStatutEnCours")]
    public ViewCommand PasserVersionStatutEnCoursCommand
    {
      get
      {
        return GetValue(PasserVersionStatutEnCoursCommandProperty);
      }
    }

    /// <summary>
    /// Disabled when there is no current sheet, version list or version; otherwise FeuilTrvRules
    /// decides from the version's current status. The DependOn attributes on the property make this
    /// run again when the current version or its status right changes.
    /// </summary>
    private static void PasserVersionStatutEnCoursCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ParamFeuilTrvModule> e)
    {
      if ((e.EntityView.CurrentItems.CurrentItem != null)
        && (e.EntityView.CurrentItems.CurrentItem.ListeVersion != null)
        && (e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem != null))
      {
        e.CanExecute = FeuilTrvRules.PeutPasserAuStatutEnCours(e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Statut);
      }
      else
      {
        e.CanExecute = false;
      }
    }

    /// <summary>
    /// The "en cours" command sets the Developpement status.
    /// </summary>
    private static void PasserVersionStatutEnCoursCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      e.EntityView.ChangerStatutVersionCourante(StatutVersionProgTravail.Developpement);
    }

    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentPosition")]
    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentItem.DroitPassageStatutEnProduction")]
    public ViewCommand PasserVersionStatutEnProductionCommand
    {
      get
      {
        return GetValue(PasserVersionStatutEnProductionCommandProperty);
      }
    }

    /// <summary>
    /// Same guard as the other status commands; the allowed source statuses come from
    /// FeuilTrvRules.
    /// </summary>
    private static void PasserVersionStatutEnProductionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ParamFeuilTrvModule> e)
    {
      if ((e.EntityView.CurrentItems.CurrentItem != null)
        && (e.EntityView.CurrentItems.CurrentItem.ListeVersion != null)
        && (e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem != null))
      {
        e.CanExecute = FeuilTrvRules.PeutPasserAuStatutEnProduction(e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Statut);
      }
      else
      {
        e.CanExecute = false;
      }
    }

    private static void PasserVersionStatutEnProductionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      e.EntityView.ChangerStatutVersionCourante(StatutVersionProgTravail.EnProduction);
    }

    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentPosition")]
    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentItem.DroitPassageStatutEnTest")]
    public ViewCommand PasserVersionStatutEnTestCommand
    {
      get
      {
        return GetValue(PasserVersionStatutEnTestCommandProperty);
      }
    }

    /// <summary>
    /// Same guard as the other status commands; the rule for moving to Test comes from
    /// FeuilTrvRules.
    /// </summary>
    private static void PasserVersionStatutEnTestCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ParamFeuilTrvModule> e)
    {
      if ((e.EntityView.CurrentItems.CurrentItem != null)
        && (e.EntityView.CurrentItems.CurrentItem.ListeVersion != null)
        && (e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem != null))
      {
        e.CanExecute = FeuilTrvRules.PeutPasserAuStatutEnTest(e.EntityView.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Statut);
      }
      else
      {
        e.CanExecute = false;
      }
    }

    private static void PasserVersionStatutEnTestCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      e.EntityView.ChangerStatutVersionCourante(StatutVersionProgTravail.Test);
    }

    [DependOn("VersionRightType")]
    public ViewCommand SelectionnerFormeEditionCommand
    {
      get
      {
        return GetValue(SelectionnerFormeEditionCommandProperty);
      }
    }
    
    /// <summary>
    /// Enabled only when VersionRightType is Update; the DependOn on that property re-runs this
    /// check.
    /// </summary>
    private static void SelectionnerFormeEditionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ParamFeuilTrvModule> e)
    {
        e.CanExecute = (e.EntityView.VersionRightType == RightType.Update);
    }

    private static void SelectionnerFormeEditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
        e.EntityView.OuvrirLookupForme();
    }

    public ViewCommand RecodifierFeuilTrvIdFoncCommand
    {
      get
      {
        return GetValue(RecodifierFeuilTrvIdFoncCommandProperty);
      }
    }

    private static void RecodifierFeuilTrvIdFoncCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ParamFeuilTrvModule> e)
    {
        e.CanExecute = (e.EntityView.DroitRecodifierFeuilTrvIdFonc == RightType.Update);
    }

    private static void RecodifierFeuilTrvIdFoncCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamFeuilTrvModule> e)
    {
      e.EntityView.RecodifierFeuilTrvIdFonc();
    }

    /// <summary>
    /// Offers recoding only when the current sheet's IdFonctionnel appears among the sheets the
    /// service reports as sharing a functional id. After an OK (Cancel is the default button), the
    /// sheet enters edit mode if needed and gets a fresh Guid. Example: two sheets share G and one
    /// of them is current, so it gets a new id while the other keeps G; the change is stored on the
    /// next save.
    /// </summary>
    private void RecodifierFeuilTrvIdFonc()
    {
      if ((this.CurrentItems != null) && this.CurrentItems.HasElement() && (this.CurrentItems.CurrentItem != null))
      {
        BusinessResult<List<FeuilleTravail>> feuilles = ServiceProviderHelper<IParamFeuilTrvService>.Instance.ChargerParamFTAvecIdFoncEnDoublon();

        if ((this.CheckBusinessResult(feuilles)) && (feuilles.Value != null) && feuilles.Value.HasElement()
             && feuilles.Value.Find(f => GuidHelper.IsEqual(f.IdFonctionnel, this.CurrentItems.CurrentItem.IdFonctionnel)) != null)
        {
          if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.DemandeConfirmationRecodification",
            this.CurrentItems.CurrentItem.Code, this.CurrentItems.CurrentItem.Libelle),
              MessageBoxButton.OKCancel, MessageBoxResult.Cancel) == MessageBoxResult.OK)
          {
            if (!this.CurrentItems.CurrentItem.IsEditing)
            {
              this.CurrentItems.CurrentItem.BeginEdit();
            }

            this.CurrentItems.CurrentItem.IdFonctionnel = Guid.NewGuid();
          }
        }
      }
    }

    /// <summary>
    /// Update only when the perimeter of the domain held by the EntreeComptaUIContext equals the
    /// current sheet's perimeter. Otherwise None, which includes having no current item or a failed
    /// perimeter lookup. This uses the UI context's domain, not the ClientContext domain behind
    /// PerimetreUtilisateurId.
    /// </summary>
    public RightType DroitRecodifierFeuilTrvIdFonc
    {
        get
        {
            if ((this.CurrentItems != null) && (this.CurrentItems.CurrentItem != null))
            {
                BusinessResult<Perimetre> perimetreResult = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine);

                if (CheckBusinessResult(perimetreResult) && (perimetreResult.Value != null) && GuidHelper.IsEqual(perimetreResult.Value.Id, this.CurrentItems.CurrentItem.PerimetreId))
                {
                    return RightType.Update;
                }
            }

            return RightType.None;
        }
    }
    
    /// <summary>
    /// Opens the form lookup in single selection and pre-selects the current form when it has a
    /// code. The Initialize handler limits the lookup to the version's edition type. On OK, the
    /// code, property and form type are read from the first selected key. Code and property type
    /// are written into a deep copy of the form info, which is then applied in one SetValues call.
    /// </summary>
    private void OuvrirLookupForme()
    {
        LookupHelper _helper = LookupHelper.CreateHelper();
        _helper.KindId = "CO.Common.FormeLookupKind";

        ParamLookupFormeInterop _parametre = new ParamLookupFormeInterop();
        _parametre.EstMultiSelection = false;
        _helper.IsMultiSelection = _parametre.EstMultiSelection;
        // The Initialize handler is attached to the events of this helper instance only.
        CFormeLookupModule.LookupEvents[_helper].Initialize += ParamFeuilTrvModule_Initialize;

        if (!string.IsNullOrEmpty(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.CodeForme))
        {
          List<EntityKey> selectedItems = new List<EntityKey>();
          EntityKey key = EntityKey.Create(new CForme() { Code = this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.CodeForme,
                                                                     Propriete = this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.TypePropriete,
                                                                     TypeForme = this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.TypeForme});
          selectedItems.Add(key);
          _helper.SelectedKeys = selectedItems;
        }

        if (_helper.ShowDialog() == DialogResult.OK)
        {
          FormeInterop forme;
          // Only the first key is read, matching the single-selection mode set above.
          EntityKey keyForme = ((EntityKey)_helper.SelectedKeys[0]);
          forme = new FormeInterop();
          forme.Code = (string)keyForme["Code"];
          // The property goes through its data value and is turned back into the enum below with
          // GetValueOfEnum.
          forme.Propriete = EnumHelper.GetDataValue<TypePropriete>((TypePropriete)keyForme["Propriete"]);
          forme.TypeEdi = TypeFormeRules.DonnerCodeEnumTypeForme((TypeForme)keyForme["TypeForme"]);

          if (forme != null)
          {
            // Working on a copy of UpdatingEntity lets the new code and property type reach the
            // view together through SetValues.
            var infoForme = CloneableManager.DeepCopy(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.UpdatingEntity);
            infoForme.CodeForme = forme.Code;
            infoForme.TypePropriete = EnumHelper.GetValueOfEnum<TypePropriete>(forme.Propriete);
            this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.SetValues(infoForme);
          }
        }
    }

    /// <summary>
    /// Filters the form lookup to the current version's edition type and turns on rights filtering
    /// in the lookup.
    /// </summary>
    private void ParamFeuilTrvModule_Initialize(object sender, InitializeLookupModuleEventArgs<CFormeFiltre> e)
    {
        e.Params.ListeTypeForme = new List<TypeForme>();
        e.Params.ListeTypeForme.Add(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.TypeEdition);

        e.Params.FiltrageDroitModule = true;
    }

    #endregion

    //---------------------

    #region Methodes privées

    private void CreerFeuilTrv()
    {
      // Pending changes are resolved first, so the new sheet does not mix with unsaved edits of
      // another one.
      FeuilleTravail nouvelleFeuille;
      if (!ContinuerOperationEnCoursSiModification())
      {
        return;
      }
      // The dialog returns the new sheet, and FeuilTrvRules fills in its remaining fields. It is
      // added to CurrentItems as a pending add; Manager_SaveExecuted later sees IsAdded and sends
      // it through EnregistrerAjoutFeuille. The new sheet is then made current and the filter
      // panel is opened.
      if (UIFormProxy<CreationFeuilTrvFormProxy>.Instance.ShowModal(out nouvelleFeuille) == DialogResult.OK)
      {
        FeuilTrvRules.CompleterFeuilleACreer(nouvelleFeuille);

        CurrentItems.AddEntity(nouvelleFeuille, ListViewAddState.AddRange);

        ParamFeuilTrv.FeuilleTravailView feuilleAPositionnerEnCourant = this.CurrentItems.ToList().Find(item =>
        {
          return GuidHelper.IsEqual(item.Id, nouvelleFeuille.Id);
        });

        this.CurrentItems.MoveCurrentTo(feuilleAPositionnerEnCourant);

        this.EstFiltreDeplie = true;
      }
    }

    private static void DialogBoxCopieVersionNonAutorise()
    {
      DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.CopieVersionNonAutorise"));
    }

    private static void DialogBoxSuppressionVersionNonAutorise()
    {
      DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.SuppressionVersionNonAutorise"));
    }

    private static void DialogBoxSuppressionAuMoinsUneVersion()
    {
      DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.SuppressionAuMoinsUneVersionDoitRester"));
    }

    /// <summary>
    /// The resource text takes the version number, the sheet code and the status label as
    /// placeholders, in that order.
    /// </summary>
    private static MessageBoxResult ConfirmationSuppressionVersion(string numero, string code, string statut)
    {
      return DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.ConfirmerSuppressionVersion"), numero, code, statut);
    }

    #region Affichage classeur
    /// <summary>
    /// Opens the criteria selection for the version's edition type, read-only when VersionRightType
    /// is ReadOnly. A successful non-null result replaces the stored criteria bytes and opens an
    /// edit on InfoEdition if none is open, so the change becomes a pending modification. A null
    /// value leaves the criteria as they were.
    /// </summary>
    private void SelectionnerCriteresEdition()
    {
        BusinessResult<byte[]> criteres = ParamFeuilTrvUIRules.SelectionnerCriteresEdition(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.TypeEdition,
          this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Criteres, this.VersionRightType == RightType.ReadOnly);


        CheckBusinessResult(criteres);

        if (criteres.IsSuccess && criteres.Value != null)
        {
          if (this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.EditState == EditState.None)
          {
            this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.BeginEdit();
          }
          this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Criteres = criteres.Value;
        }
    }

    /// <summary>
    /// Loads a version's spreadsheet data from the streaming service. On success, Value starts as
    /// an empty InfoVersionFeuilTrvTableur and is deserialized only when the stream is non-empty,
    /// so a zero-length response gives an empty object rather than a read error. On failure Value
    /// stays null. The wait status and the service are released in finally.
    /// </summary>
    private BusinessResult<InfoVersionFeuilTrvTableur> ChercherInformationsTableur(Guid feuiTrvId, Guid versionId)
    {
      BusinessResult<InfoVersionFeuilTrvTableur> result = new BusinessResult<InfoVersionFeuilTrvTableur>();
      Wait.EnableWaitStatus();
      IParamFeuilTrvStreamingService tmpService = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
      try
      {
        ParamFeuilTrvStreamingParametre tmpParms = new ParamFeuilTrvStreamingParametre() { Id = feuiTrvId,
                                                                                           VersionSourceId = versionId };

        // The using block disposes the stream response once its content has been read.
        using (StreamResponse tmpStreamResponse = tmpService.ChargerFeuilTrvVersionTableur(tmpParms))
        {
          result.Merge(tmpStreamResponse.Br);
          if (CheckBusinessResult(result))
          {
          result.Value = new InfoVersionFeuilTrvTableur();
            if (tmpStreamResponse.Length != 0)
            {
                DataContractSerializer serializeur = new DataContractSerializer(typeof(InfoVersionFeuilTrvTableur));
                result.Value = (InfoVersionFeuilTrvTableur)serializeur.ReadObject(tmpStreamResponse.Stream);
            }
          }
        }
      }
      finally
      {
        Wait.DisableWaitStatus();
        ServiceStreamingHelper.LibererServiceStreaming(tmpService);
      }

      return result;
    }

    /// <summary>
    /// A sheet that is only added locally is saved first, so the server knows it before its
    /// spreadsheet is requested; otherwise no save is done. The spreadsheet bytes are
    /// Base64-encoded, and a warning is shown when the user may not modify the sheet. The interop
    /// sender then gets the sheet, version id, text, an ownership flag, whether the status allows
    /// changes, and the dictionary list.
    /// </summary>
    private void AfficherClasseur()
    {
      bool resultSave = true;
      if (AddedEntities.HasElement())
      {
        resultSave = Manager.SaveExecutedDefault(this);
      }

      if (resultSave)
      {
          ParamFeuilTrv.VersionFeuilTrvView versionFeuilTrvView = CurrentItems.CurrentItem.ListeVersion.CurrentItem;
          BusinessResult<InfoVersionFeuilTrvTableur> result = ChercherInformationsTableur(CurrentItems.CurrentItem.Id, versionFeuilTrvView.Id);


          if (CheckBusinessResult(result))
          {
              string tableur;

              if (result.Value.Tableur != null)
              {
                  // For example, the bytes 1, 2, 3 become "AQID"; a null array gives an empty
                  // string instead.
                  tableur = Convert.ToBase64String(result.Value.Tableur);
              } 
              else
              {
                  tableur = string.Empty;
              }

              if (!FeuilTrvRules.EstFeuilleModifiableParUtilisateur(PerimetreUtilisateurId, this.CurrentItems.CurrentItem.PerimetreId))
              {
                  DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Erreurs.ModificationClasseurFeuilleNonProprietaire",
                                  MessageBoxButton.OK);
              }

              RevisionInteropServiceSender tmpSender = new RevisionInteropServiceSender();
              using (tmpSender)
              {
                  // The ownership flag compares perimeters directly, while the warning above uses
                  // FeuilTrvRules.EstFeuilleModifiableParUtilisateur.
                  BusinessResult tmpResult = tmpSender.AfficherClasseur(this.CurrentItems.CurrentItem.UpdatingEntity,
                                                                        versionFeuilTrvView.Id, tableur,
                                                                        GuidHelper.IsEqual(this.CurrentItems.CurrentItem.PerimetreId, PerimetreUtilisateurId),
                                                                        FeuilTrvRules.EstVersionFeuilleModifiableSelonStatut(versionFeuilTrvView.Statut),
                                                                        result.Value.ListeDico);

                  CheckBusinessResult(tmpResult);
              }
          }
      }
    }
    #endregion

    /// <summary>
    /// Builds the save question from the current sheet's code and label; it needs a current item.
    /// It is shared by SaveRequestMessage and ContinuerOperationEnCoursSiModification.
    /// </summary>
    private string MessageSauvegarde
    {
      get
      {
        return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.QuestionEnregistrement",
                                                                  CurrentItems.CurrentItem.Code, CurrentItems.CurrentItem.Libelle);
      }
    }

    public override string SaveRequestMessage
    {
      get
      {
        return MessageSauvegarde;
      }
    }

    /// <summary>
    /// Asks only when the list has items and the module's EditState is Modified. Yes saves, and the
    /// operation continues only if the save succeeded. No cancels the pending changes and
    /// continues. Cancel, or closing the box, stops the caller's operation. Unmodified state
    /// returns true with no prompt.
    /// </summary>
    private bool ContinuerOperationEnCoursSiModification()
    {
      bool canContinue = true;
      if (this.CurrentItems.HasElement() && this.EditState == EditState.Modified)
      {
        MessageBoxResult msgResult = DialogBox.ShowMessage(MessageSauvegarde, MessageBoxButton.YesNoCancel);
        switch (msgResult)
        {
          case MessageBoxResult.Yes:
            canContinue = Manager.SaveExecutedDefault(this);
            break;
          case MessageBoxResult.No:
            Manager.CancelExecutedDefault(this);
            canContinue = true;
            break;
          default:
            canContinue = false;
            break;
        }
      }

      return canContinue;
    }

    /// <summary>
    /// Saves the current sheet after checking that a simple sheet has a form code. An added sheet
    /// goes through EnregistrerAjoutFeuille. An existing sheet with changes to itself or its
    /// current version goes through EnregistrerModificationFeuille; the date counts as updated only
    /// when the changed version is EnProduction. Example: changing only the label with a Test
    /// version leaves the date; editing an EnProduction version updates it. With no change at all,
    /// nothing is sent.
    /// </summary>
    private BusinessResult EnregistrerFeuille()
    {
      BusinessResult result = new BusinessResult();
      Wait.EnableWaitStatus();
      try
      {
        result.Merge(VerifierVersionCouranteValide());

        if (result.IsSuccess)
        {
          bool dateModificationDoitEtreMaj = false;
          // A single timestamp is used both for the server call and for the view, so the two
          // agree.
          DateTime nouvelleDateModification = DateTime.Now;
          _resultatEnregistrementFeuille = new BusinessResult();

          if (this.CurrentItems.CurrentItem.IsAdded)
          {
            dateModificationDoitEtreMaj = true;
            EnregistrerAjoutFeuille(nouvelleDateModification);

          }
          else if (this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.IsModified || this.CurrentItems.CurrentItem.IsModified)
          {
            if (this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.IsModified && this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Statut == StatutVersionProgTravail.EnProduction)
            {
              dateModificationDoitEtreMaj = true;
            }

            EnregistrerModificationFeuille(dateModificationDoitEtreMaj, nouvelleDateModification);
          }

          // result also holds the outcome of the add or update calls, so the date is set in the
          // view only when those calls succeed.
          result.Merge(_resultatEnregistrementFeuille);
          // The result also holds the outcome of the add or update calls, so the date is set in
          // the view only when those calls succeed.
          if (result.IsSuccess)
          {
            if(dateModificationDoitEtreMaj)
            {
              // The date is written without opening an edit on the sheet view.
              this.CurrentItems.CurrentItem.SetValueWithoutEdit(ParamFeuilTrv.FeuilleTravailView.DateModificationProperty, nouvelleDateModification);
            }
          }
        }
      }
      finally
      {
        Wait.DisableWaitStatus();
      }
      return result;
    }

    /// <summary>
    /// For the owner, a deep copy is stamped with the date, its activation list is emptied, and it
    /// is sent with the current activation state through EnregistrerFeuilTrvAvecActivation. The
    /// service is told whether the date counts. On success, the copy gets the view's activation
    /// list back and replaces the cached sheet. For anyone else, only the sheet's first activation
    /// state is saved for its domain, and the cache is updated from the entity.
    /// </summary>
    private void EnregistrerModificationFeuille(bool dateModificationDoitEtreMaj, DateTime nouvelleDateModification)
    {
      if (this.CurrentItems.CurrentItem.PerimetreId.Equals(PerimetreUtilisateurId))
      {
        FeuilleTravail feuille = CloneableManager.DeepCopy(this.CurrentItems.CurrentItem.UpdatingEntity);
        feuille.DateModification = nouvelleDateModification;
        // The activation state travels separately as EtatActivation in the request, so the list is
        // cleared from the sheet copy.
        feuille.ListeEtatActivation.RemoveRange(0, feuille.ListeEtatActivation.Count);

        BusinessResult enregistrementResult = EnregistrerFeuilTrvAvecActivation(feuille, dateModificationDoitEtreMaj);
        _resultatEnregistrementFeuille.Merge(enregistrementResult);
        if (enregistrementResult.IsSuccess)
        {
          feuille.ListeEtatActivation = this.CurrentItems.CurrentItem.UpdatingEntity.ListeEtatActivation;
          InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).ModifierFeuilleDansCache(feuille);
        }
      }
      else
      {
        // This branch needs DomaineId to have a value and ListeEtatActivation to hold at least one
        // entry.
        var activationResult = ServiceProviderHelper<IParamFeuilTrvService>.Instance.EnregistrerEtatActivationFeuille(this.CurrentItems.CurrentItem.DomaineId.Value, this.CurrentItems.CurrentItem.Id, this.CurrentItems.CurrentItem.UpdatingEntity.ListeEtatActivation[0]);
        _resultatEnregistrementFeuille.Merge(activationResult);
        if (activationResult.IsSuccess)
        {
          InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).ModifierFeuilleDansCache(this.CurrentItems.CurrentItem.Entity);
        }
      }
    }

    /// <summary>
    /// Unlike the update path, the view's UpdatingEntity itself is stamped and sent, not a copy; on
    /// success that same object is put into the cache.
    /// </summary>
    private void EnregistrerAjoutFeuille(DateTime nouvelleDateModification)
    {
      FeuilleTravail feuille = this.CurrentItems.CurrentItem.UpdatingEntity;
      feuille.DateModification = nouvelleDateModification;
      var ajoutResult = ServiceProviderHelper<IParamFeuilTrvService>.Instance.AjouterFeuilleTravail(feuille);
      _resultatEnregistrementFeuille.Merge(ajoutResult);
      if (ajoutResult.IsSuccess)
      {
        this.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).AjouterNouvelleFeuilleDansCache(feuille);
      }
    }

    /// <summary>
    /// Only simple sheets are checked: an empty form code adds a required-data error on CodeForme.
    /// Complex sheets always pass.
    /// </summary>
    private BusinessResult VerifierVersionCouranteValide()
    {
      BusinessResult result = new BusinessResult();

      if (this.CurrentItems.CurrentItem.TypeFeuille == TypeFeuilTrv.FeuilletravailSimple)
      {
        if (string.IsNullOrEmpty(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.CodeForme))
        {
          result.AddError(() => this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.Forme.CodeForme, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                 "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.ErreurCodeFormeVide");
        }
      }

      return result;
    }

    /// <summary>
    /// Serializes the sheet, activation state and date flag, rewinds the stream and calls the
    /// streaming service, then merges its response result. The stream is disposed at the end of the
    /// using block, and the service is released in finally even when the call throws.
    /// </summary>
    private BusinessResult EnregistrerFeuilTrvAvecActivation(FeuilleTravail feuille, bool dateModificationDoitEtreMaj)
    {
        BusinessResult result = new BusinessResult();

        ParamEnregFeuilTrvStreamParameter tmpParms = new ParamEnregFeuilTrvStreamParameter() { FeuilleTravail = feuille,
                                                                          EtatActivation = this.CurrentItems.CurrentItem.ListeEtatActivation.CurrentItem.UpdatingEntity,
                                                                          EstEnregDateModification = dateModificationDoitEtreMaj
                                                                        };
        StreamParameters streamParms = new StreamParameters();
        IParamFeuilTrvStreamingService service = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
        try
        {
          using (streamParms.InStream = new MemoryStream())
          {
            DataContractSerializer serializeur = new DataContractSerializer(typeof(ParamEnregFeuilTrvStreamParameter));
            serializeur.WriteObject(streamParms.InStream, tmpParms);
            streamParms.InStream.Seek(0, SeekOrigin.Begin);
            ResponseBase response = service.EnregistrerFeuilTrvAvecActivation(streamParms);
            result.Merge(response.Br);
          }
        }
        finally
        {
          ServiceStreamingHelper.LibererServiceStreaming(service);
        }

      return result;
    }

    private static void DialogBoxSuppressionFeuilTrvNonAutorise()
    {
      DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.SuppressionFeuilTrvInterdite"));
    }

    private static void DialogBoxDuplicationFeuilTrvNonAutorise()
    {
      DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.DuplicationFeuilTrvInterdite"));
    }

    private static MessageBoxResult ConfirmationSuppressionFeuilTrv(string code, string libelle)
    {
      return DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.ConfirmerSuppressionFeuilTrv"), code, libelle);
    }

    #endregion

    //---------------------

    #region Propriétés Style

    [DependOn("CurrentItems.IsEmpty")]
    public bool EstListeFeuilleNonVide
    {
        get { return !this.CurrentItems.IsEmpty; }
    }

    [DependOn("CurrentItems.CurrentPosition")]
    public RightType FeuilleRightType
    {
      // Update only when a current sheet exists and FeuilTrvRules lets the user modify it;
      // ReadOnly otherwise, including for an empty list. It is recomputed when the current
      // position changes.
      get
      {
        RightType result = RightType.ReadOnly;
        if (this.CurrentItems != null && !this.CurrentItems.IsEmpty && this.CurrentItems.CurrentItem != null 
          && FeuilTrvRules.EstFeuilleModifiableParUtilisateur(PerimetreUtilisateurId,this.CurrentItems.CurrentItem.PerimetreId))
        {
          result = RightType.Update;
        }
        return result;
      }
    }

    [DependOn("CurrentItems.CurrentPosition")]
    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentPosition")]
    [DependOn("CurrentItems.CurrentItem.ListeVersion.CurrentItem.VersionRightType")]
    public RightType VersionRightType
    {
      // Update needs two things: the version's perimeter must pass the sheet modification rule,
      // and the version's own VersionRightType must be Update. It drives
      // SelectionnerFormeEditionCommand and makes the criteria dialog read-only.
      get
      {
        RightType result = RightType.ReadOnly;
        if (this.CurrentItems.CurrentItem != null && !this.CurrentItems.IsEmpty && FeuilTrvRules.EstFeuilleModifiableParUtilisateur(PerimetreUtilisateurId, this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.PerimetreId)
          && this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.VersionRightType == RightType.Update)
        {
          result = RightType.Update;
        }

        return result;
      }
    }

    /// <summary>
    /// Obtient ou définit si le filtrage de la view est replié/déplié
    /// </summary>
    public bool EstFiltreDeplie
    {
      get
      {
        return GetValue(EstFiltreDeplieProperty);
      }

      set
      {
        SetValue(EstFiltreDeplieProperty, value);
      }
    }

    #endregion

    #region Module de la vue: Toujours ajouter ces propriétés à la fin du code dans les modules de vues

    /// <summary>
    /// Identifies this screen for the view module.
    /// </summary>
    public string CodeFenetre
    {
      get
      {
        return CstVueCodeFenetre.ParametrageFeuilTrv;
      }
    }

    public VueModule VueModule
    {
      get
      {
        return InstanceFor<VueModule>(VueModule.DefaultDescription);
      }
    }

    /// <summary>
    /// Registers this module and its form with the view module, then listens for the main format
    /// state being built after loading.
    /// </summary>
    public void BrancherVueModule(UIForm uiFormMetier)
    {
      VueModule.InitializeModuleOwner(this, uiFormMetier, true, false);

      VueModule.ConstruireMainFormatState += VueModule_ConstruireMainFormatState;
    }
    public event EventHandler<EventArgs> OnAppliquerAffichageParDefautEvent;
    /// <summary>
    /// With no saved format state, OnAppliquerAffichageParDefautEvent is raised so that the default
    /// display applies; otherwise the extracted state becomes the form's FormatState. In both
    /// branches the version sort is applied afterwards.
    /// </summary>
    private void VueModule_ConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
    {
      var valeurDefaut = VueHelper.ExtraireFormatState(e.ValeurSerialisee);

      // S'il n'y a pas de sauvegarde sur le FormatState en base
      if (valeurDefaut == null)
      {
        // On lance une modification pour indiquer au module Vue de ToujoursAfficherDefaut
        this.OnAppliquerAffichageParDefautEvent.Invoke(this, new EventArgs());
      }

      else
      {
        e.FormatState = valeurDefaut;
      }     
       
      //Déclenche le trie après chargement de l'état d'affichage
      DefinirTriVersionsParDefaut();
    }

    /// <summary>
    /// Clears any existing sort first, so that Numero descending is the only sort on the current
    /// sheet's version list; other sheets' lists are not touched.
    /// </summary>
    public void DefinirTriVersionsParDefaut()
    {
      if (this.CurrentItems.CurrentItem != null)
      {
        this.CurrentItems.CurrentItem.ListeVersion.SortDescriptions.Clear();
        this.CurrentItems.CurrentItem.ListeVersion.SortDescriptions.Add(
            new SortDescription(ParamFeuilTrv.VersionFeuilTrvView.NumeroProperty.Name, ListSortDirection.Descending));
      }
    }

    /// <summary>
    /// Read from the default EntreeComptaUIContext each time it is accessed.
    /// </summary>
    public static string NomApplication
    {
      get
      {
        return UIContextBase<EntreeComptaUIContext>.DefaultContext.NomApplication;
      }
    }
    #endregion

    //---------------------

    #region Méthodes de changement de statut
    private BusinessResult VerifierAutorisationChangementStatut(StatutVersionProgTravail statutNouveau)
    {
      // The perimeter rule is checked first. The status transition rule is checked only if that
      // passes, so at most one of those two errors is reported. For edition sheets, the coherence
      // check is added only when both rules pass.
      BusinessResult result = new BusinessResult();

      if (!FeuilTrvRules.EstChangementStatutAutorise(PerimetreUtilisateurId, this.CurrentItems.CurrentItem.PerimetreId))
      {
        result.AddError(COBusinessErrorKinds.DroitFonctionnalite, "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.MessageErreurChangementStatutACauseUtilisateur");
      }
      else if (!FeuilTrvRules.EstChangementStatutAutorise(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Statut, statutNouveau))
      {
        result.AddError(COBusinessErrorKinds.DroitFonctionnalite, "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.MessageErreurChangementStatutInterdit");
      }

      if (result.IsSuccess && this.CurrentItems.CurrentItem.EstFeuilleEdition)
      {
        result.Merge(FeuilTrvRules.VerifierCoherenceVersionEdition(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.InfoEdition.UpdatingEntity));
      }

      return result;
    }

    /// <summary>
    /// For a move to EnProduction or Test, looks in the loaded entity, not the view, for another
    /// version of the sheet already at that status, and asks whether to replace it. Example:
    /// version 3 goes to EnProduction while version 2 is there; OK returns true with version 2 in
    /// versionExistante. For Developpement, no check is made and the method returns true with null.
    /// </summary>
    private bool ConfirmerChangementStatut(StatutVersionProgTravail statutNouveau, out VersionFeuilTrv versionExistante)
    {
      bool confirmation = true;
      VersionFeuilTrv versionAStatutEnCours = null;
      if (statutNouveau == StatutVersionProgTravail.EnProduction ||
             statutNouveau == StatutVersionProgTravail.Test)
      {
        FeuilleTravail feuilleCourante = this.CurrentEntities.Find(item => GuidHelper.IsEqual(item.Id, this.CurrentItems.CurrentItem.Id));

        if (feuilleCourante != null)
        {
          versionAStatutEnCours = FeuilTrvRules.ObtenirAutreVersionAuMemeStatut(this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Id, feuilleCourante.ListeVersion, statutNouveau);
        
          if (versionAStatutEnCours != null)
          {
            string versionCourante = versionAStatutEnCours.Numero;
            confirmation = DialogBox.Confirm(ParamFeuilTrvUIRules.ObtenirMessageConfirmationRemplacementStatut(statutNouveau, this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Numero, versionCourante)) == MessageBoxResult.OK;
          }
        }
      }

      versionExistante = versionAStatutEnCours;
      return confirmation;
    }

    /// <summary>
    /// Changes the current version's status. Nothing happens when the status is unchanged.
    /// Otherwise: save pending changes, check the rights and the transition, and confirm any
    /// replacement. For a complex sheet, the spreadsheet data is loaded into the version. The new
    /// status is then set and applied to the view, any other version at that status is demoted, and
    /// everything is saved again. Errors are shown at the end; a refused confirmation changes
    /// nothing.
    /// </summary>
    private void ChangerStatutVersionCourante(StatutVersionProgTravail statutNouveau)
    {
      if (statutNouveau == this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.Statut)
      {
        return;
      }

      if (this.Manager.SaveExecutedDefault(this))
      {
        BusinessResult result = new BusinessResult();

        if (result.IsSuccess)
        {
          result.Merge(VerifierAutorisationChangementStatut(statutNouveau));


          if (result.IsSuccess)
          {
            VersionFeuilTrv versionExistantDejaAuMemeStatut;
            if (ConfirmerChangementStatut(statutNouveau, out versionExistantDejaAuMemeStatut))
            {
              VersionFeuilTrv versionEnEdition = this.CurrentItems.CurrentItem.ListeVersion.CurrentItem.UpdatingEntity;
              if (this.CurrentItems.CurrentItem.Entity.TypeFeuille == TypeFeuilTrv.FeuilleTravailComplexe)
              {
                  BusinessResult<InfoVersionFeuilTrvTableur> tmpResult = ChercherInformationsTableur(this.CurrentItems.CurrentItem.Entity.Id, versionEnEdition.Id);

                if (CheckBusinessResult(tmpResult))
                {
                  versionEnEdition.InfoTableur = tmpResult.Value;
                }
              }

              versionEnEdition.Statut = statutNouveau;
              AffecteValeurVersion(this.CurrentItems.CurrentItem.TypeFeuille, this.CurrentItems.CurrentItem.ListeVersion.CurrentItem, versionEnEdition);

              if (versionExistantDejaAuMemeStatut != null)
              {
                // The version being displaced is found in the view list by Id, so its view can
                // receive the demoted status.
                ParamFeuilTrv.VersionFeuilTrvView versionViewRemplacementStatut = this.CurrentItems.CurrentItem.ListeVersion.ToList().Find(item =>
                {
                  return GuidHelper.IsEqual(item.Id, versionExistantDejaAuMemeStatut.Id);
                });

                // The demoted status comes from FeuilTrvRules, based on the displaced version.
                StatutVersionProgTravail nouveauStatut = FeuilTrvRules.ObtenirStatutRemplacementVersion(versionExistantDejaAuMemeStatut);
                VersionFeuilTrv versionRemplacementStatut = versionViewRemplacementStatut.UpdatingEntity;
                versionRemplacementStatut.Statut = nouveauStatut;

                AffecteValeurVersion(this.CurrentItems.CurrentItem.TypeFeuille, versionViewRemplacementStatut, versionRemplacementStatut);     
              }

              this.Manager.SaveExecutedDefault(this);
            }
          }
        }

        this.CheckBusinessResult(result);
      }
    }

    /// <summary>
    /// For a simple sheet, the version values and the edition info are copied, then the three form
    /// fields are set one by one, opening an edit on the form if none is open. A complex sheet only
    /// gets the one-argument SetValues on the version view.
    /// </summary>
    private static void AffecteValeurVersion(TypeFeuilTrv typeFeuille, ParamFeuilTrv.VersionFeuilTrvView versionViewDestination, VersionFeuilTrv versionSource)
    {
      if (typeFeuille == TypeFeuilTrv.FeuilletravailSimple)
      {
        versionViewDestination.SetValues(versionSource, false);
        versionViewDestination.InfoEdition.SetValues(versionSource.InfoEdition, false);
        if (versionViewDestination.InfoEdition.Forme.EditState == EditState.None)
        {
          versionViewDestination.InfoEdition.Forme.BeginEdit();
        }
        versionViewDestination.InfoEdition.Forme.CodeForme = versionSource.InfoEdition.Forme.CodeForme;
        versionViewDestination.InfoEdition.Forme.TypeForme = versionSource.InfoEdition.Forme.TypeForme;
        versionViewDestination.InfoEdition.Forme.TypePropriete = versionSource.InfoEdition.Forme.TypePropriete;
      }
      else
      {
        //Pour feuille complexe
        versionViewDestination.SetValues(versionSource);      
      }
    }

    #endregion

    #region CFormeEditionDataProvider

    /// <summary>
    /// The provider is resolved on each access; CodeFormeProperty_Changing uses it to check
    /// proposed form codes.
    /// </summary>
    private CFormeDataProvider FormeEditionDataProvider
    {
      get
      {
          return InstanceFor<CFormeDataProvider>(CFormeDataProvider.Description);
      }
    }

    #endregion

  }
}
