/*
 * Manages the screen for the automatic bank-statement recognition labels (LibelleAutomatique
 * entities flagged as recognition criteria). It attaches handlers to the list descriptor's add,
 * insert and delete events and to the lookups for categories, operation types and journal. Through
 * these handlers and the up/down commands it keeps NoOrdre numbered 1..n across the non-reference
 * (non-EstEtalon) rows, in displayed order. Search filtering, sorting, duplication into input
 * labels and a modal edit dialog all work on CurrentItems. The dialog writes its changes back to
 * the current row through FonctionSauvegardeCallback. The saved view's filter and this module
 * exchange the EstParametrageEtalonActive flag under ZoneParametrageEtalon.
 */
#region Using Directives
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Microsoft.Windows.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
#endregion
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
  #region SaisieParametrageLibelleReconnaissanceModule

  /// <summary>
  /// Classe pour le module 'SaisieParametrageLibelleReconnaissance'
  /// </summary>
  public class SaisieParametrageLibelleReconnaissanceModule : SaisieLibelleAutomatiqueModuleBase, Transverses.Vues.IVueModule
  {
    #region Constantes pour les paramètres du filtre

    /// <summary>
    /// Le nom du paramètre du filtre : le paramétrage étalon
    /// </summary>
    private const string ZoneParametrageEtalon = "01PARAMETALON";

    #endregion

    /// <summary>
    /// Wires the handlers. Every descriptor and event source here is reached through a type rather
    /// than through this instance, so each new module adds its handlers again to the same sources.
    /// Both category lookups (alimented and detected) share one Initialize handler, while the two
    /// operation-code lookups use separate handlers with different format lists.
    /// </summary>
    public SaisieParametrageLibelleReconnaissanceModule()
    {
      ((ListPropertyDescriptor<ListOfEntities<LibelleAutomatique>, UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>, LibelleAutomatique, LibelleAutomatiqueView, ListView<LibelleAutomatiqueView>>)UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>.CurrentItemsProperty).DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<LibelleAutomatiqueView>>(CurrentItemsProperty_DeleteRequestMessage);
      ((ListPropertyDescriptor<ListOfEntities<LibelleAutomatique>, UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>, LibelleAutomatique, LibelleAutomatiqueView, ListView<LibelleAutomatiqueView>>)UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>.CurrentItemsProperty).DeleteItems += new EventHandler<DeleteItemsEventArgs<LibelleAutomatiqueView>>(CurrentItemsProperty_DeleteItems);
      ((ListPropertyDescriptor<ListOfEntities<LibelleAutomatique>, UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>, LibelleAutomatique, LibelleAutomatiqueView, ListView<LibelleAutomatiqueView>>)UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>.CurrentItemsProperty).AddItem += new EventHandler<AddItemEventArgs<LibelleAutomatiqueView>>(CurrentItemsProperty_AddItem);
      ((ListPropertyDescriptor<ListOfEntities<LibelleAutomatique>, UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>, LibelleAutomatique, LibelleAutomatiqueView, ListView<LibelleAutomatiqueView>>)UIListModule<LibelleAutomatique, LibelleAutomatiqueView, SaisieLibelleAutomatiqueModuleManager>.CurrentItemsProperty).InsertItem += new EventHandler<InsertItemEventArgs<LibelleAutomatiqueView>>(CurrentItemsProperty_InsertItem);
      // Default values apply to every new LibelleAutomatiqueView created through this shared
      // instance property.
      LibelleAutomatiqueView.LibelleAutomatiqueViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<LibelleAutomatique, LibelleAutomatiqueView>>(LibelleAutomatiqueViewInstance_SetDefaultValues);
      // The same handler serves this lookup and the one on the next line, so both category fields
      // receive identical lookup parameters.
      UILookupModuleBase<CategorieLookupModule, Categorie, Listes.CategorieView, Guid, CategorieLookupParams, EntityViewBase<CategorieLookupParams>>.LookupEvents[(InputPropertyDescriptor)LibelleAutomatiqueView.CategorieAlimenteeIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CategorieLookupParams>>(SaisieParametrageLibelleReconnaissanceModule_Initialize);
      UILookupModuleBase<CategorieLookupModule, Categorie, Listes.CategorieView, Guid, CategorieLookupParams, EntityViewBase<CategorieLookupParams>>.LookupEvents[(InputPropertyDescriptor)LibelleAutomatiqueView.CategorieDetecteeIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CategorieLookupParams>>(SaisieParametrageLibelleReconnaissanceModule_Initialize);
      UILookupModuleBase<TypeOperationLookupModule, TypeOperation, EntityViewBase<TypeOperation>, string, TypeOperationLookupParam, EntityViewBase<TypeOperationLookupParam>>.LookupEvents[(InputPropertyDescriptor)LibelleAutomatiqueView.CodeOperationProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypeOperationLookupParam>>(TypeOperationLookup_Initialize);
      UILookupModuleBase<TypeOperationLookupModule, TypeOperation, EntityViewBase<TypeOperation>, string, TypeOperationLookupParam, EntityViewBase<TypeOperationLookupParam>>.LookupEvents[(InputPropertyDescriptor)LibelleAutomatiqueView.CodeOperationSEPAProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<TypeOperationLookupParam>>(TypeOperationSEPALookup_Initialize);
      UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[(InputPropertyDescriptor)LibelleAutomatiqueView.CodeJournalProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(JournalIntervalleLookupModule_Initialize);
    }

    #region Mise en service du module

    /// <summary>
    /// Runs the base initialisation first, then binds the Return key to the filter command and
    /// selects the recognition-label loading context.
    /// </summary>
    public override void OnInitialized()
    {
      // Base initialisation must run before TypeChargement is set, so that the loading context is
      // assigned to an initialised module.
      base.OnInitialized();

      // Le filtre s'effectue automatiquement sur l'appui de la touche Entrée
      SaisieLibelleAutomatiqueModuleBase.FiltrerLibellesCommand.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.Return));

      // Valoriser la collection principale
      TypeChargement = ContexteLibelleAuto.ParametrageLibelleReco;
    }

    #endregion

    #region IVueModule Members
    /// <summary>
    /// Window code used to identify this screen's stored views.
    /// </summary>
    public string CodeFenetre
    {
      get { return CstVueCodeFenetre.ParametrageLibelleReco; }
    }

    /// <summary>
    /// Resolves the shared VueModule instance on every access through InstanceFor with its default
    /// description.
    /// </summary>
    public VueModule VueModule
    {
      get { return InstanceFor<VueModule>(VueModule.DefaultDescription); }
    }

    /// <summary>
    /// Action à effectuer quand la VueModule est brachée sur la fenêtre
    /// Initialise la VueModule
    /// </summary>
    /// <param name="formeMetier">La fenêtre MWC</param>
    public void BrancherVueModule(UIForm formeMetier)
    {
      // The owner must be registered before the default filter can be read from the view on the
      // next line.
      VueModule.InitializeModuleOwner(this, formeMetier, true, true);

      // Reads the stored flag before the event handlers are attached, so this first read does not
      // depend on a view reset.
      ValoriserFiltreDepuisVue();

      // From here on, building filter data writes the flag and a view reset reads it back, keeping
      // the stored view and the module in step.
      VueModule.ConstruireDonneesFiltre += new EventHandler<ConstruireDonneesFiltreEventArgs>(VueModule_ConstruireDonneesFiltre);
      VueModule.FaireApresReinitialiserVue += new System.EventHandler<System.EventArgs>(VueModule_FaireApresReinitialiserVue);
    }

    /// <summary>
    /// Appelé après le chargement des vues depuis les vues stockées et metier
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void VueModule_FaireApresReinitialiserVue(object sender, EventArgs e)
    {
      // Each view reset passes through ChangerFiltresAvecVue and ReinitialiserFiltre, ending in
      // ValoriserFiltreDepuisVue.
      ChangerFiltresAvecVue();
    }

    /// <summary>
    /// Permet de réinitialiser la table de filtre avec les éléments vue
    /// </summary>
    private void ChangerFiltresAvecVue()
    {
      // Only delegates; the whole filter reset consists of re-reading the view's default filter.
      ReinitialiserFiltre();
    }

    /// <summary>
    /// Valorisation du filtre depuis la vue
    /// </summary>
    private void ReinitialiserFiltre()
    {
      // The chain of calls ends here.
      ValoriserFiltreDepuisVue();
    }

    /// <summary>
    /// Permet de valoriser la variable <see cref="EstParametrageEtalonActive"/> en fonction de la vue.
    /// </summary>
    private void ValoriserFiltreDepuisVue()
    {
      // A null or empty default filter leaves EstParametrageEtalonActive at its current value
      // instead of resetting it.
      Dictionary<string, string> filtreParDefaut = VueModule.DonnerFiltreParDefaut();
      if (!EnumerableHelper.IsNullOrEmpty(filtreParDefaut))
      {
        // Reads the boolean stored under the same key that VueModule_ConstruireDonneesFiltre
        // writes, so the flag round-trips through the stored view.
        EstParametrageEtalonActive = Transverses.Vues.VueHelper.ValeurFiltre<bool>(ZoneParametrageEtalon, filtreParDefaut, false);
      }
    }

    /// <summary>
    /// Adds the current EstParametrageEtalonActive value, serialised by VueHelper, to the filter
    /// data the view is building.
    /// </summary>
    private void VueModule_ConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
    {
      // The key must match the one read in ValoriserFiltreDepuisVue, or the flag would not be
      // restored.
      e.DictionnaireDonnees.Add(ZoneParametrageEtalon, Transverses.Vues.VueHelper.Serialiser(EstParametrageEtalonActive));
    }

    #endregion IVueModule Members

    /// <summary>
    /// Type de lookup à utiliser pour importer les données depuis un autre dossier.
    /// </summary>
    public override string LookupKindPourImporterDepuisDossier
    {
      // Lookup kind passed to the base class for importing criteria from another dossier.
      get { return "CO.ParametresGeneraux.LibellesAutomatiques.CriteresReconnaissance"; }
    }

    /// <summary>
    /// Permet de définir la visibilité des champs en fonction du mode de fonctionnement
    /// </summary>
    public static Visibility EstCategorieVisible
    {
      // In the Individuel operating mode the category fields are collapsed; in every other mode
      // they are visible.
      get { return (Compta.Common.ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel) ? Visibility.Collapsed : Visibility.Visible; }
    }

    /// <summary>
    /// Evénement sur l'ajout d'élément dans la liste
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CurrentItemsProperty_AddItem(object sender, AddItemEventArgs<LibelleAutomatiqueView> e)
    {
      // NoOrdre 1 is only provisional: the renumbering that follows gives the new row its position
      // among the non-reference rows.
      e.NewItem.NoOrdre = 1;
      // Renumbers every non-reference row so that the new row does not duplicate an existing
      // number.
      DeplacerNoOrdreLibelleAuto();
    }

    /// <summary>
    /// Evénement sur l'insertion d'élément dans la liste
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CurrentItemsProperty_InsertItem(object sender, InsertItemEventArgs<LibelleAutomatiqueView> e)
    {
      // Converts the zero-based insertion index into a one-based order, for example Index 2 gives
      // NoOrdre 3, before the renumbering pass normalises the whole list.
      e.NewItem.NoOrdre = e.Index + 1;
      // Shifts the rows below the insertion point so that the numbering stays contiguous.
      DeplacerNoOrdreLibelleAuto();
    }

    /// <summary>
    /// Evénement sur la suppression d'élément dans la liste
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<LibelleAutomatiqueView> e)
    {
      // With exactly one row the prompt names its LibellePiece; any other count, including zero,
      // uses the plural prompt with the count.
      if (e.DeleteItems.Count == 1)
      {
        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissanceForm.ConfirmationSupression", e.DeleteItems[0].LibellePiece);
      }
      else
      {
        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissanceForm.ConfirmationSuppressionMultiple", e.DeleteItems.Count);
      }
    }

    /// <summary>
    /// Evénement sur la suppression d'élément dans la liste
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<LibelleAutomatiqueView> e)
    {
      // Renumbering only runs while a current item remains; when there is none the numbers are
      // left as they are.
      if (CurrentItems.CurrentItem != null)
        DeplacerNoOrdreLibelleAuto();
    }

    /// <summary>
    /// Evénement SetDefaultValues sur l'instance de libelle auto view
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LibelleAutomatiqueViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LibelleAutomatique, LibelleAutomatiqueView> e)
    {
      // A new entity without LibellePiece is marked as not being an input label and takes the
      // dossier of the default context.
      if (string.IsNullOrEmpty(e.NewEntity.LibellePiece))
      {
        e.NewEntity.EstLibelleSaisie = false;
        e.NewEntity.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
      }
      // Every entity created on this screen is a recognition criterion and starts at NoOrdre 1
      // until renumbering places it.
      e.NewEntity.EstCritereReconnaissance = true;
      e.NewEntity.NoOrdre = 1;
    }

    /// <summary>
    /// Evénement Initialize sur le lookup de la catégorie alimentèe ou de la catégorie détectée
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SaisieParametrageLibelleReconnaissanceModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Categories.Listes.CategorieLookupParams> e)
    {
      // The sender is expected to be the row whose field opened the lookup; any other sender makes
      // the cast yield null.
      LibelleAutomatiqueView currentLibelleAuto = sender as LibelleAutomatiqueView;
      // The full set of restrictions applies only to a row with a dossier; otherwise only the
      // context dossier is set and every other parameter keeps the lookup's defaults.
      if (currentLibelleAuto != null && !currentLibelleAuto.DossierId.IsNullOrEmpty())
      {
        // Limits the lookup to bank-statement categories of the row's domain and dossier, with
        // reference handling on and automatic creation allowed, but not the entry of codes that do
        // not exist.
        e.Params.DomaineId = currentLibelleAuto.DomaineId;
        e.Params.DossierId = currentLibelleAuto.DossierId;
        e.Params.EstCategorieReleveBancaire = true;
        e.Params.EstCategorieConsultation = false;
        e.Params.AutoriseSaisieInexistant = false;
        e.Params.ActiverGestionEtalon = true;
        e.Params.AutoriseCreationAutomatique = true;
      }
      else
      {
        // A row without a dossier, or a non-row sender, falls back to the default context's
        // dossier.
        e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
      }
    }

    /// <summary>
    /// Initialize sur le lookup type opération SEPA
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TypeOperationSEPALookup_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<TypeOperationLookupParam> e)
    {
      // The SEPA code lookup offers only operation types of this single statement format.
      e.Params.ListeTypeFormat = new List<TypeFormatReleveBancaire>
      {
        TypeFormatReleveBancaire.CrifConnexisPaybox
      };
    }

    /// <summary>
    /// Initialize sur le lookup type opération
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TypeOperationLookup_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<TypeOperationLookupParam> e)
    {
      // The plain operation code lookup offers operation types of these two statement formats.
      e.Params.ListeTypeFormat = new List<TypeFormatReleveBancaire>
      {
        TypeFormatReleveBancaire.CRAF,
        TypeFormatReleveBancaire.CRIF
      };
    }

    /// <summary>
    /// Evénement Initialize sur le lookup 'code journal'
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void JournalIntervalleLookupModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<JournalLookupParams> e)
    {
      // Journals are filtered on the default fiscal year of the current dossier context and on the
      // default context's dossier.
      e.Params.Filtres.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
      e.Params.Filtres.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
      // Unlike the category lookups, this lookup allows codes that do not yet exist to be entered,
      // as well as automatic creation.
      e.Params.ActiverGestionEtalon = true;
      e.Params.AutoriseCreationAutomatique = true;
      e.Params.AutoriseSaisieInexistant = true;
    }

    #region MonterLibelleCommand

    /// <summary>
    /// Registers MonterLibelleCommand with its execute and can-execute handlers; the trigger
    /// argument is passed as a raw value.
    /// </summary>
    public static readonly ViewBase<ListOfEntities<LibelleAutomatique>>.ViewCommandProperty<SaisieParametrageLibelleReconnaissanceModule> MonterLibelleCommandProperty = new ViewBase<ListOfEntities<LibelleAutomatique>>.ViewCommandProperty<SaisieParametrageLibelleReconnaissanceModule>("MonterLibelleCommand", MonterLibelleCommandProperty_Execute, MonterLibelleCommandProperty_CanExecute, (CanExecuteTrigger)1);

    /// <summary>
    /// Commande de Monter d'un libelle de reconnasisance
    /// </summary>
    [DependOn("CurrentItems.CurrentPosition")]
    [DependOn("CurrentItems.FilteredCount")]
    public ViewCommand MonterLibelleCommand
    {
      // The DependOn attributes make the command state re-evaluate when the current position or
      // the filtered count changes.
      get
      {
        return GetValue<ViewCommand>(MonterLibelleCommandProperty);
      }
    }

    /// <summary>
    /// Moving up is allowed only for a non-reference current row that is not at the top. Reference
    /// rows sort last, so the row above a non-reference row is never a reference row.
    /// </summary>
    private static void MonterLibelleCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageLibelleReconnaissanceModule> e)
    {
      e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.EstEtalon && e.EntityView.CurrentItems.CurrentPosition != 0;
    }

    /// <summary>
    /// Swaps NoOrdre with the row numbered one less, then re-sorts so that the row moves up in the
    /// display.
    /// </summary>
    private static void MonterLibelleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageLibelleReconnaissanceModule> e)
    {
      LibelleAutomatiqueView elementCourant = e.EntityView.CurrentItems.CurrentItem;
      // An invalid current row blocks the move, so no order change is made on a row that fails
      // validation.
      if (!elementCourant.Validate(CultureInfo.CurrentCulture))
      {
        return;
      }
      // The neighbour is found by NoOrdre rather than by position, which relies on the contiguous
      // numbering kept by DeplacerNoOrdreLibelleAuto. For example, NoOrdre 3 swaps with the row
      // numbered 2.
      var elementAInverser = (from element in e.EntityView.CurrentItems
                              where element.NoOrdre == elementCourant.NoOrdre - 1
                              select element).FirstOrDefault();
      SaisieParametrageLibelleReconnaissanceModule.InverserLibelles(elementCourant, elementAInverser);
      // Re-applies the sort so the view follows the swapped numbers.
      e.EntityView.AppliquerTris();
      var dataGrid = e.Parameter as ExtendedDataGrid;
      // Scrolling is done only when the command parameter is the labels grid with this name,
      // compared ignoring case.
      if (dataGrid != null && dataGrid.Name.Equals("x_iExtendedDataGrid_LibAuto", StringComparison.OrdinalIgnoreCase))
      {
        ((DataGrid)dataGrid).ScrollIntoView(elementCourant);
      }
    }

    #endregion MonterLibelleCommand

    #region DescendreLibelleCommand

    /// <summary>
    /// Registers DescendreLibelleCommand with the same kind of handlers as the move-up command.
    /// </summary>
    public static readonly ViewBase<ListOfEntities<LibelleAutomatique>>.ViewCommandProperty<SaisieParametrageLibelleReconnaissanceModule> DescendreLibelleCommandProperty = new ViewBase<ListOfEntities<LibelleAutomatique>>.ViewCommandProperty<SaisieParametrageLibelleReconnaissanceModule>("DescendreLibelleCommand", DescendreLibelleCommandProperty_Execute, DescendreLibelleCommandProperty_CanExecute, (CanExecuteTrigger)1);

    /// <summary>
    /// Descendre d'un libellé de reconnaissance
    /// </summary>
    [DependOn("CurrentItems.CurrentPosition")]
    [DependOn("CurrentItems.FilteredCount")]
    public ViewCommand DescendreLibelleCommand
    {
      // Re-evaluated when the current position or the filtered count changes.
      get
      {
        return GetValue<ViewCommand>(DescendreLibelleCommandProperty);
      }
    }

    /// <summary>
    /// Moving down requires a non-reference current row that is not the last filtered row, and a
    /// next row that is not a reference row, so a row never moves into the reference rows sorted at
    /// the end.
    /// </summary>
    private static void DescendreLibelleCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageLibelleReconnaissanceModule> e)
    {
      e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.EstEtalon && e.EntityView.CurrentItems.CurrentPosition + 1 < e.EntityView.CurrentItems.FilteredCount && !e.EntityView.CurrentItems[e.EntityView.CurrentItems.CurrentPosition + 1].EstEtalon;
    }

    /// <summary>
    /// Mirror of the move-up command: it swaps with the row numbered one more, then re-sorts and
    /// scrolls.
    /// </summary>
    private static void DescendreLibelleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageLibelleReconnaissanceModule> e)
    {
      LibelleAutomatiqueView elementCourant = e.EntityView.CurrentItems.CurrentItem;
      // Validation must pass before any NoOrdre is changed.
      if (!elementCourant.Validate(CultureInfo.CurrentCulture))
      {
        return;
      }
      // For example, a current row with NoOrdre 2 swaps with the row numbered 3, and after the
      // swap it holds 3.
      var elementAInverser = (from element in e.EntityView.CurrentItems
                              where element.NoOrdre == elementCourant.NoOrdre + 1
                              select element).FirstOrDefault();
      SaisieParametrageLibelleReconnaissanceModule.InverserLibelles(elementCourant, elementAInverser);
      // The swap alone does not move the row in the grid; re-sorting does.
      e.EntityView.AppliquerTris();
      var dataGrid = e.Parameter as ExtendedDataGrid;
      // Scrolling is limited to the grid with this exact name.
      if (dataGrid != null && dataGrid.Name.Equals("x_iExtendedDataGrid_LibAuto", StringComparison.OrdinalIgnoreCase))
      {
        ((DataGrid)dataGrid).ScrollIntoView(elementCourant);
      }

    }

    #endregion DescendreLibelleCommand

    #region DupliquerLibSaisieCommand

    /// <summary>
    /// Registers the duplication command with an execute handler only.
    /// </summary>
    public static readonly ViewBase<ListOfEntities<LibelleAutomatique>>.ViewCommandProperty<SaisieParametrageLibelleReconnaissanceModule> DupliquerLibSaisieCommandProperty = new ViewBase<ListOfEntities<LibelleAutomatique>>.ViewCommandProperty<SaisieParametrageLibelleReconnaissanceModule>("DupliquerLibSaisieCommand", DupliquerLibSaisieCommandProperty_Execute);

    /// <summary>
    /// Commande qui duplique les libellés de reconnaissance en libellés de saisie
    /// </summary>
    public ViewCommand DupliquerLibSaisieCommand
    {
      // Exposes the duplication command from its registered property.
      get
      {
        return GetValue<ViewCommand>(DupliquerLibSaisieCommandProperty);
      }
    }

    /// <summary>
    /// Runs only when rows are selected and any pending edits were saved or discarded; if the user
    /// cancels the save prompt, nothing is duplicated.
    /// </summary>
    private static void DupliquerLibSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageLibelleReconnaissanceModule> e)
    {
      if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItems.SelectedItems) && e.EntityView.SauvegarderSaisieAvecConfirmation())
      {
        e.EntityView.DupliquerLibAutoEnLibSaisie();
      }
    }

    /// <summary>
    /// Builds the confirmation text: one selected row is named by its LibellePiece, several are
    /// given by their count.
    /// </summary>
    private string GetMessageConfirmationDuplicationLibSaisie()
    {
      string message;
      if (this.CurrentItems.SelectedItems.Count == 1)
      {
        message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissanceForm.ConfirmationDuplication", this.CurrentItems.SelectedItems[0].LibellePiece);
      }
      else
      {
        message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissanceForm.ConfirmationDuplicationMultiple", this.CurrentItems.SelectedItems.Count);
      }

      return message;
    }

    /// <summary>
    /// After confirmation, sets EstLibelleSaisie on each selected row that is not yet an input
    /// label, then saves through the manager.
    /// </summary>
    private void DupliquerLibAutoEnLibSaisie()
    {
      // Any answer other than Yes leaves the rows unchanged and saves nothing.
      if (DialogBox.ShowMessage(GetMessageConfirmationDuplicationLibSaisie(), MessageBoxButton.YesNo, MessageBoxResult.Yes) == MessageBoxResult.Yes)
      {

        // Rows that already have EstLibelleSaisie set are skipped and not put into edit mode.
        foreach (var item in this.CurrentItems.SelectedItems)
        {
          if (item.EstLibelleSaisie == false)
          {
            // BeginEdit is called only when the row is not already being edited.
            if (!item.IsEditing)
            {
              item.BeginEdit();
            }
            //On force l'alimentation même si le lib de saisie était à vide
            item.EstLibelleSaisie = true;
          }

        }

        // A single save commits every flag set in the loop.
        Manager.SaveExecutedDefault(this);
      }
    }
    #endregion

    /// <summary>
    /// Permet d'inverser les libelles aux bonnes positions
    /// </summary>
    /// <param name="elementCourant">Le libelle courant</param>
    /// <param name="elementAInverser">Le libelle à inverser</param>
    public static void InverserLibelles(LibelleAutomatiqueView elementCourant, LibelleAutomatiqueView elementAInverser)
    {
      // The original order is kept before the current row is overwritten. For example, 3 and 2
      // become 2 and 3.
      int? noOrdreOrigine = elementCourant.NoOrdre;
      // The current row is closed with ForceEndEditOnAdding while the other row uses EndEdit; both
      // rows are edited in turn, not together.
      elementCourant.BeginEdit();
      elementCourant.NoOrdre = elementAInverser.NoOrdre;
      elementCourant.ForceEndEditOnAdding();
      elementAInverser.BeginEdit();
      elementAInverser.NoOrdre = noOrdreOrigine;
      elementAInverser.EndEdit();
    }

    /// <summary>
    /// Permet de déplacer les NoOrdre des libelles de reconnaissance.
    /// </summary>
    public void DeplacerNoOrdreLibelleAuto()
    {
      // Walks CurrentItems in their present order and numbers the non-reference rows from 1. For
      // example, rows A:1, B:3, reference, C:5 become A:1, B:2, reference unchanged, C:3.
      int noOrdre = 0;
      foreach (var item in this.CurrentItems)
      {
        if (!item.EstEtalon)
        {
          noOrdre++;
          // Only rows whose number actually changes are put into edit mode.
          if (item.NoOrdre != noOrdre)
          {
            item.BeginEdit();
            item.NoOrdre = noOrdre;
            item.EndEdit();
          }
        }
      }
    }

    /// <summary>
    /// Lance l'édition d'un libellé de reconnaissance.
    /// </summary>
    /// <param name="critereReconnaissance">Le libellé de reconnaissance à éditer.</param>
    public void EditeLibelleReconnaissance(LibelleAutomatique critereReconnaissance)
    {
      // A null criterion does nothing; otherwise a copy is opened in the creation dialog in
      // modification mode.
      if (critereReconnaissance != null)
      {
        // Copies the entity fields into a UI object. Two fields are renamed on the way:
        // AlimentationCommentaireEcri becomes AlimentationCommentaireEcriture and
        // CodeCompteEngagement becomes CompteEngagement.
        LibelleAutomatiqueUI libelleUI = new LibelleAutomatiqueUI
        {
          Id = critereReconnaissance.Id,
          DossierId = critereReconnaissance.DossierId,
          DomaineId = critereReconnaissance.DomaineId,
          LibellePiece = critereReconnaissance.LibellePiece,
          LibelleReconnaissance = critereReconnaissance.LibelleReconnaissance,
          CodeOperation = critereReconnaissance.CodeOperation,
          CodeOperationSEPA = critereReconnaissance.CodeOperationSEPA,
          CodeEtablissement = critereReconnaissance.CodeEtablissement,
          MontantMini = critereReconnaissance.MontantMini,
          MontantMaxi = critereReconnaissance.MontantMaxi,
          LibelleMouvement = critereReconnaissance.LibelleMouvement,
          NumeroMouvement = critereReconnaissance.NumeroMouvement,
          AlimentationCommentaireEcriture = critereReconnaissance.AlimentationCommentaireEcri,
          CodeCptTresorerie = critereReconnaissance.CodeCptTresorerie,
          SensSaisie = critereReconnaissance.SensSaisie,
          NumeroOperation = critereReconnaissance.NumeroOperation,
          EstCritereReconnaissance = critereReconnaissance.EstCritereReconnaissance,
          EstLibelleSaisie = critereReconnaissance.EstLibelleSaisie,
          CategorieDetecteeId = critereReconnaissance.CategorieDetecteeId,
          CategorieAlimenteeId = critereReconnaissance.CategorieAlimenteeId,
          CompteEngagement = critereReconnaissance.CodeCompteEngagement,
          TypeLibelle = critereReconnaissance.TypeLibelle,
          CodeJournal = critereReconnaissance.CodeJournal
        };

        // Complementary labels are duplicated one by one, so the dialog does not hold the entity's
        // own instances; a null list leaves the UI property unset.
        if (critereReconnaissance.LibellesComplementaires != null)
        {
          libelleUI.LibellesComplementaires = new List<LibelleComplementaire>();
          foreach (LibelleComplementaire lib in critereReconnaissance.LibellesComplementaires)
          {
            libelleUI.LibellesComplementaires.Add(LibelleComplementaireRules.DupliquerLibelleComplementaire(lib));
          }
        }

        // Passes this module, the default fiscal year and FonctionSauvegardeCallback, which the
        // dialog uses to write its changes back.
        ParamCreationLibelleAutomatiqueUI paramCreationLibelleUI = new ParamCreationLibelleAutomatiqueUI
        {
          parentModule = this,
          ModeUtilisationForm = ModeCreationLibelleAutomatique.Modification,
          LibelleAutomatique = libelleUI,
          ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
          UpdateDataHandler = FonctionSauvegardeCallback
        };

        // Opens the dialog modally through the form proxy's shared show command.
        Lanlavik.Windows.UIFormProxy<CreationLibelleAutomatiqueFormProxy>.ShowDialogCommand.Execute(paramCreationLibelleUI);
      }
    }

    /// <summary>
    /// Permet de mettre à jour un libellé
    /// </summary>
    /// <param name="critereModifie">Le libellé à mettre à jour</param>
    public BusinessResult FonctionSauvegardeCallback(LibelleAutomatique critereModifie)
    {
      //On recupère le résultat d'évènements qui pourrait survenir sur le code retour.
      BusinessResult result = new BusinessResult();
      // The changes are applied only when the current row is the criterion that was edited,
      // matched by Id; otherwise the row is left unchanged.
      LibelleAutomatiqueView newCritereView = this.CurrentItems.CurrentItem;
      if (newCritereView != null && critereModifie != null && critereModifie.Id.IsEqual(newCritereView.Id))
      {
        // Copies back every editable field except Id, DossierId, DomaineId and
        // EstCritereReconnaissance; no EndEdit is called here.
        newCritereView.BeginEdit();
        newCritereView.LibellePiece = critereModifie.LibellePiece;
        newCritereView.LibelleReconnaissance = critereModifie.LibelleReconnaissance;
        newCritereView.CodeOperation = critereModifie.CodeOperation;
        newCritereView.CodeOperationSEPA = critereModifie.CodeOperationSEPA;
        newCritereView.CodeEtablissement = critereModifie.CodeEtablissement;
        newCritereView.MontantMini = critereModifie.MontantMini;
        newCritereView.MontantMaxi = critereModifie.MontantMaxi;
        newCritereView.LibelleMouvement = critereModifie.LibelleMouvement;
        newCritereView.NumeroMouvement = critereModifie.NumeroMouvement;
        newCritereView.AlimentationCommentaireEcri = critereModifie.AlimentationCommentaireEcri;
        newCritereView.CodeCptTresorerie = critereModifie.CodeCptTresorerie;
        newCritereView.SensSaisie = critereModifie.SensSaisie;
        newCritereView.NumeroOperation = critereModifie.NumeroOperation;
        newCritereView.EstLibelleSaisie = critereModifie.EstLibelleSaisie;
        newCritereView.CategorieDetecteeId = critereModifie.CategorieDetecteeId;
        newCritereView.CategorieAlimenteeId = critereModifie.CategorieAlimenteeId;
        newCritereView.CodeCompteEngagement = critereModifie.CodeCompteEngagement;
        newCritereView.TypeLibelle = critereModifie.TypeLibelle;
        newCritereView.CodeJournal = critereModifie.CodeJournal;
        // Replaces the complementary labels entirely with duplicates of those returned by the
        // dialog; a null list leaves them empty.
        newCritereView.LibellesComplementaires.Clear();
        if (critereModifie.LibellesComplementaires != null)
        {
          foreach (LibelleComplementaire lib in critereModifie.LibellesComplementaires)
          {
            newCritereView.LibellesComplementaires.AddEntity(LibelleComplementaireRules.DupliquerLibelleComplementaire(lib));
          }
        }

      }
      // The result is created at the start and nothing in this method adds to it.
      return result;
    }

    /// <summary>
    /// Tri des libellés auto
    /// </summary>
    public override void AppliquerTris()
    {
      // Clearing first prevents sort keys from accumulating on repeated calls.
      CurrentItems.SortDescriptions.Clear();
      // Ascending on the boolean puts non-reference rows (false) before reference rows (true),
      // which the move commands depend on.
      CurrentItems.SortDescriptions.Add(new SortDescription("EstEtalon", ListSortDirection.Ascending));
      // Inside each group the rows follow NoOrdre.
      CurrentItems.SortDescriptions.Add(new SortDescription("NoOrdre", ListSortDirection.Ascending));
    }


    /// <summary>
    /// Filtre pour lib auto
    /// </summary>
    /// <param name="e"></param>
    protected override bool FiltrerLibelle(PreviewFilterEventArgs<LibelleAutomatiqueView> e)
    {
      // With an empty search field every row is shown.
      if (!EnumerableHelper.IsNullOrEmpty(ChampRecherche))
      {
        // Case-insensitive substring match, using the current culture, on LibellePiece or
        // LibelleReconnaissance; an empty field never matches. For example, "vir" matches
        // "Virement".
        return ((!EnumerableHelper.IsNullOrEmpty(e.EntityView.LibellePiece) && e.EntityView.LibellePiece.ToUpper(CultureInfo.CurrentCulture).Contains(ChampRecherche.ToUpper(CultureInfo.CurrentCulture))) || (!EnumerableHelper.IsNullOrEmpty(e.EntityView.LibelleReconnaissance) && e.EntityView.LibelleReconnaissance.ToUpper(CultureInfo.CurrentCulture).Contains(ChampRecherche.ToUpper(CultureInfo.CurrentCulture))));
      }
      return true;
    }

    /// <summary>
    /// Sets AlimentationCommentaireEcri on the filtered rows the user has Update rights on; other
    /// rows are skipped. No EndEdit is called, so the changes stay as pending edits.
    /// </summary>
    public void ModifierCommentaireSurTousLibelles(bool nouvelleValeur)
    {
      foreach (var libelle in CurrentItems.GetFilteredCollection())
      {
        if (libelle.DroitLibelleAuto == RightType.Update)
        {
          libelle.BeginEdit();
          libelle.AlimentationCommentaireEcri = nouvelleValeur;
        }
      }
    }

    #region Sauvegarde

    /// <summary>
    /// Permet de sauvegarder la liste de saisie si l'utilisateur a effectué des modifications.
    /// </summary>
    /// <returns>False si l'utilisateur a annulé l'opération.</returns>
    private bool SauvegarderSaisieAvecConfirmation()
    {
      // When the list is not being edited, the result is true and no prompt is shown.
      bool ok = true;
      if ((CurrentItems).IsEditing)
      {

        // Yes saves and No discards the pending edits; any other answer returns false so that the
        // caller stops.
        switch (DialogBox.ShowApplyUpdates())
        {
          case MessageBoxResult.Yes:
            Manager.SaveExecutedDefault(this);
            break;
          case MessageBoxResult.No:
            Manager.CancelExecutedDefault(this);
            break;
          default:
            ok = false;
            break;
        }
      }

      return ok;
    }

    #endregion

  }
  #endregion SaisieParametrageLibelleReconnaissanceModule
}
