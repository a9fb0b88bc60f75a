/*
 * Lists the saved views of one window in a read-only list module, marks the view in use, and lets
 * the user choose or reset the default view. ChargerVues fills CurrentEntities from the view data
 * provider. In an etalon dossier it loads every view and keeps those of the window; otherwise the
 * provider filters by window and collaborator. It then flags the current view and shows the
 * comment column only when a view has a comment. Both commands write through IVueService, update
 * the providers' cached defaults, and reload with VueEncours, so VueEncours must be set before
 * either command runs.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.ServiceModel;
    using System.Xml.Serialization;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Progiciel.ServiceModel;

    /// <summary>
    /// Représente le module charger VUE
    /// </summary>
    public class ChargerVueModule : UIListModule<VueUI, VueUIView>
    {
        #region champs privés

        /// <summary>
        /// Data Provider des vues
        /// </summary>
        private VueUIDataProvider _dataProviderVueUi;

        /// <summary>
        /// Data Provider des vue par défaut d'un utilisateur
        /// </summary>
        private VueDefautUtilisateurDataProvider _dataProviderVueDefaut;

        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient ou définit la vue sélectionné
        /// </summary>
        public VueUI VueSelectionnee { get; set; }

        /// <summary>
        /// Obtient ou définit la vue en cours
        /// </summary>
        public Vue VueEncours { get; set; }

        /// <summary>
        /// Obtient le Data Provider des vues
        /// </summary>
        private VueUIDataProvider DataProviderVueUi
        {
            get
            {
                // The provider is built on first read through InstanceFor with its Description,
                // then reused from the backing field; ChargerVues and the command handlers reach
                // it only through this getter.
                if (this._dataProviderVueUi == null)
                {
                    this._dataProviderVueUi = this.InstanceFor<VueUIDataProvider>(VueUIDataProvider.Description);
                }

                return this._dataProviderVueUi;
            }
        }

        /// <summary>
        /// Obtient le Data Provider des vue par défaut de l'utilisateur
        /// </summary>
        private VueDefautUtilisateurDataProvider DataProviderVueDefaut
        {
            get
            {
                // Built lazily in the same way; only the two command handlers use it, to rewrite
                // the cached default view of a window.
                if (this._dataProviderVueDefaut == null)
                {
                    this._dataProviderVueDefaut = this.InstanceFor<VueDefautUtilisateurDataProvider>(VueDefautUtilisateurDataProvider.Description);
                }

                return this._dataProviderVueDefaut;
            }
        }

        /// <summary>
        /// Obtient ou définit la colonne commentaire
        /// </summary>
        public RightType ColonneCommentaireRightType
        {
            get
            {
                // The four RightType values live in view value properties declared at the end of
                // the class, not in the fields; setting one is how the module hides a column or
                // shows it read-only.
                return this.GetValue(ColonneCommentaireRightTypeProperty);
            }

            set
            {
                this.SetValue(ColonneCommentaireRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la colonne collaboratif
        /// </summary>
        public RightType ColonneCollaboratifRightType
        {
            get
            {
                return this.GetValue(ColonneCollaboratifRightTypeProperty);
            }

            set
            {
                this.SetValue(ColonneCollaboratifRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la colonne vue par défaut d'un dossier
        /// </summary>
        public RightType EstDefautRightType
        {
            get
            {
                return this.GetValue(EstDefautRightTypeProperty);
            }

            set
            {
                this.SetValue(EstDefautRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la colonne vue par défaut d'un utilisateur
        /// </summary>
        public RightType EstDefautCollaboratifRightType
        {
            get
            {
                return this.GetValue(EstDefautCollaboratifRightTypeProperty);
            }

            set
            {
                this.SetValue(EstDefautCollaboratifRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Obtient  la commande de définition par défaut
        /// </summary>
        public ViewCommand DefinirParDefautCommand
        {
            get
            {
                // There is no setter: the command comes from DefinirParDefautCommandProperty,
                // which binds its Execute and CanExecute handlers.
                return this.GetValue(DefinirParDefautCommandProperty);
            }
        }

        /// <summary>
        /// Obtient  la commande de restauration par défaut
        /// </summary>
        public ViewCommand RetablirParDefautCommand
        {
            get
            {
                return this.GetValue(RetablirParDefautCommandProperty);
            }
        }
        #endregion

        #region métodes publiques

        /// <summary>
        /// Permet de charger les vues en fonction d'une vue donnée
        /// </summary>
        /// <param name="vueEnCours">vue en cours</param>
        public void ChargerVues(Vue vueEnCours)
        {
            Wait.ShowWaitStatus();
            // This empty result is replaced in both branches before it is read; vueEnCours must
            // not be null since its CodeFenetre and Id are read below.
            BusinessResult<List<VueUI>> resultatUI = new BusinessResult<List<VueUI>>();

            // For an etalon dossier the request carries an empty filter, so views of all users
            // come back and only the window code is matched here in memory.
            if (this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)//on est en consultation des vues d'un dossier Etalon on ramène toutes les vue pour chaque utilisateur
            {
                resultatUI = this.DataProviderVueUi.ChargerVuesUI(new FiltreVue());

                if (this.CheckBusinessResult(resultatUI))
                {
                    // string.Equals compares ordinally, so a window code that differs only by
                    // letter case is left out.
                    List<VueUI> vues = resultatUI.Value.Where(v => string.Equals(v.CodeFenetre, vueEnCours.CodeFenetre))
                        .ToList();
                    // If CheckBusinessResult fails, the list is not reloaded and keeps its
                    // previous content, which the marking and column steps below then use.
                    this.CurrentEntities.LoadFrom(vues.ToList().OrderBy(v => v.Code).ToList());
                }
            }
            else
            {
                // Outside an etalon dossier the provider receives both the window code and the
                // current collaborator login, so the selection is made by the provider rather than
                // here.
                resultatUI = this.DataProviderVueUi.ChargerVuesUI(new FiltreVue() { CodeFenetre = vueEnCours.CodeFenetre, LoginUtilisateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur });

                if (this.CheckBusinessResult(resultatUI))
                {
                    this.CurrentEntities.LoadFrom(resultatUI.Value.OrderBy(v => v.Code).ToList());
                }
            }

            // Ids are compared through GuidHelper; only the first match is flagged, and when none
            // matches no row is marked current.
            List<VueUIView> vueCourante = this.CurrentItems.Where(v => GuidHelper.IsEqual(v.Id, vueEnCours.Id)).ToList();

            if (vueCourante.HasElement())
            {
                vueCourante[0].EstCourante = true;
            }

            // Example: three views where one has comment "x" gives ReadOnly; all null or "" gives
            // Hidden. A comment of spaces only counts as present, since IsNullOrEmpty is used.
            if (this.CurrentItems.Where(item => !String.IsNullOrEmpty(item.Commentaire)).HasElement())
            {
                this.ColonneCommentaireRightType = RightType.ReadOnly;
            }
            else
            {
                this.ColonneCommentaireRightType = RightType.Hidden;
            }
        }
        #endregion

        #region constructeurs
        /// <summary>
        /// Static constructor
        /// </summary>
        static ChargerVueModule()
        {
            // The static constructor attaches the message handler once for the type, not once per
            // module instance.
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChargerVueModule"/> class.
        /// </summary>
        public ChargerVueModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
            // The preview handler refuses a deletion by setting e.Handled; it is attached each
            // time a module is constructed.
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            // Sorting by Code ascending keeps the display order after later loads and deletions.
            this.CurrentItems.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
            // Selection changes must reach the default command, whose CanExecute is only
            // re-evaluated on explicit refresh.
            this.CurrentItems.SelectionChanged += this.CurrentItems_SelectionChanged;
            // After a view is deleted, the comment column is re-evaluated on the rows that remain.
            VueUIView.VueUIViewInstance.Delete += this.VueUIViewInstance_Delete;

            // Worked cases: Individuel gives collaborative ReadOnly, EstDefaut ReadOnly,
            // EstDefautCollaboratif Hidden, and the later block is skipped. ClientCollaboratif
            // with a collaborator id gives collaborative ReadOnly, EstDefaut Hidden,
            // EstDefautCollaboratif ReadOnly. Any other case gives collaborative Hidden with the
            // same two default columns.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel)
            {
                this.ColonneCollaboratifRightType = RightType.ReadOnly;
                this.EstDefautRightType = RightType.ReadOnly;
                this.EstDefautCollaboratifRightType = RightType.Hidden;
            }
            else
            {
                // Both the mode and a non-null collaborator id are needed to show the
                // collaborative column.
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ClientCollaboratif
                    && UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur != null)
                {
                    this.ColonneCollaboratifRightType = RightType.ReadOnly;
                }
                else
                {
                    this.ColonneCollaboratifRightType = RightType.Hidden;
                }
            }

            // Only non-Individuel modes enter here; they show the per-user default column in place
            // of the dossier default column.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Individuel)
            {
                this.EstDefautRightType = RightType.Hidden;
                this.EstDefautCollaboratifRightType = RightType.ReadOnly;
            }
        }
        #endregion

        #region Evenements

        /// <summary>
        /// Permet de gérer le flag ColonneCommentaire pour qu'il soit cohérant avec les vues en base 
        /// </summary>
        /// <param name="sender">L'objet ayant levé l'évènement</param>
        /// <param name="e">Les informations sur l'évènement</param>
        private void VueUIViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<VueUI, VueUIView> e)
        {
            // Same rule as the end of ChargerVues, applied to the rows left after the deletion.
            if (this.CurrentItems.Where(item => !String.IsNullOrEmpty(item.Commentaire)).HasElement())
            {
                this.ColonneCommentaireRightType = RightType.ReadOnly;
            }
            else
            {
                this.ColonneCommentaireRightType = RightType.Hidden;
            }
        }

        /// <summary>
        /// Refuses a deletion when the view was created by another collaborator, or belongs to
        /// another dossier. When the client domain id is 101 it also refuses when only one view is
        /// listed or the view is a default. Refusal is signalled by e.Handled.
        /// </summary>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<VueUIView> e)
        {
            // Each item of the request is checked in turn; checking stops after the first item
            // that is refused.
            foreach (VueUIView currentItem in e.DeleteItems)
            {
                // e.Handled is only tested at the start of each pass, so for a single item every
                // failing check below still shows its own message.
                if (e.Handled)
                {
                    break;
                }

                // A view with no creator login skips the creator check entirely.
                if (!string.IsNullOrWhiteSpace(currentItem.LoginCreateur))
                {
                    if (!string.Equals(currentItem.LoginCreateur, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur))
                    {
                        DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.ChargerVueForm.SupressionImpossibleCreateur", MessageBoxButton.OK);
                        e.Handled = true;
                    }
                }

            
                // A null DossierId passes; a non-null one must equal the current dossier id.
                if (currentItem.DossierId!=null && !GuidHelper.IsEqual(currentItem.DossierId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
                {
                    DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.ChargerVueForm.SupressionImpossibleEtalon", MessageBoxButton.OK);
                    e.Handled = true;
                }

                // The two checks below apply only when ClientContext's domain id equals 101.
                if (ClientContext.Current.DomainId == 101)
                {
                    // This counts the whole list, not the request: with one view listed, deleting
                    // it is refused.
                    if (this.CurrentItems.Count == 1)
                    {
                        DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.ChargerVueForm.SupressionImpossibleDerniereVueStandard", MessageBoxButton.OK);
                        e.Handled = true;
                    }

                    // The nullable flags are compared with true, so a null flag counts as not
                    // default.
                    if (currentItem.EstDefaut == true || currentItem.EstDefautCollaboratif == true)
                    {
                        DialogBox.ShowMessage("ComptaGenerale.Transverses.Vues.ChargerVueForm.SupressionImpossibleVueStandardDefaut", MessageBoxButton.OK);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// évènement de changement de sélection dans les vues
        /// </summary>
        /// <param name="sender">objet l'ayant déclenché</param>
        /// <param name="e">NotifyCollectionChangedEventArgs</param>
        private void CurrentItems_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The command uses an explicit CanExecute trigger, so it is refreshed here for its
            // enabled state to follow the selection.
            this.DefinirParDefautCommand.Refresh();
            // Only the first newly selected item is kept; a pure deselection leaves
            // VueSelectionnee unchanged.
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                this.VueSelectionnee = (e.NewItems[0] as VueUIView).Entity;
            }
        }

        /// <summary>
        /// Gère l'affichage du message de suppression :
        ///  - si plusieurs objets à supprimer on affiche le message de suppression multiple par défaut
        ///  - sinon on renseigne le message avec le code de l'objet à supprimer
        /// </summary>
        /// <param name="sender">objet l'ayant déclenché</param>
        /// <param name="e">ViewListPropertyDeleteRequestMessageEventArgs</param>
        private static void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<VueUIView> e)
        {
            if (e.DeleteItems.HasOnlyOneElement())
            {
                e.Message = ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Transverses.Vues.ChargerVueForm.Suppression",
                    e.DeleteItems[0].Code);
            }
        }

        /// <summary>
        /// Evenement lié à la propriete <see cref="DefinirParDefautCommand"/>
        /// </summary>
        /// <param name="sender">objet l'ayant déclenché</param>
        /// <param name="e">ViewCommandCanExecuteEventArgs</param>
        private static void DefinirParDefautCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ChargerVueModule> e)
        {
            // Enabled as soon as one row is selected; Execute works on the first selected row
            // only.
            e.CanExecute = e.EntityView.CurrentItems.SelectedItems.HasElement();
        }

        /// <summary>
        /// Evenement lié à la propriete <see cref="DefinirParDefautCommand"/>
        /// </summary>
        /// <param name="sender">objet l'ayant déclenché</param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void DefinirParDefautCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ChargerVueModule> e)
        {
            Wait.ShowWaitStatus();
            // Nothing else happens unless the manager's default save reports success.
            if (e.EntityView.Manager.SaveExecutedDefault(sender))
            {
                // In an etalon dossier the default flag is stored on the view itself; otherwise a
                // per-user default record is written for the window.
                if (e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
                {
                    VueUIView item = e.EntityView.CurrentItems.SelectedItems[0];
                    List<Guid> guids = new List<Guid>();
                    guids.Add(item.Id);
                    // The full view is reloaded by id from the service, so the save sends a
                    // complete entity rather than the grid row.
                    var resultatRecherche = ServiceProviderHelper<IVueService>.Instance.ChargerVuesParId(guids);

                    // A failed, null or empty result ends the command without saving.
                    if (e.EntityView.CheckBusinessResult(resultatRecherche) && resultatRecherche.Value != null && resultatRecherche.Value.HasElement())
                    {
                        Vue vueaenregistrer = resultatRecherche.Value[0];
                        // Individuel mode sets EstDefautEtalon; every other mode sets
                        // EstDefautEtalonCollaboratif.
                        if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Individuel) vueaenregistrer.EstDefautEtalon = true;
                        else vueaenregistrer.EstDefautEtalonCollaboratif = true;

                        if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IVueService>.Instance.EnregistrerVue(vueaenregistrer)))
                        {
                            // Order matters: default flags of the window are cleared in the
                            // provider first, then the row is marked default without starting an
                            // edit, then the entity is added back to the provider, then the list
                            // is reloaded.
                            e.EntityView.DataProviderVueUi.ValoriserFalseCaractereDefautVues(vueaenregistrer.CodeFenetre);
                            item.SetValueWithoutEdit(VueUIView.EstDefautProperty, true);
                            e.EntityView.DataProviderVueUi.AjouterVue(item.Entity, item.Id);
                            // The reload uses VueEncours, not the selected view, so the
                            // current-view marker is recomputed from it.
                            e.EntityView.ChargerVues(e.EntityView.VueEncours);
                        }
                    }
                }
                else if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IVueService>.Instance.SupprimerVueDefautUtilisateur(UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, e.EntityView.VueEncours.CodeFenetre)))
                {
                    // Reached only after the user's previous default for this window was removed
                    // successfully.
                    VueUIView item = e.EntityView.CurrentItems.SelectedItems[0];
                    // Only Code, creator login and DossierId are passed on; a blank login becomes
                    // null and a null DossierId stays null.
                    Vue vueSelectionnee = new Vue();
                    vueSelectionnee.Code = item.Code;   // Seul le Code est utile
                    vueSelectionnee.LoginCreateur=string.IsNullOrWhiteSpace(item.LoginCreateur)?null:item.LoginCreateur;
                    vueSelectionnee.DossierId = (item.DossierId==null)?null:item.DossierId;

                    // Server save, cache update with the selected Id and current dossier, and
                    // recomputation of the default flags are chained with &&; the first failure
                    // stops the rest and skips the reload.
                    if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IVueService>.Instance.EnregistrerVueDefautUtilisateur(UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, e.EntityView.VueEncours.CodeFenetre, vueSelectionnee))
                        && e.EntityView.CheckBusinessResult(e.EntityView.DataProviderVueDefaut.ModifierVueDefautCache(e.EntityView.VueEncours.CodeFenetre, item.Id, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
                        && e.EntityView.CheckBusinessResult(e.EntityView.DataProviderVueUi.ValoriserCaractereDefautVues(e.EntityView.VueEncours.CodeFenetre)))
                    {
                        e.EntityView.ChargerVues(e.EntityView.VueEncours);
                    }
                }
            }
        }

        /// <summary>
        /// Evenement lié à la propriete <see cref="RetablirParDefautCommand"/>
        /// </summary>
        /// <param name="sender">objet l'ayant déclenché</param>
        /// <param name="e">ViewCommandCanExecuteEventArgs</param>
        private static void RetablirParDefautCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ChargerVueModule> e)
        {
            ContextDossierCourant contextDossierCourant = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            // Example: in an etalon dossier the command is disabled even when a dossier is open;
            // elsewhere it needs a non-null current dossier.
            e.CanExecute = !contextDossierCourant.EstDossierEtalon && contextDossierCourant.DossierCourant != null;
        }

        /// <summary>
        /// Evenement lié à la propriete <see cref="RetablirParDefautCommand"/>
        /// </summary>
        /// <param name="sender">objet l'ayant déclenché</param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void RetablirParDefautCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ChargerVueModule> e)
        {
            Wait.ShowWaitStatus();
            // The save result is not tested here, so the reset proceeds whatever it returns.
            e.EntityView.Manager.SaveExecutedDefault(sender);

            // Removes the user's default for the window on the server before the local cache is
            // touched.
            if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IVueService>.Instance.SupprimerVueDefautUtilisateur(UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, e.EntityView.VueEncours.CodeFenetre)))
            {
                // A null view id clears the cached default for this window and dossier; the flags
                // are then recomputed, and the list is reloaded only if both steps succeed.
                if (e.EntityView.CheckBusinessResult(e.EntityView.DataProviderVueDefaut.ModifierVueDefautCache(e.EntityView.VueEncours.CodeFenetre, null, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId))
                    && e.EntityView.CheckBusinessResult(e.EntityView.DataProviderVueUi.ValoriserCaractereDefautVues(e.EntityView.VueEncours.CodeFenetre)))
                {
                    e.EntityView.ChargerVues(e.EntityView.VueEncours);
                }
            }
        }

        #endregion

        #region propriétés descriptibles

        /// <summary>
        /// <see cref="PropertyDescription"/> de la colonne commentaire
        /// </summary>
        public static readonly ViewValueProperty<ChargerVueModule, RightType> ColonneCommentaireRightTypeProperty = new ViewValueProperty<ChargerVueModule, RightType>(
            "ColonneCommentaireRightType");

        /// <summary>
        /// <see cref="PropertyDescription"/> de la colonne collaboratif
        /// </summary>
        public static readonly ViewValueProperty<ChargerVueModule, RightType> ColonneCollaboratifRightTypeProperty = new ViewValueProperty<ChargerVueModule, RightType>(
           "ColonneCollaboratifRightType");

        /// <summary>
        /// <see cref="PropertyDescription"/> de la colonne colonneCouranteDefaut
        /// </summary>
        public static readonly ViewValueProperty<ChargerVueModule, RightType> EstDefautRightTypeProperty = new ViewValueProperty<ChargerVueModule, RightType>(
           "EstDefautRightType");
        
        /// <summary>
        /// <see cref="PropertyDescription"/> du collaboratif
        /// </summary>
        public static readonly ViewValueProperty<ChargerVueModule, RightType> EstDefautCollaboratifRightTypeProperty = new ViewValueProperty<ChargerVueModule, RightType>(
           "EstDefautCollaboratifRightType");

        /// <summary>
        /// Description de la proprete <see cref="DefinirParDefautCommandProperty"/>
        /// </summary>
        public static readonly ViewCommandProperty<ChargerVueModule> DefinirParDefautCommandProperty = new ViewCommandProperty<ChargerVueModule>(
           "DefinirParDefautCommand",
            DefinirParDefautCommandProperty_Execute,
            DefinirParDefautCommandProperty_CanExecute,
            CanExecuteTrigger.Explicit);

        /// <summary>
        /// Description de la proprete <see cref="RetablirParDefautCommandProperty"/>
        /// </summary>
        public static readonly ViewCommandProperty<ChargerVueModule> RetablirParDefautCommandProperty = new ViewCommandProperty<ChargerVueModule>(
          "RetablirParDefautCommand",
           RetablirParDefautCommandProperty_Execute,
           RetablirParDefautCommandProperty_CanExecute);
        #endregion
    }
}
