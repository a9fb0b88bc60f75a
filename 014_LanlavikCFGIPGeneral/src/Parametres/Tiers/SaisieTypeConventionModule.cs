using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConvention;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
  /// <summary>
  /// Module de la fiche de saisie des Type de convention
  /// </summary>
  public class SaisieTypeConventionModule : CFGIPListAvecFiltreModule<TypeConvention, TypeConventionView, FiltreTypeConvention, FiltreTypeConventionView>
  {
    #region Constructeur

    /// <summary>
    /// Each item is saved on its own and the user confirms before each save.
    /// </summary>
    public SaisieTypeConventionModule() : base(new UIModuleOption[]
    {
      UIListModuleOptions.ItemSaveMode,
      UIListModuleOptions.ItemSaveConfirm
    })
    {
      // s'abonne à l'événement SaveExecuted appelé au moment ou l'enregistrement de la liste est validé
      Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);

      // permet de rafraichir le filtre quand on fait add
      CurrentItemsProperty.AddItem += new EventHandler<AddItemEventArgs<TypeConventionView>>(CurrentItemsProperty_AddItem);

      // Any change to a filter criterion marks the filter as modified but not yet applied.
      FiltreTypeConventionView.DateDebutProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreTypeConvention, FiltreTypeConventionView, DateTime?>>(DateDebutProperty_Changed);
      FiltreTypeConventionView.DateFinProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<FiltreTypeConvention, FiltreTypeConventionView, DateTime?>>(DateFinProperty_Changed);

      // s'abonne aux évènements ItemsChanged des listes du filtre
      FiltreTypeConventionView.ListeFormatEDIProperty.ItemsChanged += new EventHandler<PrimitiveItemsChangedEventArgs<FormatEDI>> (ListeFormatEDIProperty_ItemsChanged);
      FiltreTypeConventionView.ListeTypeFluxProperty.ItemsChanged += new EventHandler<PrimitiveItemsChangedEventArgs<TypeFlux>>(ListeTypeFluxProperty_ItemsChanged);

      // permet de pouvoir modifier le contenu du message de confirmation de suppression
      CurrentItemsProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<TypeConventionView>>(CurrentItemsProperty_PreviewDeleteItems);
      CurrentItemsProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<TypeConventionView>>(CurrentItemsProperty_DeleteRequestMessage);
    }
    #endregion

    #region OnCreationTypeConvention
    /// <summary>
    /// Raised when a row is added so the form can focus the Code field.
    /// </summary>
    private event EventHandler _onCreationTypeConvention;
    /// <summary>
    /// Evénement pour mettre le focus sur le champ Code
    /// </summary>
    public event EventHandler OnCreationTypeConvention
    {
      add { _onCreationTypeConvention += value; }
      remove { _onCreationTypeConvention -= value; }
    }
    #endregion

    #region Événement DeleteRequestMessage

    /// <summary>
    /// Permet de modifier le contenu du message de confirmation de suppression
    /// </summary>
    private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<TypeConventionView> e)
    {
      // Only a single deletion names the entry in the message; several deletions get a generic
      // text.
      if (e.DeleteItems.Count == 1)
      {
        e.Message = ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ConfirmerSuppression", e.DeleteItems[0].Libelle);
      }
      else
      {
        e.Message = ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ConfirmerSuppressionMultiple");
      }
    }
    #endregion

    #region Événement PreviewDeleteItems

    /// <summary>
    /// Evénement forçant la vérification de la suppression des type convention avant de les supprimer
    /// </summary>
    private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TypeConventionView> e)
    {
      // Vérification de la suppression uniquement si il y a des éléments supprimés
      if (!DeletedEntities.IsNullOrEmpty())
      {
        // Setting Handled cancels the deletion when any deleted entry is still in use or the check
        // fails.
        e.Handled = !CheckBusinessResult(VerifierTypeConventionSuppression());
      }      
    }
    #endregion

    #region CreerFiltreEntity

    /// <summary>
    /// Création du filtre
    /// </summary>
    /// <returns>Retourne le filtre créé (et initialisé) pour cette vue.</returns>
    protected override FiltreTypeConvention CreerFiltreEntity()
    {
      // Lists start empty rather than null so the filter views can add items to them directly.
      return new FiltreTypeConvention()
      {
        ListeFormatEDI = new List<FormatEDI>(),
        ListeTypeFlux = new List<TypeFlux>()
      };
    }
    #endregion

    #region OnInitialized

    public override void OnInitialized()
    {
      base.OnInitialized();

      // A null filter loads every agreement type.
      ChargerListeTypeConvention(null);

      // The refresh is deferred so clearing and adding the sort triggers one re-sort, not two.
      using (CurrentItems.DeferRefresh())
      {
        CurrentItems.SortDescriptions.Clear();
        CurrentItems.SortDescriptions.Add(new SortDescription(TypeConventionView.CodeProperty.Name, ListSortDirection.Ascending));
      }
      // Selects the first row by code, so the Description panel shows an entry on opening.
      CurrentItems.MoveCurrentToFirst();

    }
    #endregion

    #region ChargerListeTypeConvention

    private void ChargerListeTypeConvention(FiltreTypeConvention filtre)
    {
      BusinessResult<List<TypeConvention>> result = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeTypeConvention(filtre);
      // On failure or a null value the current list is kept as it is.
      if (CheckBusinessResult(result) && result.Value != null)
      {
        CurrentEntities.LoadFrom(result.Value);
      }
    }
    #endregion

    #region PositionnerSurChampsCode

    /// <summary>
    /// Permet de mettre le focus sur le champ Code
    /// </summary>
    private void PositionnerSurChampsCode()
    {
      _onCreationTypeConvention?.Invoke(this, new EventArgs());
    }
    #endregion

    #region Événement AddItem

    /// <summary>
    /// Événement permettant de se positionner sur le champ Code lors de l'appui sur le bouton Ajouter
    /// </summary>
    private void CurrentItemsProperty_AddItem(object sender, AddItemEventArgs<TypeConventionView> e)
    {
      PositionnerSurChampsCode();
    }
    #endregion

    #region Evénement SaveExecuted

    /// <summary>
    /// Evénement permettant d'enregistrer les type de convention
    /// </summary>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      // Only the ids of deleted entries are sent, while added and modified entries are sent whole.
      IEnumerable<Guid> suppressionsTypesConv = DeletedEntities.Select(typeConv => typeConv.Id);
      BusinessResult result = ServiceProviderHelper<IParametresTiersService>.Instance.EnregistrerTypeConvention(AddedEntities, ModifiedEntities, suppressionsTypesConv);
      if (CheckBusinessResult(result))
      {
        // The cache is invalidated only after a successful save, so other screens reread the types
        // from the service.
        InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).InvalideCacheTypeConvention();
      }
    }
    #endregion

    #region ItemsChanged

    private void ListeTypeFluxProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<TypeFlux> e)
    {
      // Information marks the filter as changed and not applied; None marks it as applied.
      FiltreNotification = DataInformationBlockDisplayMode.Information;
    }
    private void ListeFormatEDIProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<FormatEDI> e)
    {
      FiltreNotification = DataInformationBlockDisplayMode.Information;
    }
    #endregion

    #region Notification du filtre

    private void DateFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreTypeConvention, FiltreTypeConventionView, DateTime?> e)
    {
      FiltreNotification = DataInformationBlockDisplayMode.Information;
    }
    private void DateDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreTypeConvention, FiltreTypeConventionView, DateTime?> e)
    {
      FiltreNotification = DataInformationBlockDisplayMode.Information;
    }

    public static readonly ViewValueProperty<SaisieTypeConventionModule, DataInformationBlockDisplayMode> FiltreNotificationProperty = new ViewValueProperty<SaisieTypeConventionModule, DataInformationBlockDisplayMode>("FiltreNotification");

    /// <summary>
    /// Indique si la présence d'un filtre est affichée
    /// </summary>
    public DataInformationBlockDisplayMode FiltreNotification
    {
      get { return GetValue(FiltreNotificationProperty); }
      set { SetValue(FiltreNotificationProperty, value); }
    }
    #endregion

    #region OngletDescriptionSelectionne

    public static readonly ViewValueProperty<SaisieTypeConventionModule, bool> OngletDescriptionSelectionneProperty = new ViewValueProperty<SaisieTypeConventionModule, bool>("OngletDescriptionSelectionne");

    /// <summary>
    /// Indique si l'onglet "Description" est sélectionné
    /// </summary>
    public bool OngletDescriptionSelectionne
    {
      get { return GetValue(OngletDescriptionSelectionneProperty); }
      set { SetValue(OngletDescriptionSelectionneProperty, value); }
    }
    #endregion

    #region Commandes filtre

    public static readonly ViewCommandProperty<SaisieTypeConventionModule> EffacerFiltreCommandProperty = new ViewCommandProperty<SaisieTypeConventionModule>("EffacerFiltreCommand", EffacerFiltreCommandProperty_Execute);

    /// <summary>
    /// Commande permettant de vider les champs du filtre
    /// </summary>
    public ViewCommand EffacerFiltreCommand
    {
      get { return GetValue(EffacerFiltreCommandProperty); }
    }

    private static void EffacerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieTypeConventionModule> e)
    {
      // An applied filter is marked as changed, because clearing it does not reload the list; the
      // list stays as it is until the filter is applied again.
      if (e.EntityView.FiltreNotification.HasFlag(DataInformationBlockDisplayMode.None))
      {
        e.EntityView.FiltreNotification = DataInformationBlockDisplayMode.Information;
      }

      // New empty lists replace the old ones, so the filter lists are never left null.
      e.EntityView.Filtres.ListeFormatEDI = new List<FormatEDI>();
      e.EntityView.Filtres.ListeTypeFlux = new List<TypeFlux>();
      e.EntityView.Filtres.DateDebut = null;
      e.EntityView.Filtres.DateFin = null;
    }

    /// <summary>
    /// F5 also applies the filter.
    /// </summary>
    public static readonly ViewCommandProperty<SaisieTypeConventionModule> AppliquerFiltreCommandProperty = new ViewCommandProperty<SaisieTypeConventionModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute, new ExtendedKeyGesture(Key.F5));

    /// <summary>
    /// Commande permettant de lancer la recherche des types de convention en fonction des paramètres présents dans le filtre
    /// </summary>
    public ViewCommand AppliquerFiltreCommand
    {
      get { return GetValue(AppliquerFiltreCommandProperty); }
    }

    private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieTypeConventionModule> e)
    {
      // UpdatingEntity is the entity being edited in the filter, so unsaved filter entries are
      // used.
      e.EntityView.ChargerListeTypeConvention(e.EntityView.Filtres.UpdatingEntity);
      e.EntityView.FiltreNotification = DataInformationBlockDisplayMode.None;
    }
    #endregion

    #region TypeConventionSupprimable

    private BusinessResult VerifierTypeConventionSuppression()
    {
      // With no deleted entries this empty result is returned, and the deletion goes ahead unless
      // CheckBusinessResult rejects an empty result.
      BusinessResult<bool> result = new BusinessResult<bool>();

      foreach (TypeConvention typeConv in DeletedEntities)
      {
        // Each call replaces the previous result, so only the last checked entry's result is
        // returned.
        result = ServiceProviderHelper<IParametresTiersService>.Instance.EstTypeConventionSupprimable(typeConv.Id);
        // A failed call is treated the same as an entry still in use.
        if (!result.IsSuccess || !result.Value)
        {
          result.AddError(BusinessErrorKindsCFGIP.SqlPrimaryKey, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurSuppression", typeConv.Libelle);
          // The check stops at the first entry that cannot be deleted, so the error names only
          // that entry.
          break;
        }
      }

      return result;
    }
    #endregion

    #region DroitSaisie

    /// <summary>
    /// gère les droits de l'onglet atttibution du type de convention
    /// </summary>
    [DependOn("CurrentItems.CurrentItem.IsAdding")]
    public RightType ModificationRightType
    {
      get {
        // A row being added gets Modification; an existing row gets Initialization, which limits
        // which fields can be edited.
        if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.IsAdding)
        {
          return RightType.Update;
        }
        else
        {
          return RightType.None;
        }
      }
    }

    /// <summary>
    /// gère les droits de la fiche de saisie
    /// </summary>
    [DependOn("CurrentItems.Count")]
    public RightType DroitSaisie
    {
      get
      {
        if (CurrentItems != null)
        {
          // An empty list gives Initialization, so entry is limited until at least one row exists.
          return (CurrentItems.Count == 0) ? RightType.None : RightType.Update;
        }
        else
        {
          return RightType.None;
        }
      }
    }
    #endregion
  }
}
