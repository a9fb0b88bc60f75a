/*
 * Maintains the list of cash payment-method settings for the dossier and domain of the default
 * entry context, sorted by Libelle. OnInitialized and the refresh handler both call
 * LoadExecutedDefault, while the LoadExecuted handler fills the entities from the service. Saving
 * sends the added, modified and deleted entities to the service in one call. EstModale switches
 * the window title, two visibilities and the required right between a read-only modal use and an
 * editable main-window use; the derived properties are marked as depending on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;

using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Rights;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
  /// <summary>
  /// Module de l'ecran de saisie des paramètres de mode de règlement caisse
  /// </summary>
  public class SaisieParametreCaisseModeReglementModule : UIListModule<ModeReglementCaisse, ModeReglementCaisseView>
  {
    /// <summary>
    /// Indique si la fenêtre est modale.
    /// </summary>
    public Boolean EstModale { get; set; }

    /// <summary>
    /// Titre de la fenêtre de saisie.
    /// </summary>    
    [DependOn("EstModale")]
    public String TitreFenetre
    {
      get
      {
        // Two resource keys that differ only by the Modal suffix: modal gives FormTitleModal,
        // otherwise FormTitle.
        if (EstModale)
          return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglementForm.FormTitleModal");
        else
          return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieParametreCaisseModeReglementForm.FormTitle");
      }
    }

    /// <summary>
    /// Element invisible sur la fenêtre principale.
    /// </summary>
    [DependOn("EstModale")]
    public Visibility VisibleSurPrincipale
    {
      get
      {
        // Always the opposite of VisibleSurModale, so exactly one of the two groups of elements is
        // shown.
        return EstModale ? Visibility.Collapsed : Visibility.Visible;
      }
    }

    /// <summary>
    /// Element visible sur la fenêtre modale.
    /// </summary>
    [DependOn("EstModale")]
    public Visibility VisibleSurModale
    {
      get
      {
        return EstModale ? Visibility.Visible : Visibility.Collapsed;
      }
    }

    /// <summary>
    /// Droit
    /// </summary>
    [DependOn("EstModale")]
    public RightType DroitConsultation
    {
      get
      {
        // A modal opening needs only ReadOnly, while the main window needs Update.
        return EstModale ? RightType.ReadOnly : RightType.Update;
      }
    }

    /// <summary>
    /// Nom de la propriété pour le Titre de la fenêtre.
    /// </summary>
    public static readonly ViewBase<ListOfEntities<ModeReglementCaisse>>.ViewValueProperty<SaisieParametreCaisseModeReglementModule, String> TitreFenetreProperty
      = new ViewValueProperty<SaisieParametreCaisseModeReglementModule, String>("TitreFenetre");
    /// <summary>
    /// Constructeur
    /// </summary>
    public SaisieParametreCaisseModeReglementModule()
    {
      ((UIModuleManager)Manager).SaveExecuted += this.Manager_SaveExecuted;
      // LoadExecuted and RefreshExecuted are wired here next to SaveExecuted, which needs the
      // UIModuleManager cast.
      Manager.LoadExecuted += this.Manager_LoadExecuted;
      ((UIModuleManager)Manager).RefreshExecuted += this.Manager_RefreshExecuted;
      // Clearing first makes Libelle the only sort key, ascending.
      this.CurrentItems.SortDescriptions.Clear();
      this.CurrentItems.SortDescriptions.Add(new SortDescription() { Direction = ListSortDirection.Ascending, PropertyName = "Libelle" });
    }

    void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
    {
      // A refresh reloads the list through the same default loading path that OnInitialized uses.
      base.Manager.LoadExecutedDefault(this);
    }

    void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
    {
      // The query uses both the dossier id and the domain id of the default entry context.
      BusinessResult<List<ModeReglementCaisse>> result = ServiceProviderHelper<ICaisseParametrageModeReglementService>.Instance
                                                            .ChargerListeParametresModeReglement(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
      // On a failed check or a null value the entities are not reloaded.
      if (CheckBusinessResult(result) && result.Value != null)
      {
        this.CurrentEntities.LoadFrom(result.Value);
      }
    }

    void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      // ToList takes copies of the added, modified and deleted entities at the moment of saving
      // and sends them in a single call.
      BusinessResult resultSave = ServiceProviderHelper<ICaisseParametrageModeReglementService>.Instance
                                     .EnregistrerParametresModeReglement(this.AddedEntities.ToList(), this.ModifiedEntities.ToList(), this.DeletedEntities.ToList());

      this.CheckBusinessResult(resultSave);
    }

    /// <summary>
    /// Traitement effectué juste avant l'ouverture de la fenêtre.
    /// </summary>
    public override void OnInitialized()
    {
      base.OnInitialized();
      // The list is loaded only after base initialization has run.
      base.Manager.LoadExecutedDefault(this);
    }
  }
}
