/*
 * Drives a WPF form that browses report definitions ("états") in a tree and shows the selected one
 * across several tabs. The constructor creates the module and hooks the tree's selection events
 * and the window's load, unload and activation events. When the selection is about to change,
 * unsaved edits are discarded, saved or kept through a prompt. After it changes, a leaf node is
 * loaded at its base level, and any other selection starts a new item. Switching tabs loads only
 * the content levels not yet loaded. Edit rights on the module are Update while the Composition
 * tab is selected and ReadOnly otherwise.
 */
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Logique d'interaction pour ConsultationEtatForm.xaml
    /// </summary>
    public partial class ConsultationEtatForm
    {
        #region Constructeur

        /// <summary>
        /// InitializeComponent must run first, because the named tree control used below only
        /// exists afterwards. InitializeModule must run before BrancherVueModule, because the
        /// Module property reads InternalModule.
        /// </summary>
        public ConsultationEtatForm()
        {
            InitializeComponent();
            this.InitializeModule();
            Module.BrancherVueModule(this);

            x_uiControlArbreEtatUIControl.x_ExtendedTreeView.SelectedItemChanging += X_ExtendedTreeView_SelectedItemChanging;
            x_uiControlArbreEtatUIControl.x_ExtendedTreeView.SelectedItemChanged += X_ExtendedTreeView_SelectedItemChanged;

            this.Unloaded += ConsultationEtatForm_Unloaded;

            this.Loaded += ConsultationEtatForm_Loaded;

            this.Activated += ConsultationEtatForm_Activated;
        }

        /// <summary>
        /// Rights are Update only if the Composition tab is selected when the form loads. Any other
        /// tab, or no selected tab, gives ReadOnly.
        /// </summary>
        private void ConsultationEtatForm_Loaded(object sender, RoutedEventArgs e)
        {
            Windows.Controls.ExtendedTabItem _etTabCourant = (Windows.Controls.ExtendedTabItem)this.x_ExtendedTabControl.SelectedItem;

            if (_etTabCourant != null
                && _etTabCourant.Name == "x_ExtendedTabItem_Composition")
            {
                Module.VueRightType = RightType.Update;
            }
            else
            {
                Module.VueRightType = RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Whatever tab was shown, the module is left with Update rights once the form is unloaded.
        /// </summary>
        private void ConsultationEtatForm_Unloaded(object sender, RoutedEventArgs e)
        {
            Module.VueRightType = RightType.Update;
        }

        /// <summary>
        /// Every activation of the window processes the messages the module has received.
        /// </summary>
        private void ConsultationEtatForm_Activated(object sender, EventArgs e)
        {
            Module.TraiterMessagesRecus();
        }
        #endregion
        #region Propriétés

        #region Module
        /// <summary>
        /// This hides the base Module property and casts InternalModule to the concrete type.
        /// Before InitializeModule runs, InternalModule is not yet assigned by this class.
        /// </summary>
        public new ConsultationEtatModule Module
        {
            get { return ((ConsultationEtatModule) base.InternalModule); }
        }

        private void InitializeModule()
        {
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<ConsultationEtatModule>();
        }
        #endregion
        #endregion
        #region EvenementXaml

        /// <summary>
        /// Replaces the working version's domain-visibility conditions with the filters carried by
        /// the event. BeginEdit is called first, so the item is in edit mode before its list is
        /// touched.
        /// </summary>
        private void x_SaisiConditionsDomaine_ModifieListeFilterElement(
            object sender,
            ModifieListeFilterElementEventArgs e)
        {
            this.Module.CurrentItem.BeginEdit();

            // An existing list is cleared in place. When there is none, a new list is assigned on
            // the underlying Entity and then read back through VersionTravail.
            if (Module.CurrentItem.VersionTravail.ListeConditionVisibiliteDomaine != null)
            {
                Module.CurrentItem.VersionTravail.ListeConditionVisibiliteDomaine.Clear();
            }
            else
            {
                Module.CurrentItem.VersionTravail.Entity.ListeConditionVisibiliteDomaine = new List<FilterElement>();
            }

            // A null or empty NouveauxFiltres leaves the condition list empty rather than null.
            if (!EnumerableHelper.IsNullOrEmpty(e.NouveauxFiltres))
            {
                Module.CurrentItem.VersionTravail.ListeConditionVisibiliteDomaine.AddRangeEntity(e.NouveauxFiltres);
            }

            Module.ActualiserAffichageConditionsEtat();
        }
        #endregion
        #region Gestion de la navigation

        /// <summary>
        /// Runs before the tree selection moves. An item that is being added or duplicated is
        /// discarded without asking. For an item under edit, the user chooses: Cancel keeps the
        /// current node, No discards the edits and lets the move happen, and any other answer
        /// validates the item.
        /// </summary>
        private void X_ExtendedTreeView_SelectedItemChanging(object sender, Lanlavik.ValueChangingCancelEventArgs e)
        {
            if (Module.CurrentItem != null)
            {
                if (Module.CurrentItem.IsAdding || this.Module.DuplicationEnCours)
                {
                    this.Module.CancelEdit();
                }
                else if (Module.CurrentItem.IsEditing)
                {
                    MessageBoxResult messageResult = DialogBox.ShowApplyUpdates();

                    if (messageResult == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else if (messageResult == MessageBoxResult.No)
                    {
                        this.Module.CancelEdit();
                    }
                    else
                    {
                        // In both validation outcomes the move is cancelled. When the item is
                        // valid, the target node (e.NewValue) is passed to SaveExecutedDefault.
                        // When it is invalid, the selection stays on the current node.
                        if (this.Module.CurrentItem.Validate(CultureInfo.CurrentCulture))
                        {
                            e.Cancel = true;
                            this.Module.Manager.SaveExecutedDefault(e.NewValue);
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a selection change, rights drop to ReadOnly and the load level resets to
        /// InfosEtat. The other levels are added later, when tabs are switched.
        /// </summary>
        private void X_ExtendedTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<Object> e)
        {

            Windows.Controls.ExtendedTabItem _etTabCourant = (Windows.Controls.ExtendedTabItem)this.x_ExtendedTabControl.SelectedItem;

            Module.VueRightType = RightType.ReadOnly;

            if (_etTabCourant != null)
            {
                {
                    Module.NiveauChargementEtat = NiveauContenuEtat.InfosEtat;

                    if (e.NewValue != null && (e.NewValue as NoeudArbreEtatUIView) != null)
                    {
                        NoeudArbreEtatUIView _noeudArbre = (e.NewValue as NoeudArbreEtatUIView);

                        // A node without a child list is treated as a definition. It is loaded by
                        // perimeter, code and node type, and the duplicate command re-evaluates
                        // whether it can run for that node.
                        if ((_noeudArbre).ListeNoeudEnfant == null)
                        {
                            Module.ChargerEtat((_noeudArbre).PerimetreId, (_noeudArbre).CodeEtat, _noeudArbre.TypeNoeud);

                            Module.DupliquerEtatCommand.RaiseCanExecuteChanged();
                        }
                        else
                        {
                            // A node that has children starts a new item instead. Rights go back
                            // to Update only if the Composition tab is selected.
                            if (_etTabCourant.Name.Equals("x_ExtendedTabItem_Composition"))
                            { Module.VueRightType = RightType.Update; }

                            Module.Manager.Add();
                        }
                    }
                    else
                    {
                        // A selection that is null or not a tree node also starts a new item.
                        Module.Manager.Add();
                    }
                }
            }
            else if (Module != null && Module.Manager != null)
            {
                Module.Manager.Add();
            }
        }
        #endregion
        #region EvenementXaml

        /// <summary>
        /// Pressing Enter re-filters the tree with the box's text. The cast to TextBox requires the
        /// sender to derive from it.
        /// </summary>
        private void ExtendedTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.Module.ArbreEtatModule.RafraichirArbreRecherche(((System.Windows.Controls.TextBox)(sender as Windows.Controls.ExtendedTextBox)).Text);
            }
        }

        /// <summary>
        /// Builds the content level the newly selected tab needs on top of the current level. For
        /// example, current InfosEtat|Caracteristiques plus the Composition tab gives
        /// InfosEtat|Caracteristiques|Composition|Generation. Since flags are only ever added, the
        /// XOR at the end yields just the missing Composition|Generation.
        /// </summary>
        private void ExtendedTabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            NiveauContenuEtat _niveauChargementEtat = this.Module.NiveauChargementEtat;

            Module.VueRightType = RightType.ReadOnly;

            foreach (object _item in e.AddedItems)
            {
                Windows.Controls.ExtendedTabItem _uiTabItem = (_item as Windows.Controls.ExtendedTabItem);
                // Each added tab's name is recorded as the current tab.
                Module.NomOngletCourant = _uiTabItem.Name;

                if ((_uiTabItem).Name.Equals("x_ExtendedTabItem_Caracteristique"))
                {
                    if ((this.Module.NiveauChargementEtat & NiveauContenuEtat.Caracteristiques) != NiveauContenuEtat.Caracteristiques)
                    {
                        _niveauChargementEtat |= NiveauContenuEtat.Caracteristiques;
                    }
                }
                else if ((_uiTabItem).Name.Equals("x_ExtendedTabItem_Generation"))
                {
                    if ((this.Module.NiveauChargementEtat & NiveauContenuEtat.Generation) != NiveauContenuEtat.Generation)
                    {
                        _niveauChargementEtat |= NiveauContenuEtat.Generation;
                    }
                }
                else if ((_uiTabItem).Name.Equals("x_ExtendedTabItem_Conditions"))
                {
                    if ((this.Module.NiveauChargementEtat & NiveauContenuEtat.Conditions) != NiveauContenuEtat.Conditions)
                    {
                        _niveauChargementEtat |= NiveauContenuEtat.Conditions;
                    }
                }
                else if ((_uiTabItem).Name.Equals("x_ExtendedTabItem_Historique"))
                {
                    if ((this.Module.NiveauChargementEtat & NiveauContenuEtat.Historiques) != NiveauContenuEtat.Historiques)
                    {
                        _niveauChargementEtat |= NiveauContenuEtat.Historiques;
                    }
                }
                else if ((_uiTabItem).Name.Equals("x_ExtendedTabItem_Composition"))
                {
                    // The Composition tab needs both the Composition and the Generation content.
                    if ((this.Module.NiveauChargementEtat & NiveauContenuEtat.Composition) != NiveauContenuEtat.Composition)
                    {
                        _niveauChargementEtat |= NiveauContenuEtat.Composition;
                    }

                    if ((this.Module.NiveauChargementEtat & NiveauContenuEtat.Generation) != NiveauContenuEtat.Generation)
                    {
                        _niveauChargementEtat |= NiveauContenuEtat.Generation;
                    }

                    // Composition is the only tab that raises rights to Update.
                    this.Module.VueRightType = RightType.Update;
                }
                else if ((_uiTabItem).Name.Equals("x_ExtendedTabItem_Note"))
                {
                    if ((this.Module.NiveauChargementEtat & NiveauContenuEtat.Notes) != NiveauContenuEtat.Notes)
                    {
                        _niveauChargementEtat |= NiveauContenuEtat.Notes;
                    }
                }
            }

            // Nothing is loaded when there is no current item, when the item is still being added,
            // during a duplication, or when no level is missing.
            if (Module.CurrentItem != null)
                if (!Module.CurrentItem.IsAdding)
                    if ((this.Module.NiveauChargementEtat != _niveauChargementEtat) && (!this.Module.DuplicationEnCours))
                        Module.CompleterChargementEtat(Module.NiveauChargementEtat ^ _niveauChargementEtat);
        }
        #endregion
    }
}
